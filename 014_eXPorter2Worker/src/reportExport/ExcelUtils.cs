/*
 * Routes each workbook operation either to an in-process Excel back end or to a remote Excel
 * service, chosen on every call from AppConfiguration.UseRemoteExcel. Every public method has the
 * same shape. In the local case it opens an Impersonator scope, turns each relative path argument
 * into an absolute one with FolderManager, and calls the matching ExcelUtilsLocal method. In the
 * remote case it passes the same arguments, with paths still relative, to ExcelUtilsClient. The
 * class keeps no fields of its own, and LoadExcelSettings only pushes configuration into both back
 * ends.
 */
using System.Collections.Generic;
using System.Web;

using eXPorter2ExcelClient;
using eXPorter2ExcelLocal;
using eXPorter2Common;
using eXPorter2Configuration;

namespace eXPorter2Worker.reportExport
{
    public class ExcelUtils
    {
        /// <summary>
        /// Configures both back ends in one call, whether or not each is the one currently
        /// selected; it does not consult useLocalExcel.
        /// </summary>
        public static void LoadExcelSettings()
        {
            // Remote side gets the service address, the row buffer size and the reconnect retry
            // count, in that argument order.
            ExcelClient.SetConnectionSettings(AppConfiguration.RemoteExcelAddress, AppConfiguration.RemoteExcelRowBufferSize, AppConfiguration.RemoteExcelReconnectTryCount);

            // Local side gets the date format, the application directory from FolderManager, the
            // log trimming, size and file-count limits, and the UseExcelInstanceMdbLog flag.
            ExcelUtilsLocal.SetOptions(AppConfiguration.DateFormatWithTime, FolderManager.GetAppDirectory(), AppConfiguration.LogTrimDelayHours, AppConfiguration.MaxLogSizeKB, AppConfiguration.MaxLogFileCount, AppConfiguration.UseExcelInstanceMdbLog);
        }

        /// <summary>
        /// Evaluated again on every access, so each method below picks its back end from the
        /// configuration value current at that moment; it is simply the inverse of UseRemoteExcel.
        /// </summary>
        private static bool useLocalExcel
        {
            get
            {
                return !AppConfiguration.UseRemoteExcel;
            }
        }

        /// <summary>
        /// In the local branch the return value is produced inside the using block. The
        /// Impersonator is therefore disposed only after ExcelUtilsLocal has returned, just before
        /// control leaves the method.
        /// </summary>
        public static List<string> GetSheetNames(string relFilePath)
        {
            if (useLocalExcel)
            {
                // NTAUTH
                using (new Impersonator())
                {
                    // The absolute path is computed inside the impersonation scope as well, not
                    // before it opens.
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    return ExcelUtilsLocal.GetSheetNames(absFilePath);
                }
            }
            else
            {
                // The remote call receives the path exactly as given, still relative; no
                // FolderManager mapping happens on this branch.
                return ExcelUtilsClient.GetSheetNames(relFilePath);
            }
        }

