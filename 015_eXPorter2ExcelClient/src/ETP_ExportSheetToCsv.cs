/*
 * Request to write one sheet to a CSV file, with the column delimiter and escape mode forwarded
 * unchanged to ExcelClient on the worker thread.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_ExportSheetToCsv: AWorkerThreadParams
  {
    public string sheetName;
    public string relDestFilePath;
    /// <summary>
    /// Typed as a string, so this class does not limit the delimiter to one character.
    /// </summary>
    public string colDelimiter;
    public eXPorter2Common.ECsvEscapeType csvEscapeType;
    /// <summary>
    /// Null until the call returns; the caller maps null to false.
    /// </summary>
    public bool? result = null;

    public
    ETP_ExportSheetToCsv(string relFilepath, string sheetName, string relDestFilePath, string colDelimiter, eXPorter2Common.ECsvEscapeType csvEscapeType)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
      this.relDestFilePath= relDestFilePath;
      this.colDelimiter= colDelimiter;
      this.csvEscapeType= csvEscapeType;
    }

    public override string GetName()
    {
      return "Export to CSV";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      result= excelClient.ExportSheetToCsv(relFilepath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
    }
  }
}
