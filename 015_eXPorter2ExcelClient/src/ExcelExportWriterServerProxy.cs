/*
 * Implements ExportWriter by forwarding every call to the shared ExcelClient instance, tagged with
 * a key that identifies one export created by Export_Create. The constructor creates that export
 * and fails at once if no key comes back; each writer callback then passes its arguments through
 * unchanged, and Dispose releases the export. The proxy keeps no state besides the key, so calls
 * are forwarded in whatever order the caller makes them.
 */
using System;
using System.Collections.Generic;

using eXPorter2Common;
using eXPorter2Utils.exportWriter;

namespace eXPorter2ExcelClient
{
  public class ExcelExportWriterServerProxy: ExportWriter, IDisposable
  {
    /// <summary>
    /// Key returned by Export_Create; every later call passes it so ExcelClient can find this
    /// export.
    /// </summary>
    long instanceKey;

    public
    ExcelExportWriterServerProxy(EPExportOptions options, string userToRunAt, bool usingSubtotals)
    : base(options)
    {
      ExcelClient instance= ExcelClient.GetInstance();

      // A null key means the export could not be created; throwing here keeps a proxy from
      // existing without a valid key.
      long? instanceKeyNullable= instance.Export_Create(options, userToRunAt, usingSubtotals);
      if(instanceKeyNullable==null)
      {
        throw new Exception("Error starting Excel export.");
      }
      instanceKey= (long)instanceKeyNullable;
    }

    #region ExportWriter Members

    public override
    void Begin()
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_Begin(instanceKey);
    }

    public override
    void SchemaTable(SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_SchemaTable(instanceKey, schemaInfo, subtotalInfoList);
    }

    public override
    void HeaderCell(string desc, int i)
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_HeaderCell(instanceKey, desc, i);
    }

    public override
    void HeaderEnd()
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_HeaderEnd(instanceKey);
    }

    public override
    void Cell(object obj, int i, string columnName)
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_Cell(instanceKey, obj, i, columnName);
    }

    public override
    void RowEnd()
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_RowEnd(instanceKey);
    }

    public override
    void End()
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_End(instanceKey);
    }

    public override
    void Error(string errorMessage)
    {
      ExcelClient instance= ExcelClient.GetInstance();

      instance.Export_Error(instanceKey, errorMessage);
    }

    public override
    List<SingleExportResult> GetResultList()
    {
      ExcelClient instance= ExcelClient.GetInstance();

      return instance.Export_GetResultList(instanceKey);
    }

    public override
    void ForceDispose()
    {
      Dispose();
    }

    public
    void Dispose()
    {
      // Errors are swallowed so disposing, including through ForceDispose, never throws; a
      // repeated call just sends the same key again.
      try
      {
        ExcelClient instance= ExcelClient.GetInstance();

        instance.Export_Dispose(instanceKey);
      }
      catch
      {
      }
    }

    #endregion
  }
}
