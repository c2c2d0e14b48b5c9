using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2Common;
using eXPorter2OfficeServer;


namespace eXPorter2ExcelLocal
{
    //*****************************************************************
    public class ExcelUtilsLocal
    {
        //*********************
        public static void SetOptions(
            bool dateFormatWithTime,
            string appDirectory,
            int logTrimDelayHours,
            int maxLogSizeKB,
            int maxLogFileCount,
            bool useExcelInstanceMdbLog)
        {
            OfficeServerConfiguration.SetOptions(
                dateFormatWithTime,
                logTrimDelayHours,
                maxLogSizeKB,
                maxLogFileCount,
                useExcelInstanceMdbLog);
            // AppDirectory is set after the other options, separately from SetOptions.
            OfficeServerConfiguration.AppDirectory = appDirectory;
        }

        //*********************
        static void ExecThread(AWorkerThreadParams workerThreadParams)
        {
            // The worker thread is never disposed here; it ends when the task returns or throws.
            WorkerThreadInfo_Utils workerThreadInfo = new WorkerThreadInfo_Utils(workerThreadParams);
            while (true)
            {
                //wait until the worker thread finishes
                if (!workerThreadInfo.IsBusy())
                {
                    MyError myError = workerThreadInfo.GetFatalError();
                    if (myError == null)
                        //normal end
                        break;
                    else
                        throw new Exception(myError.Print());
                }


                // the worker thread has ended without finishing its work
                if (!workerThreadInfo.IsAlive())
                {
                    throw new Exception("The worker thread has been cancelled.");
                }
                // Polling interval; each task adds up to 100 ms of latency after it finishes.
                Thread.Sleep(100);
            }
        }

        //****************************
        /// <summary>
        /// Returns the names of the sheets of the Excel file:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        public static System.Collections.Generic.List<string> GetSheetNames(string relFilePath)
        {
            ETP_SheetNames workerThreadParams = new ETP_SheetNames(relFilePath);
            ExecThread(workerThreadParams);
            // Null if the task ended without setting the list.
            return workerThreadParams.sheetNames;
        }

        //*****************************
        /// <summary>
        /// Returns the charts of a workbook:
        /// </summary>
        /// <param name="relFilePath">Relative path to the opened Excel file</param>
        public static List<CChart> GetCharts(string relFilePath)
        {
            ETP_Charts workerThreadParams = new ETP_Charts(relFilePath);
            ExecThread(workerThreadParams);
            // The list comes straight from GetCharts on the worker thread.
            return workerThreadParams.charts;
        }