        /// <summary>
        /// Uses the same routing as GetSheetNames and returns CChart descriptors, which ExportChart
        /// accepts back.
        /// </summary>
        public static List<CChart> GetCharts(string relFilePath)
        {
            if (useLocalExcel)
            {
                // NTAUTH
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    return ExcelUtilsLocal.GetCharts(absFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.GetCharts(relFilePath);
            }
        }

        /// <summary>
        /// Both branches assign all four out values through the back end's own out parameters.
        /// These values are nullable, and the wrapper passes on whatever the back end sets,
        /// including null, without checking.
        /// </summary>
        public static void GetSheetSize(string relFilePath, string sheetName, out int? firstCol, out int? firstRow, out int? lastCol, out int? lastRow)
        {
            if (useLocalExcel)
            {
                // NTAUTH
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    ExcelUtilsLocal.GetSheetSize(absFilePath, sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
                }
            }
            else
            {
                ExcelUtilsClient.GetSheetSize(relFilePath, sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
            }
        }

        /// <summary>
        /// The four bounds stay nullable and are passed through unchanged together with limit and
        /// tableWidth; this wrapper applies no defaults when a bound is null.
        /// </summary>
        public static string ExportToHtmlPreview(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
        {
            if (useLocalExcel)
            {
                // NTAUTH
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    return ExcelUtilsLocal.ExportToHtmlPreview(absFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportToHtmlPreview(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
            }
        }

        public static List<string> GetMacroNames(string relFilePath)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    return ExcelUtilsLocal.GetMacroNames(absFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.GetMacroNames(relFilePath);
            }
        }

        /// <summary>
        /// There is no return value, so any exception from either back end propagates to the
        /// caller; in the local branch the using block still disposes the Impersonator first.
        /// </summary>
        public static void RunMacro(string relFilePath, string macroName)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    ExcelUtilsLocal.RunMacro(absFilePath, macroName);
                }
            }
            else
            {
                ExcelUtilsClient.RunMacro(relFilePath, macroName);
            }
        }

        public static void SelectSheet(string relFilePath, string sheetName)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    ExcelUtilsLocal.SelectSheet(absFilePath, sheetName);
                }
            }
            else
            {
                ExcelUtilsClient.SelectSheet(relFilePath, sheetName);
            }
        }

        /// <summary>
        /// printerName is forwarded untouched to whichever back end is selected.
        /// </summary>
        public static void PrintSheet(string relFilePath, string sheetName, string printerName)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    ExcelUtilsLocal.PrintSheet(absFilePath, sheetName, printerName);
                }
            }
            else
            {
                ExcelUtilsClient.PrintSheet(relFilePath, sheetName, printerName);
            }
        }

        /// <summary>
        /// Unlike the HTML and PDF range methods, the bounds here are plain ints, so the caller
        /// must supply all four.
        /// </summary>
        public static string ExportToSpaceDelimitedText(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    return ExcelUtilsLocal.ExportToSpaceDelimitedText(absFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportToSpaceDelimitedText(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow);
            }
        }

        /// <summary>
        /// This method takes two paths, the workbook and the destination file. Locally both are
        /// resolved to absolute paths under the same scope; remotely both stay relative. forceWidth
        /// is forwarded still nullable.
        /// </summary>
        public static bool ExportChart(string relFilePath, CChart chart, string relDestFilePath, int? forceWidth)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportChart(absFilePath, chart, absDestFilePath, forceWidth);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportChart(relFilePath, chart, relDestFilePath, forceWidth);
            }
        }

        /// <summary>
        /// Whole-workbook HTML export; the back end's bool result is returned unchanged.
        /// </summary>
        public static bool ExportFileToHtml(string relFilePath, string relDestFilePath)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportFileToHtml(absFilePath, absDestFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportFileToHtml(relFilePath, relDestFilePath);
            }
        }

        public static bool ExportRangeToHtml(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportRangeToHtml(absFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, absDestFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportRangeToHtml(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
            }
        }

        /// <summary>
        /// Renders a cell range to an image file. The bounds are non-nullable here, unlike
        /// ExportRangeToHtml above.
        /// </summary>
        public static bool ExportToImage(string relFilePath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string relDestFilePath)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportToImage(absFilePath, sheetName, firstCol, firstRow, lastCol, lastRow, absDestFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportToImage(relFilePath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
            }
        }

        /// <summary>
        /// Whole-workbook PDF export; ExportRangeToPdf below restricts the output to a sheet range
        /// with nullable bounds.
        /// </summary>
        public static bool ExportToPdf(string relFilePath, string relDestFilePath)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportToPdf(absFilePath, absDestFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportToPdf(relFilePath, relDestFilePath);
            }
        }

        public static bool ExportRangeToPdf(string relFilePath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportRangeToPdf(absFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, absDestFilePath);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportRangeToPdf(relFilePath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
            }
        }

        /// <summary>
        /// Writes one sheet to a delimited text file. The delimiter string and the ECsvEscapeType
        /// mode are passed straight to the back end.
        /// </summary>
        public static bool ExportSheetToCsv(string relFilePath, string sheetName, string relDestFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
        {
            if (useLocalExcel)
            {
                using (new Impersonator())
                {
                    string absFilePath = FolderManager.GetAbsolutePath(relFilePath);
                    string absDestFilePath = FolderManager.GetAbsolutePath(relDestFilePath);
                    return ExcelUtilsLocal.ExportSheetToCsv(absFilePath, sheetName, absDestFilePath, colDelimiter, csvEscapeType);
                }
            }
            else
            {
                return ExcelUtilsClient.ExportSheetToCsv(relFilePath, sheetName, relDestFilePath, colDelimiter, csvEscapeType);
            }
        }

    }
}
