/*
 * Connects to a remotely activated ExcelRemotableObject over a TCP remoting channel and exposes
 * its operations through one shared ExcelClient. SetConnectionSettings fills static settings that
 * the first GetInstance call uses to open the connection, check the module version and push
 * logging options. Every remote call is wrapped in the same loop: on any exception it reconnects
 * and tries again, up to reconnectTryCount extra attempts, then rethrows. Export data is buffered
 * per instance key, and header and row cells are sent in batches. Callers must therefore call
 * Export_Create, Export_Begin, the header and row calls, Export_End and Export_Dispose in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Utils.exportWriter;
using eXPorter2ExcelRemotable;

namespace eXPorter2ExcelClient
{
   public class ExcelClient : IDisposable
   {
      //Singleton

      static ExcelClient instance = null;
      /// <summary>
      /// Proxy to the server object; every OpenConnection replaces it, so calls after a reconnect
      /// go to a newly activated instance.
      /// </summary>
      ExcelRemotableObject excelRemotableObject;
      /// <summary>
      /// Channel registered by the latest OpenConnection; Reconnect and Dispose unregister it.
      /// </summary>
      TcpChannel tcpChannel;
      readonly bool isSecure;
      static string serverUri;
      /// <summary>
      /// Number of buffered rows, counting the one just finished, at which Export_RowEnd sends a
      /// batch to the server.
      /// </summary>
      static int maxRowCount;
      /// <summary>
      /// Extra attempts after a failed call; with 2, a call is tried up to three times, with a
      /// Reconnect before each retry.
      /// </summary>
      static int reconnectTryCount;

      /// <summary>
      /// Must run before the first GetInstance, because the constructor reads serverUri and
      /// reconnectTryCount. maxRowCount and reconnectTryCount are read again on every later call,
      /// so changes apply at once. serverUri only matters while the client type is not yet
      /// registered.
      /// </summary>
      public static void SetConnectionSettings(string serverUri, int maxRowCount, int reconnectTryCount)
      {
         ExcelClient.serverUri = serverUri;
         ExcelClient.maxRowCount = maxRowCount;
         ExcelClient.reconnectTryCount = reconnectTryCount;
      }

      /// <summary>
      /// Per-export buffers keyed by the instance key from Export_Create. Export_Begin creates them
      /// and Export_Dispose removes them, so cell calls for an unknown key throw
      /// KeyNotFoundException.
      /// </summary>
      Dictionary<long, RowSetBuffer> rowSetBufferDict = new Dictionary<long, RowSetBuffer>();
      Dictionary<long, HeaderRowBuffer> headerRowBufferDict = new Dictionary<long, HeaderRowBuffer>();

      /// <summary>
      /// Retries OpenConnection the same way as the remote calls. If every attempt fails, or
      /// Reconnect itself throws, Dispose unregisters the channel and the exception is passed on.
      /// </summary>
      private ExcelClient()
      {
         try
         {
            for (int i = 0; ; i++)
            {
               try
               {
                  OpenConnection();
                  break;
               }
               catch
               {
                  if (i < reconnectTryCount)
                     Reconnect();
                  else
                     throw;
               }
            }
         }
         catch
         {
            Dispose();
            throw;
         }
      }

      /// <summary>
      /// Creates the client on first use; if the constructor throws, instance stays null and the
      /// next call tries to connect again.
      /// </summary>
      public static ExcelClient GetInstance()
      {
         if (instance == null)
            instance = new ExcelClient();

         return instance;
      }

      private void OpenConnection()
      {
         // A new channel is registered on every connect or reconnect; Reconnect unregisters the
         // old one first.
         tcpChannel = new TcpChannel();
         ChannelServices.RegisterChannel(tcpChannel, isSecure);

         // The activation mapping is skipped when the type is already registered, so later
         // connects reuse the first serverUri.
         ActivatedClientTypeEntry entry =
         RemotingConfiguration.IsRemotelyActivatedClientType(typeof(ExcelRemotableObject));

         if (entry == null)
            RemotingConfiguration.RegisterActivatedClientType(typeof(ExcelRemotableObject), serverUri);
      
         // Because the type is registered as remotely activated, this constructor activates the
         // object on the server rather than locally.
         excelRemotableObject = new ExcelRemotableObject();

         // The version is fetched first so an incompatible module is rejected before any options
         // are sent.
         string version = Version();

         if (!IsExcelModuleVersionCompatible(version))
            throw new Exception(string.Format("Veldaria Excel Module v{0} is not compatible with this version of {1}.", version, Common.GetAppFullName()));

         SetOptions();
      }

      private string Version()
      {
         return excelRemotableObject.Version();
      }

      private bool IsExcelModuleVersionCompatible(string version)
      {
         if (version != null)
         {
            string[] tokens = version.Split('.');
            if (tokens.Length == 4 && tokens[0] == "1" && tokens[1] == "0")
               return true;
         }

         return false;
      }

      private void SetOptions()
      {
         // Forwards the application's date format, log trimming delay, log size and file count
         // limits and the UseExcelInstanceMdbLog flag to the server object.
         excelRemotableObject.SetOptions(AppConfiguration.DateFormatWithTime, AppConfiguration.LogTrimDelayHours, AppConfiguration.MaxLogSizeKB, AppConfiguration.MaxLogFileCount, AppConfiguration.UseExcelInstanceMdbLog);
      }

      /// <summary>
      /// Failures while unregistering are ignored, for example when the channel is already gone,
      /// before a fresh channel and object are opened. An exception from OpenConnection escapes the
      /// caller's catch block and ends its retry loop.
      /// </summary>
      private void Reconnect()
      {
         try
         {
            ChannelServices.UnregisterChannel(tcpChannel);
         }
         catch {}

         OpenConnection();
      }

      /// <summary>
      /// Same retry pattern as every remote wrapper below: while attempt i is below
      /// reconnectTryCount, a failure triggers Reconnect and another loop; the final failure is
      /// rethrown unchanged.
      /// </summary>
      public List<string> GetSheetNames(string relFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.GetSheetNames(relFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public List<CChart> GetCharts(string relFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.GetCharts(relFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// The out values come straight from the remote call. break leaves the loop on success and a
      /// final failure throws, so the values are never read unassigned.
      /// </summary>
      public void GetSheetSize(string relFilePath, string sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.GetSheetSize(relFilePath, sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public string GetHtmlPreview(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.GetHtmlPreview(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public List<string> GetMacroNames(string relFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.GetMacroNames(relFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public void RunMacro(string relFilePath, string macroName)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.RunMacro(relFilePath, macroName);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public void SelectSheet(string relFilePath, string sheetName)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.SelectSheet(relFilePath, sheetName);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public void PrintSheet(string relFilePath, string sheetName, string printerName)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.PrintSheet(relFilePath, sheetName, printerName);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public string ExportToSpaceDelimitedText(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportToSpaceDelimitedText(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }
      /// <summary>
      /// Returns the server's nullable result unchanged; ETP_ExportChart stores it in its result
      /// field.
      /// </summary>
      public bool? ExportChart(string relFilePath, CChart chart, string relDestFilePath, int? forceWidth)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportChart(relFilePath, chart, relDestFilePath, forceWidth);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public bool? ExportFileToHtml(string relFilePath, string relDestFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportFileToHtml(relFilePath, relDestFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public bool? ExportRangeToHtml(string relFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportRangeToHtml(relFilepath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public bool? ExportToImage(string relFilepath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string relDestFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportToImage(relFilepath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public bool? ExportFileToPdf(string relFilePath, string relDestFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportFileToPdf(relFilePath, relDestFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public bool? ExportRangeToPdf(string relFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportRangeToPdf(relFilepath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }
      public bool? ExportSheetToCsv(string relFilepath, string sheetName, string relDestFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.ExportSheetToCsv(relFilepath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// The returned key, when present, identifies this export in every later Export_ call and in
      /// the local buffer dictionaries.
      /// </summary>
      public long? Export_Create(EPExportOptions options, string userToRunAt, bool usingSubtotals)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.Export_Create(options, userToRunAt, usingSubtotals);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public void Export_Begin(long instanceKey)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_Begin(instanceKey);
               // Local buffers are created only after the server accepts the begin call, so a
               // retried begin still ends with a single fresh set.
               headerRowBufferDict[instanceKey] = new HeaderRowBuffer();
               RowSetBuffer rowSetBuffer = new RowSetBuffer();
               // An empty row is opened up front so Export_Cell always has a last row to append
               // to.
               rowSetBuffer.rows.Add(new RowBuffer());
               rowSetBufferDict[instanceKey] = rowSetBuffer;
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// Header cells are only collected here; nothing is sent until Export_HeaderEnd.
      /// </summary>
      public void Export_HeaderCell(long instanceKey, string desc, int i)
      {
         headerRowBufferDict[instanceKey].cells.Add(new HeaderCellBuffer(desc, i));
      }

      /// <summary>
      /// Sends all collected header cells in one remote call, then empties the list so a following
      /// header row starts clean.
      /// </summary>
      public void Export_HeaderEnd(long instanceKey)
      {
         List<HeaderCellBuffer> cells = headerRowBufferDict[instanceKey].cells;
         Export_HeaderBuffer(instanceKey, headerRowBufferDict[instanceKey].cells);
         cells.Clear();
      }

      private void Export_HeaderBuffer(long instanceKey, List<HeaderCellBuffer> cells)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_HeaderBuffer(instanceKey, cells);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// Appends to the row opened by Export_Begin or the last Export_RowEnd; no remote call is
      /// made.
      /// </summary>
      public void Export_Cell(long instanceKey, object obj, int i, string columnName)
      {
         List<RowBuffer> rows = rowSetBufferDict[instanceKey].rows;
         rows[rows.Count - 1].cells.Add(new CellBuffer(obj, i, columnName));
      }

      /// <summary>
      /// Closes the current row and flushes when the buffer is full. With maxRowCount 3, the third
      /// call sees three rows, sends them, clears the list and opens an empty row for the next
      /// cells.
      /// </summary>
      public void Export_RowEnd(long instanceKey)
      {
         List<RowBuffer> rows = rowSetBufferDict[instanceKey].rows;
         if (rows.Count >= maxRowCount)
         {
            Export_RowBuffer(instanceKey, rows);
            rows.Clear();
         }
         rows.Add(new RowBuffer());
      }

      private void Export_RowBuffer(long instanceKey, List<RowBuffer> rows)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_RowBuffer(instanceKey, rows);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      public void Export_End(long instanceKey)
      {
         List<RowBuffer> rows = rowSetBufferDict[instanceKey].rows;
         // Skips the flush only when the buffer holds nothing but the empty row opened by
         // Export_Begin or the last Export_RowEnd. Otherwise every buffered row, including that
         // trailing empty one, is sent.
         if (rows.Count > 0 && (rows.Count != 1 || rows[0].cells.Count != 0))
         {
            Export_RowBuffer(instanceKey, rows);
            rows.Clear();
         }

         // Runs after the final rows are sent, so the server already has all the data when it ends
         // the export.
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_End(instanceKey);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// Forwards the message for this export; the local buffers stay until Export_Dispose.
      /// </summary>
      public void Export_Error(long instanceKey, string errorMessage)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_Error(instanceKey, errorMessage);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// Asks the server for this export's results; no local state is read.
      /// </summary>
      public List<SingleExportResult> Export_GetResultList(long instanceKey)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               return excelRemotableObject.Export_GetResultList(instanceKey);
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// Sends the schema and subtotal definitions straight to the server, with no local buffering.
      /// </summary>
      public void Export_SchemaTable(long instanceKey, SchemaInfo schemaInfo, List<SubtotalInfo> subtotalInfoList)
      {
         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_SchemaTable(instanceKey, schemaInfo, subtotalInfoList);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }

      /// <summary>
      /// Local buffers are dropped first; Remove on a missing key does nothing, so this also works
      /// after a failed Export_Begin. GC.Collect then asks the runtime to reclaim the released rows
      /// before the remote dispose.
      /// </summary>
      public void Export_Dispose(long instanceKey)
      {
         rowSetBufferDict.Remove(instanceKey);
         headerRowBufferDict.Remove(instanceKey);
         GC.Collect();

         for (int i = 0; ; i++)
         {
            try
            {
               excelRemotableObject.Export_Dispose(instanceKey);
               break;
            }
            catch
            {
               if (i < reconnectTryCount)
                  Reconnect();
               else
                  throw;
            }
         }
      }


      //IDisposable

      public void Dispose()
      {
         // Only unregisters the channel and ignores any error, so it can run after a partial
         // OpenConnection or more than once. The static instance still refers to this object
         // afterwards.
         if (tcpChannel != null)
         {
            try
            {
               ChannelServices.UnregisterChannel(tcpChannel);
            }
            catch {}
         }
      }
   }
}
