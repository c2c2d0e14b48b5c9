/*
 * Builds and caches export option objects per report id. EP options go in
 * CDesignerBuffer.EpExportOptions and view options in CDesignerBuffer.ViewExportOptions, each
 * guarded by its own mutex and filled through the same double-checked lookup. EP options are
 * assembled from the report's trim and case settings, then at most one row for each export target,
 * then the required general EP row. Clear methods drop cached entries so the next get reloads
 * them. The remaining members build defaults, return copies of cached options for the report open
 * in the designer, and pass the current user's name to folder conversions.
 */
using System;
using System.IO;

using System.Data.Common;
using System.Data.SqlClient;

using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2DataAccess;

using static eXPorter2DataSets.ds1;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic.reportExport
{
    public class CExportReportManager
    {
        #region Class Members

        /// <summary>
        /// Mutex used to block EPExportOptions buffer before adding a new record or changing records.
        /// </summary>
        public static System.Threading.Mutex epExportOptionsMutex = new System.Threading.Mutex();

        /// <summary>
        /// Mutex used to block ViewExportOptions buffer before adding a new record or changing records.
        /// </summary>
        public static System.Threading.Mutex viewExportOptionsMutex = new System.Threading.Mutex();
        
        #endregion Class Members

        #region EP
        
        #region get

        /// <summary>
        /// The cache is keyed only by idReport. When an entry exists, it is returned as it is, and
        /// the epName and dictName given here are not used; they reach the Excel options only when
        /// this call loads the entry.
        /// </summary>
        public static EPExportOptions GetEPOptions(int idReport, string epName, string dictName)
        {
            // The as cast turns an entry of another type into null, so it is handled like a miss
            // and reloaded under the mutex.
            EPExportOptions epOptions = CDesignerBuffer.EpExportOptions.GetFromBuffer(idReport) as EPExportOptions;

            if (epOptions == null)
            {
                epExportOptionsMutex.WaitOne();

                try
                {
                    if ((epOptions = CDesignerBuffer.EpExportOptions.GetFromBuffer(idReport) as EPExportOptions) == null)
                    {
                        epOptions = FetchEPOptions(idReport, epName, dictName);
                        CDesignerBuffer.EpExportOptions.AddToBuffer(epOptions, idReport);
                    }
                }
                finally
                {
                    epExportOptionsMutex.ReleaseMutex();
                }
            }

            return epOptions;
        }

        /// <summary>
        /// Fails fast with an exception when the report row is missing. Each of the seven target
        /// tables then adds its options only if it has a row, and only the first row is read, so a
        /// target without a row leaves its field unset. The general EP row is read last and is
        /// required.
        /// </summary>
        private static EPExportOptions FetchEPOptions(int idReport, string epName, string dictName)
        {
            TrimCaseSettings tcSettings;

            using (ReportTableAdapter rs = AdapterManager.Create<ReportTableAdapter>())
            {
                ReportDataTable reports = rs.GetDataByIDReport(idReport);
                if (reports.Count > 0)
                {
                    ReportRow report = reports[0];
                    // Trim and case settings come from the report row and are passed to the
                    // options constructor, not set afterwards.
                    tcSettings = new TrimCaseSettings(report.ReplaceNullColumns,
                                                        report.TrimColumns,
                                                        report.CriteriasCI,
                                                        report.TrimCriterias);
                }
                else
                {
                    // This exception passes through GetEPOptions to its caller; the finally there
                    // releases the mutex and nothing is buffered.
                    throw new Exception("Not an existing Report.");
                }
            }

            EPExportOptions epOptions = new EPExportOptions(tcSettings);
            using (EPExcelTableAdapter eps = AdapterManager.Create<EPExcelTableAdapter>())
            {
                //read standard excel options
                EPExcelDataTable excelRows = eps.GetDataByIDReport(idReport);
                if (excelRows.Count > 0)
                {
                    EPExcelRow excel = excelRows[0];
                    // A null OutputFileCopyFormula column becomes a null string; the other Excel
                    // columns are read directly.
                    string copyFormula = excel.IsOutputFileCopyFormulaNull() ? null : excel.OutputFileCopyFormula;
                    // The epName and dictName passed to GetEPOptions are stored in the Excel
                    // options.
                    EPExcelExportOptions excelOptions = new EPExcelExportOptions(excel.DestFolder, excel.Filename,
                        excel.Sheetname, excel.ColumnNum, excel.RowNum, excel.SuppressHeaders, excel.AllowMacros, excel.NumOfRecords,
                        (EExcelReplace)excel.Replace, excel.UseStyles, excel.ClearFormatting, excel.NoDataUpdating, copyFormula, epName, dictName);

                    epOptions.excelOptions = excelOptions;
                }
            }
            using (EPAccessTableAdapter eps = AdapterManager.Create<EPAccessTableAdapter>())
            {
                //read standard access options
                EPAccessDataTable accessRows = eps.GetDataByIDReport(idReport);
                if (accessRows.Count > 0)
                {
                    EPAccessRow access = accessRows[0];
                    // The stored Replace value is cast straight to EAccessReplace; the Excel and
                    // SQL Server rows are cast the same way to their own enums.
                    EPAccessExportOptions accessOptions = new EPAccessExportOptions(access.DestFolder, access.DatabaseName,
                        access.TableName, (EAccessReplace)access.Replace, access.Use2007FileFormat);

                    epOptions.accessOptions = accessOptions;
                }
            }
            using (EPXMLTableAdapter eps = AdapterManager.Create<EPXMLTableAdapter>())
            {
                //read standard xml options
                EPXMLDataTable xmlRows = eps.GetDataByIDReport(idReport);
                if (xmlRows.Count > 0)
                {
                    EPXMLRow xml = xmlRows[0];
                    string copyFormula = xml.IsOutputFileCopyFormulaNull() ? null : xml.OutputFileCopyFormula;
                    EPXmlExportOptions xmlOptions = new EPXmlExportOptions(xml.DestFolder, xml.Filename, copyFormula);

                    epOptions.xmlOptions = xmlOptions;
                }
            }
            using (EPHTMLTableAdapter eps = AdapterManager.Create<EPHTMLTableAdapter>())
            {
                //read standard html options
                EPHTMLDataTable htmlRows = eps.GetDataByIDReport(idReport);
                if (htmlRows.Count > 0)
                {
                    EPHTMLRow html = htmlRows[0];
                    EPHtmlExportOptions htmlOptions = new EPHtmlExportOptions(html.DestFolder, html.Filename);

                    epOptions.htmlOptions = htmlOptions;
                }
            }
            using (EPTextTableAdapter eps = AdapterManager.Create<EPTextTableAdapter>())
            {
                //read standard txt options
                EPTextDataTable textRows = eps.GetDataByIDReport(idReport);
                if (textRows.Count > 0)
                {
                    EPTextRow text = textRows[0];
                    string copyFormula = text.IsOutputFileCopyFormulaNull() ? null : text.OutputFileCopyFormula;
                    EPTextExportOptions textOptions = new EPTextExportOptions(text.DestFolder, 
                        text.Filename, text.ColumnDelimiter, text.RowDelimiter, text.FileExt,
                        copyFormula);

                    epOptions.textOptions = textOptions;
                }
            }
            using (EPCSVTableAdapter eps = AdapterManager.Create<EPCSVTableAdapter>())
            {
                //read standard csv options
                EPCSVDataTable csvRows = eps.GetDataByIDReport(idReport);
                if (csvRows.Count > 0)
                {
                    EPCSVRow csv = csvRows[0];
                    string copyFormula = csv.IsOutputFileCopyFormulaNull() ? null : csv.OutputFileCopyFormula;
                    EPCsvExportOptions csvOptions = new EPCsvExportOptions(csv.DestFolder, csv.Filename,
                        csv.IncludeHeaders, csv.ColumnDelimiter, copyFormula);

                    epOptions.csvOptions = csvOptions;
                }
            }
            using (EPSQLServerTableAdapter eps = AdapterManager.Create<EPSQLServerTableAdapter>())
            {
                //read standard sqlserver options
                EPSQLServerDataTable sqlRows = eps.GetDataByIDReport(idReport);
                if (sqlRows.Count > 0)
                {
                    EPSQLServerRow sql = sqlRows[0];
                    // With Windows authentication, the constructor without credentials is used.
                    // Otherwise the username and password are passed, each set to null when its
                    // column is null.
                    if (sql.WindowsAuth)
                    {
                        EPSqlServerExportOptions sqlOptions = new EPSqlServerExportOptions(sql.Server, sql.DatabaseName,
                            sql.TableName, (ESqlReplace)sql.Replace);

                        epOptions.sqlServerOptions = sqlOptions;
                    }
                    else
                    {
                        string username = !sql.IsUsernameNull() ? sql.Username : null;
                        // The password column holds an encrypted value, which CryptUtil.Decrypt
                        // turns back into plain text only when the column is not null.
                        string password = !sql.IsPasswordNull() ? CryptUtil.Decrypt(sql.Password) : null;
                        EPSqlServerExportOptions sqlOptions = new EPSqlServerExportOptions(username, password,
                            sql.Server, sql.DatabaseName, sql.TableName, (ESqlReplace)sql.Replace);

                        epOptions.sqlServerOptions = sqlOptions;
                    }
                }
            }
            using (EPTableAdapter eps = AdapterManager.Create<EPTableAdapter>())
            {
                //read general EP format options
                EPDataTable eTable = eps.GetDataByIDReport(idReport);
                // Unlike the target tables, a missing general row makes the whole load fail, even
                // though all seven target tables have already been queried.
                if (eTable.Count > 0)
                {
                    EPRow e = eTable[0];

                    epOptions.allowModify = e.AllowModify;
                    epOptions.dateTimeFormat = e.IsDateTimeFormatNull() ? null : e.DateTimeFormat;
                    epOptions.usableInDrilldown = e.UsableInDrilldown;
                    epOptions.isHiddenFromMediumUsers = e.IsHiddenFromMediumUsers;
                    epOptions.simpleTimePeriod = (ESimpleTimePeriod)e.SimpleTimePeriod;
                    epOptions.description = !e.IsDescriptionNull() ? e.Description : null;
                    epOptions.epType = !e.IsEPTypeNameNull() ? e.EPTypeName : null;
                    epOptions.isDemo = e.IsDemo;
                }
                else
                {
                    throw new Exception("Not an existing EP.");
                }
            }

            return epOptions;
        }

        #endregion get

        #region clear buffers

        /// <summary>
        /// Removes only the entry for one report id, so other reports keep their cached options.
        /// </summary>
        public static void ClearEPOptionsBuffer(bool useMutex, int idReport)
        {
            if (useMutex) epExportOptionsMutex.WaitOne();
            CDesignerBuffer.EpExportOptions.Clear(new[] { idReport });
            if (useMutex) epExportOptionsMutex.ReleaseMutex();
        }

        /// <summary>
        /// Empties the whole EP options buffer; UpdateEPType and DeleteEPType in CManagerEPTypes
        /// call this with true while holding epTypesMutex.
        /// </summary>
        public static void ClearEPOptionsBuffer(bool useMutex)
        {
            if (useMutex) epExportOptionsMutex.WaitOne();
            CDesignerBuffer.EpExportOptions.Clear();
            if (useMutex) epExportOptionsMutex.ReleaseMutex();
        }

        #endregion clear buffers

        #endregion EP

        #region View
        
        #region get

        /// <summary>
        /// Follows the same double-checked pattern as GetEPOptions, using viewExportOptionsMutex
        /// and the view buffer, keyed by idReport.
        /// </summary>
        public static ViewExportOptions GetViewOptions(int idReport, string viewName, string dictName)
        {
            //always check for unassigned
            ViewExportOptions viewOptions = CDesignerBuffer.ViewExportOptions.GetFromBuffer(idReport) as ViewExportOptions;

            if (viewOptions == null)
            {
                viewExportOptionsMutex.WaitOne();

                try
                {
                    if ((viewOptions = CDesignerBuffer.ViewExportOptions.GetFromBuffer(idReport) as ViewExportOptions) == null)
                    {
                        viewOptions = FetchViewOptions(idReport, viewName, dictName);
                        CDesignerBuffer.ViewExportOptions.AddToBuffer(viewOptions, idReport);
                    }
                }
                finally
                {
                    viewExportOptionsMutex.ReleaseMutex();
                }
            }

            return viewOptions;
        }

        /// <summary>
        /// The report row is looked up by idReport, but the view row is looked up by viewName and
        /// dictName, and the result is cached under idReport. Beyond the trim settings, only
        /// allowModify is copied from the view row. Either missing row throws the same message.
        /// </summary>
        private static ViewExportOptions FetchViewOptions(int idReport, string viewName, string dictName)
        {
            TrimCaseSettings tcSettings;

            using (ReportTableAdapter rs = AdapterManager.Create<ReportTableAdapter>())
            {
                ReportDataTable reports = rs.GetDataByIDReport(idReport);
                if (reports.Count > 0)
                {
                    ReportRow report = reports[0];
                    tcSettings = new TrimCaseSettings(report.ReplaceNullColumns,
                                                        report.TrimColumns,
                                                        report.CriteriasCI,
                                                        report.TrimCriterias);
                }
                else
                {
                    throw new Exception("Not an existing View.");
                }
            }

            ViewExportOptions viewOptions = new ViewExportOptions(tcSettings);
            using (ViewTableAdapter eps = AdapterManager.Create<ViewTableAdapter>())
            {
                //read general view options
                ViewDataTable eTable = eps.GetDataByViewName(viewName, dictName);
                if (eTable.Count > 0)
                {
                    ViewRow e = eTable[0];
                    viewOptions.allowModify = e.AllowModify;
                }
                else
                {
                    throw new Exception("Not an existing View.");
                }
            }

            return viewOptions;
        }

        #endregion get

        #region clear buffers

        /// <summary>
        /// Views have only this single-id clear; no method here empties the whole view buffer.
        /// </summary>
        public static void ClearViewOptionsBuffer(bool useMutex, int idReport)
        {
            if (useMutex) viewExportOptionsMutex.WaitOne();
            CDesignerBuffer.ViewExportOptions.Clear(new[] { idReport });
            if (useMutex) viewExportOptionsMutex.ReleaseMutex();
        }

        #endregion clear buffers

        #endregion View

        #region Other

        /// <summary>
        /// Each of these folder helpers passes Current.user.UserName, so Current.user must be set
        /// before they are called.
        /// </summary>
        public static string GenerateDefaultDisplayFolder()
        {
            return FolderUtils.GenerateDefaultDisplayFolder(Current.user.UserName);
        }

        /// <summary>
        /// These single-argument overloads pass allowEmpty as false.
        /// </summary>
        public static string GenerateDisplayFolder(string virtualDir)
        {
            return GenerateDisplayFolder(virtualDir, false);
        }

        public static string GenerateDisplayFolder(string virtualDir, bool allowEmpty)
        {
            return FolderUtils.GenerateDisplayFolder(virtualDir, allowEmpty, Current.user.UserName);
        }

        public static string DisplayTextToRelativeDir(string displayText)
        {
            return DisplayTextToRelativeDir(displayText, false);
        }

        public static string DisplayTextToRelativeDir(string displayText, bool allowEmpty)
        {
            return FolderUtils.DisplayTextToRelativeDir(displayText, allowEmpty, Current.user.UserName);
        }

        /// <summary>
        /// Each get builds a new options object. The workbook and sheet names come from the current
        /// user's settings, or from CUserSettings.defaultUserSettings when there is no user or no
        /// settings; the other arguments are fixed literals.
        /// </summary>
        public static EPExcelExportOptions DefaultExcelExportOptions 
        {
                get 
                {
                    string wName, ssName;
                    if (Current.user != null && Current.user.GetSettings() != null)
                    {
                        wName = Current.user.GetSettings().workbookName;
                        ssName = Current.user.GetSettings().sheetName;
                    }
                    else
                    {
                        wName = CUserSettings.defaultUserSettings.workbookName;
                        ssName = CUserSettings.defaultUserSettings.sheetName;
                    }
                    return new EPExcelExportOptions(null, wName, ssName, 1, 2, false, false, 0, EExcelReplace.REPLACE_SHEET, true, false, false, null);
                }
        }

        #region copy EP options for export

        public static ReportExportOptions GetReportExportOptions(CUserSettings userSettings)
        {
            // Chooses by the designer's report type: EP and VIEW get copies of their cached
            // options, and any other type gets base options built from the given user settings.
            if (DesignerParamsManager.reportType == EReport.EP) return GetEPExportOptions();
            else if (DesignerParamsManager.reportType == EReport.VIEW) return GetViewExportOptions();
            else return new ReportExportOptions(userSettings.trimCaseSettings);
        }

        public static EPExportOptions GetEPExportOptions()
        {
            // Returns the result of Copy() on the cached options for the designer's current
            // report, not the cached object itself.
            return GetEPOptions(DesignerManager.IDReport.Value, DesignerParamsManager.reportName, DesignerParamsManager.dictName).Copy();
        }

        #endregion copy EP options for export

        #region copy view options

        public static ViewExportOptions GetViewExportOptions(CUserSettings userSettings)
        {
            // Only a VIEW report reads cached view options; every other type, including EP, gets
            // new view options built from the user's trim and case settings.
            if (DesignerParamsManager.reportType == EReport.VIEW) return GetViewExportOptions();
            else return new ViewExportOptions(userSettings.trimCaseSettings);
        }

        public static ViewExportOptions GetViewExportOptions()
        {
            return GetViewOptions(DesignerManager.IDReport.Value, DesignerParamsManager.reportName, DesignerParamsManager.dictName).Copy();
        }

        #endregion copy view options

        #endregion Other
    }
}