        //*****************************
        /// <summary>
        /// Gets the size of a sheet:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="firstCol">First column returned</param>
        /// <param name="firstRow">First row returned</param>
        /// <param name="lastCol">Last column returned</param>
        /// <param name="lastRow">Last row returned</param>
        public static void GetSheetSize(string relFilePath, string sheetName,
         out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
        {
            ETP_SheetSize workerThreadParams = new ETP_SheetSize(relFilePath, sheetName);
            ExecThread(workerThreadParams);
            // Each bound may be null, as returned by the worker.
            firstCol = workerThreadParams.firstCol;
            firstRow = workerThreadParams.firstRow;
            lastCol = workerThreadParams.lastCol;
            lastRow = workerThreadParams.lastRow;
        }

        //******************
        /// <summary>
        /// Exports a part of a sheet of an Excel file to HTML preview:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="firstColNullable">First column</param>
        /// <param name="firstRowNullable">First row</param>
        /// <param name="lastColNullable">Last column</param>
        /// <param name="lastRowNullable">Last row</param>
        /// <param name="tableWidth">Width of the HTML table</param>
        /// <returns>HTML string</returns>
        public static string ExportToHtmlPreview(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable,
            int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
        {
            ETP_HtmlPreview workerThreadParams = new ETP_HtmlPreview
                (relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
            ExecThread(workerThreadParams);
            // The HTML comes straight from the worker's output field.
            return workerThreadParams.html;
        }

        //******************
        /// <summary>
        /// Gets the names of the macros of a file:
        /// </summary>
        /// <param name="relFilePath">The relative path of the file</param>
        public static List<string> GetMacroNames(string relFilePath)
        {
            ETP_Macros workerThreadParams = new ETP_Macros(relFilePath);
            ExecThread(workerThreadParams);
            // ETP_Macros stores the names it gets from GetMacroNames.
            return workerThreadParams.macroNames;
        }

        //********************
        /// <summary>
        /// Runs a macro:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="macroName">Macro name</param>
        public static void RunMacro(string relFilePath, string macroName)
        {
            ETP_RunMacro workerThreadParams = new ETP_RunMacro(relFilePath, macroName);
            // No result is returned; failure surfaces only as an exception from ExecThread.
            ExecThread(workerThreadParams);
        }

        //*********************
        /// <summary>
        /// Selects the given sheet:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        public static void SelectSheet(string relFilePath, string sheetName)
        {
            ETP_SelectSheet workerThreadParams = new ETP_SelectSheet(relFilePath, sheetName);
            ExecThread(workerThreadParams);
        }

        //***********************
        /// <summary>
        /// Prints a sheet:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="printerName">If not specified, then default</param>
        public static void PrintSheet(string relFilePath, string sheetName, string printerName)
        {
            // printerName is passed unchanged; the choice of default printer when it is not given
            // is made by PrintSheet.
            ETP_PrintSheet workerThreadParams = new ETP_PrintSheet(relFilePath, sheetName, printerName);
            ExecThread(workerThreadParams);
        }

        //****************************
        /// <summary>
        /// Exports a sheet to space delimited text:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="firstCol">First column to get the text from</param>
        /// <param name="firstRow">First row to get the text from</param>
        /// <param name="lastCol">Last column to get the text from</param>
        /// <param name="lastRow">Last row to get the text from</param>
        public static string ExportToSpaceDelimitedText(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
        {
            ETP_ExportToSpaceDelimitedText workerThreadParams = new ETP_ExportToSpaceDelimitedText(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
            ExecThread(workerThreadParams);
            return workerThreadParams.text;
        }

        //********************************
        /// <summary>
        /// Exports a chart to an image file:
        /// </summary>
        /// <param name="relFilePath">Relative path to the workbook</param>
        /// <param name="chart">The chart to be exported</param>
        /// <param name="relDestFilePath">The destination file relative path</param>
        /// <param name="forceWidth">If specified, the chart is resized to this width</param>
        /// <returns>True if everything is ok.</returns>
        public static bool ExportChart(string relFilePath, CChart chart, string relDestFilePath,
            int? forceWidth)
        {
            ETP_ExportChart workerThreadParams = new ETP_ExportChart
                (relFilePath, chart, relDestFilePath, forceWidth);
            ExecThread(workerThreadParams);
            // A null result is treated the same as false.
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }

        //************************
        /// <summary>
        /// Exports a file to HTML:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="relDestFilePath">Relative path of the destination HTML file</param>
        /// <returns>True if successful</returns>
        public static bool ExportFileToHtml(string relFilePath, string relDestFilePath)
        {
            // This and ExportToPdf share the same pattern: a null result means false.
            ETP_ExportFileToHtml workerThreadParams = new ETP_ExportFileToHtml(relFilePath, relDestFilePath);
            ExecThread(workerThreadParams);
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }

        //************************
        /// <summary>
        /// Exports a part of a sheet of an Excel file to HTML:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="firstColNullable">First column</param>
        /// <param name="firstRowNullable">First row</param>
        /// <param name="lastColNullable">Last column</param>
        /// <param name="lastRowNullable">Last row</param>
        /// <param name="relDestFilePath">Relative path of the destination HTML file</param>
        /// <returns>True if successful</returns>
        public static bool ExportRangeToHtml(string relFilePath, string sheetName,
            int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable,
            string relDestFilePath)
        {
            ETP_ExportRangeToHtml workerThreadParams = new ETP_ExportRangeToHtml
                (relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable,
                relDestFilePath);
            ExecThread(workerThreadParams);
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }

        //********************************
        /// <summary>
        /// Exports a sheet of an Excel file to an image file:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="firstCol">First column included in the image</param>
        /// <param name="firstRow">First row included in the image</param>
        /// <param name="lastCol">Last column included in the image</param>
        /// <param name="lastRow">Last row included in the image</param>
        /// <param name="relDestFilePath">The destination file relative path</param>
        public static bool ExportToImage(string relFilePath, string sheetName, int firstCol, int firstRow,
            int lastCol, int lastRow, string relDestFilePath)
        {
            // The image bounds are required ints, unlike the nullable bounds of the range exports.
            ETP_ExportToImage workerThreadParams = new ETP_ExportToImage
                (relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
            ExecThread(workerThreadParams);
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }

        //*****************************
        /// <summary>
        /// Exports a file to PDF:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="relDestFilePath">Relative path of the destination PDF file</param>
        /// <returns>True if successful</returns>
        public static bool ExportToPdf(string relFilePath, string relDestFilePath)
        {
            // Uses the whole-file PDF task, not the range one.
            ETP_ExportFileToPdf workerThreadParams = new ETP_ExportFileToPdf(relFilePath, relDestFilePath);
            ExecThread(workerThreadParams);
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }

        //************************
        /// <summary>
        /// Exports a part of a sheet of an Excel file to PDF:
        /// </summary>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="firstColNullable">First column</param>
        /// <param name="firstRowNullable">First row</param>
        /// <param name="lastColNullable">Last column</param>
        /// <param name="lastRowNullable">Last row</param>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="relDestFilePath">Relative path of the destination PDF file</param>
        /// <returns>True if successful</returns>
        public static bool ExportRangeToPdf(string relFilePath, string sheetName,
            int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable,
            string relDestFilePath)
        {
            ETP_ExportRangeToPdf workerThreadParams = new ETP_ExportRangeToPdf
                (relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable,
                relDestFilePath);
            ExecThread(workerThreadParams);
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }

        //********************
        /// <summary>
        /// Exports the given sheet to CSV:
        /// </summary>
        /// <param name="relFilePath">Relative path of the file</param>
        /// <param name="sheetName">Sheet name</param>
        /// <param name="relDestFilePath">Relative path of the destination CSV file</param>
        /// <param name="colDelimiter">Column delimiter, usually , ; or tab</param>
        /// <param name="csvEscapeType">How the values are escaped</param>
        /// <returns>True if successful</returns>
        public static bool ExportSheetToCsv(string relFilePath, string sheetName, string relDestFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
        {
            // The delimiter and escape type are passed unchanged to ExportToCsv.
            ETP_ExportSheetToCsv workerThreadParams
                = new ETP_ExportSheetToCsv(relFilePath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
            ExecThread(workerThreadParams);
            return workerThreadParams.result.HasValue && workerThreadParams.result.Value;
        }
    }
}
