/*
 * Runs a sequence of LP steps one line at a time and turns each step into a success, failure or
 * no-data result that is reported through optional caller callbacks. ActualExport walks the line
 * set inside one impersonation scope and handles end and go-to control lines itself. Every other
 * line goes to ExportLine, which dispatches by runtime type to the EP export, macro, wait, file,
 * FTP, mail, SMS, conversion and custom-process handlers. A result can redirect the walk through
 * the line's success, failure or no-data jump target, and a fixed step limit ends runaway loops.
 * Several handlers write shared static state (DesignerParamsManager, Current.anyDB,
 * ContextContainer), so a step's setup lasts until the next step overwrites it. The public static
 * conversion and PDF entry points let callers render into a fresh temporary file for download
 * instead of the step's destination.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using static eXPorter2DataSets.ds1;
using static eXPorter2DataSets.dsViewReport;
using eXPorter2Logic.lp;
using LPLine = eXPorter2Logic.lp.LPLine;
using eXPorter2Logic.report;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using eXPorter2Worker;
using static eXPorter2Utils.Containers;
using eXPorter2Worker.reportExport;
using eXPorter2DataSources;

namespace eXPorter2Logic.lpExport
{
    /// <summary>
    /// Holds the step list, the per-step variable values, the three callbacks and the run-as user
    /// for one run; Dispose does nothing, so disposing an instance releases no resources.
    /// </summary>
    public class LPExportManager : IDisposable
    {
        /// <summary>
        /// Receives progress for each executed line. lineIndex and lineCount come from the step, or
        /// are -1 and 0 for messages tied to no step, such as the step-limit notice; jsObjectName
        /// is the constructor value, passed through unchanged.
        /// </summary>
        public delegate void OnLineExportedDelegate(int lineIndex, int lineCount, string text, string jsObjectName);
        /// <summary>
        /// Receives the JavaScript that a successful step attaches, such as the window.open call
        /// built by the Excel, text-file and HTML-file open steps.
        /// </summary>
        public delegate void OnScriptDelegate(string javascript);
        /// <summary>
        /// Receives each non-null result from ExportLine and the step-limit failure; the results
        /// for end and go-to control lines go into the returned list but are never sent through
        /// this callback.
        /// </summary>
        public delegate void OnLPStepExportResult(CLPStepExportResult lpStepExportResult);

        /// <summary>
        /// Looks up a localised text under this class's resource key; most step messages are built
        /// from these texts with String.Format, so their placeholders must match the argument order
        /// used at each call.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("LPExportManager", key);
        }

        // internal
        private LPLineSet lineSet;
        /// <summary>
        /// One entry per step that has variables; ExportLineEP applies only the first entry whose
        /// stepIndex equals the EP line's LPLineIndex. When the list is null, EP steps run with no
        /// runtime variables set.
        /// </summary>
        private List<LPVariableSet> lpVariableSetList;
        /// <summary>
        /// All three callbacks are optional: every call site checks for null before invoking.
        /// </summary>
        private OnLineExportedDelegate onLineExportedDelegate;
        private OnScriptDelegate onScriptDelegate;
        private OnLPStepExportResult onLPStepExportResult;
        /// <summary>
        /// Used only to update the LP's last run date after the walk; a null or empty name skips
        /// that update.
        /// </summary>
        private string lpName;
        /// <summary>
        /// User passed to FolderUtils.GetRelFilePathAtAnotherUser for every step path; EP steps may
        /// replace it locally with the EP owner when running for a KPI.
        /// </summary>
        private string userToRunAt;
        /// <summary>
        /// Non-null when the run serves a KPI; it makes EP steps run as the EP owner and redirects
        /// their SQL Server output into the drilldown table.
        /// </summary>
        private LPForKpiParam lpForKpiParam;
        /// <summary>
        /// Opaque value forwarded unchanged with every progress callback; this class never reads it
        /// otherwise.
        /// </summary>
        private string jsObjectName;

        /// <summary>
        /// Stores the arguments and fixes the run-as user once, at construction, from the current
        /// user and the dashboard settings; later changes to Current.user or the dashboard do not
        /// reach this instance.
        /// </summary>
        public LPExportManager(LPLineSet lineSet, List<LPVariableSet> lpVariableSetList, OnLineExportedDelegate onLineExportedDelegate, OnScriptDelegate onScriptDelegate, OnLPStepExportResult onLPStepExportResult, string lpName, string jsObjectName, LPForKpiParam lpForKpiParam)
        {
            this.lineSet = lineSet;
            this.lpVariableSetList = lpVariableSetList;
            this.onLineExportedDelegate = onLineExportedDelegate;
            this.onScriptDelegate = onScriptDelegate;
            this.onLPStepExportResult = onLPStepExportResult;
            this.lpName = lpName;
            this.jsObjectName = jsObjectName;
            this.lpForKpiParam = lpForKpiParam;
            this.userToRunAt = Current.user.UserName; // warning, if this class is used in another thread, this must be set from main thread to work below as expected
            // When a dashboard owner is set, differs from the current user and separate instances
            // are not kept, steps resolve paths against the owner instead; for example owner A
            // viewed by user B makes userToRunAt A.
            if (DashboardParamsManager.dashboardOwner != null && DashboardParamsManager.dashboardOwner != Current.user.UserName && !DashboardParamsManager.maintainSeparateInstances)
                this.userToRunAt = DashboardParamsManager.dashboardOwner;
        }

        /// <summary>
        /// Public alias for Dispose; both do nothing, since the instance holds no disposable
        /// resources of its own.
        /// </summary>
        public void ForceDispose()
        {
            Dispose();
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Walks the steps in order, honouring jumps, and returns every result in execution order,
        /// so a line visited twice through a jump appears twice. An exception thrown by a handler
        /// that does not catch it, such as ExportLineEP, leaves this method without the end-of-LP
        /// log entry or the last run date update.
        /// </summary>
        public List<CLPStepExportResult> ActualExport()
        {
            // Impersonate exectution by default to be in the same context when user executes EP manually. 
            // Without impersonation coping files was not reliable e.g. throwing exception "file cannot be created"
            using (new Impersonator())
            {
                // One log instance spans the whole run: OnStartLP and OnEndLP bracket it,
                // OnStepBegin opens each step, and OnLineExported closes it with the step result
                // or adds a plain message.
                var log = new CommonLog();

                log.OnStartLP(lpName);
                // Records the Windows account in effect inside the impersonation scope, which is
                // the account every step uses for file access unless a step sets up its own
                // Impersonator.
                log.AddMessage(String.Format("Windows Identity name: {0}", WindowsIdentity.GetCurrent().Name));

                // The capacity is only a starting size; jumps can make the list longer than the
                // number of lines.
                var result = new List<CLPStepExportResult>(lineSet.Count);
                // Counts loop passes, not distinct lines, so every revisit of a jump target uses
                // up one more step.
                int stepsUsed = 0;
                // i is the zero-based position in lineSet; jump handlers set it to the target's
                // LPLineIndex minus one so the loop's i++ lands exactly on the target.
                for (int i = 0; i < lineSet.Count; i++)
                {
                    // Clear buffers every time a new export starts
                    ContextContainer.Clear();
                    stepsUsed++;
                    // With maxStepCount 1000 the 1001st pass stops the run: a line A followed by a
                    // go-to back to A counts two passes per round, so after 1000 passes the run
                    // ends with a step-limit failure instead of looping forever.
                    if (stepsUsed > maxStepCount)
                    {
                        string message = String.Format(GetResourceText("LPStepLimitReached"), maxStepCount);
                        // The failure carries no row counts and no single results; it goes to the
                        // callback, into the results and into the log as a plain message with
                        // index -1 before the loop breaks.
                        CLPStepExportResult lpStepExportResult_stepLimitReached = new CLPStepExportResult_Failure(null, null, message);
                        if (onLPStepExportResult != null)
                            onLPStepExportResult(lpStepExportResult_stepLimitReached);
                        result.Add(lpStepExportResult_stepLimitReached);
                        OnLineExported(log, message);
                        break;
                    }

                    LPLine line = lineSet.GetLine(i);
                    log.OnStepBegin(line);

                    // An end control line stops the walk at once; its success result is returned
                    // and logged, and no jump target is consulted.
                    if (line is LPLineProcControlEnd)
                    {
                        CLPStepExportResult lpStepExportResult = new CLPStepExportResult_Success(null, null, GetResourceText("PcEnd"));
                        result.Add(lpStepExportResult);
                        OnLineExported(log, lpStepExportResult, line.LPLineIndex, lineSet.Count, line.LPLineName);
                        break;
                    }
                    // A go-to line always jumps, regardless of earlier results; the message shows
                    // the target as a one-based step number, so a target with LPLineIndex 4 is
                    // shown as step 5.
                    if (line is LPLineProcControlGoTo ppc)
                    {
                        CLPStepExportResult lpStepExportResult = new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("PcGoToStep"), ppc.gotoLine.LPLineIndex + 1));
                        result.Add(lpStepExportResult);
                        // Setting i to the target minus one before continue lets the loop's
                        // increment reach the target; a go-to pointing at itself repeats until the
                        // step limit.
                        i = ppc.gotoLine.LPLineIndex - 1;
                        OnLineExported(log, lpStepExportResult, line.LPLineIndex, lineSet.Count, line.LPLineName);
                        continue;
                    }

                    // Every other line type goes through ExportLine; a null return (an unhandled
                    // line type or a wait-until time already passed) adds no result and takes no
                    // jump, and the line name is logged as a plain message instead.
                    CLPStepExportResult stepExportResult = ExportLine(line, userToRunAt, lpForKpiParam, log);
                    if (stepExportResult != null)
                    {
                        result.Add(stepExportResult);
                        if (onLPStepExportResult != null)
                            onLPStepExportResult(stepExportResult);
                        if (line.onSuccessGoTo != null && stepExportResult is CLPStepExportResult_Success)
                            i = line.onSuccessGoTo.LPLineIndex - 1;
                        else if (line.onFailureGoTo != null && stepExportResult is CLPStepExportResult_Failure)
                            i = line.onFailureGoTo.LPLineIndex - 1;
                        else if (line.onNoDataGoTo != null && stepExportResult is CLPStepExportResult_NoData)
                            i = line.onNoDataGoTo.LPLineIndex - 1;
                    }
                    // Runs even when the step returned null, so the progress callback sees every
                    // executed line.
                    OnLineExported(log, stepExportResult, line.LPLineIndex, lineSet.Count, line.LPLineName);

                    // check if javascript is to be inserted in the output
                    if (stepExportResult is CLPStepExportResult_Success _stepExportResultSuccess && _stepExportResultSuccess.javascript != null)
                    {
                        if (onScriptDelegate != null)
                            onScriptDelegate(_stepExportResultSuccess.javascript);
                    }
                }

                // Update LP last run date      
                if (!string.IsNullOrEmpty(lpName))
                {
                    // Any error while updating the last run date is swallowed by the empty catch,
                    // so the results are returned either way.
                    try
                    {
                        SetLPLastRunDate(lpName);
                    }
                    catch { }
                }
                // Reached when the loop ends by passing the last line, by an end line or by the
                // step limit.
                log.OnEndLP();

                return result;
            }
        }

        /// <summary>
        /// Loads the LP record by name, stamps DateLastRun with local DateTime.Now and saves; an
        /// unknown name returns without saving or clearing any buffer.
        /// </summary>
        private void SetLPLastRunDate(string lpName)
        {
            var repo = new RepoBasic();
            LP lpInfo = repo.GetLP(lpName);
            if (lpInfo != null)
            {
                lpInfo.DateLastRun = DateTime.Now;
                repo.Save();

                // Clear LP buffer of parent folder to display updated LP Last run date 
                CManagerLP.ClearLPListBuffer(true);
            }
        }

        /// <summary>
        /// Reports a message that belongs to no step: the callback gets index -1 and count 0, and
        /// the log receives the text as a plain message.
        /// </summary>
        private void OnLineExported(CommonLog commonLog, string message)
        {
            OnLineExported(commonLog, null, null, 0, message);
        }

        /// <summary>
        /// Forwards to the progress callback and the log; a non-null stepResult ends the current
        /// log step with that result, otherwise the message is only added as text.
        /// </summary>
        private void OnLineExported(CommonLog commonLog, CLPStepExportResult stepResult, int? lineNum, int lineCount, string message)
        {
            if (onLineExportedDelegate != null)
            {
                if (lineNum.HasValue)
                    onLineExportedDelegate(lineNum.Value, lineCount, message, jsObjectName);
                else
                    onLineExportedDelegate(-1, 0, message, jsObjectName);
            }
            if (stepResult != null)
            {
                commonLog.OnStepEnd(stepResult);
            }
            else
            {
                commonLog.AddMessage(message);
            }
        }

        /// <summary>
        /// Dispatches by runtime type, testing EP, macro, process-control and process lines in that
        /// order; any other type yields null, which ActualExport treats as a step that produced no
        /// result.
        /// </summary>
        private CLPStepExportResult ExportLine(LPLine line, string userToRunAt, LPForKpiParam lpForKpiParam, CommonLog commonLog)
        {
            LPLineEP lineEP = line as LPLineEP;
            if (lineEP != null)
                return ExportLineEP(lineEP, userToRunAt, lpForKpiParam, commonLog);

            LPLineMacro lineMacro = line as LPLineMacro;
            if (lineMacro != null)
                return ExportLineMacro(lineMacro, userToRunAt);

            LPLineProcControl lineProcControl = line as LPLineProcControl;
            if (lineProcControl != null)
                return ExportLineProcControl(lineProcControl);

            LPLineProcess lineProcess = line as LPLineProcess;
            if (lineProcess != null)
                return ExportLineProcess(lineProcess, userToRunAt);

            return null;
        }

        /// <summary>
        /// Runs one EP step end to end: set the shared designer and database state, apply this
        /// step's variable values, build the SQL, adjust the export options for LP and KPI use, run
        /// the export and fold its per-output results into one step result.
        /// </summary>
        private CLPStepExportResult ExportLineEP(LPLineEP lineEP, string userToRunAt, LPForKpiParam lpForKpiParam, CommonLog commonLog)
        {
            // this is a shortcut, simply needed to be able to use DesignerManager. In future might be better to refactor DesignerManager to take names and id as function parameters instead of setting DesignerParamsManager
            DesignerParamsManager.dictName = lineEP.dictName;
            DesignerParamsManager.reportName = lineEP.epName;
            DesignerParamsManager.reportType = EReport.StoredProcedure;
            // The owner is looked up by idReport; it later decides the run-as user for KPI runs,
            // the owner of a user query formula and whether EP files are copied to the current
            // user.
            DesignerParamsManager.reportOwner = CVariableManager.GetEPOwner(lineEP.idReport);

            // update userToRunAt based on EP owner, since execution can take place from mgmt.aspx outside of currently open dictionary etc
            if (lpForKpiParam != null)
                userToRunAt = DesignerParamsManager.reportOwner;

            // Current.anyDB is shared: after this step it stays pointed at the driver of this EP's
            // dictionary, and the SqlShrinker configuration below is read from it.
            DictionaryRow dictionaryRow = CManagerDicts.GetDictionary(lineEP.dictName);
            Current.anyDB = DriverManager.Instance.GetDriverByName(dictionaryRow.DriverName).anyDB;
            string username = dictionaryRow.IsUsernameNull() ? null : dictionaryRow.Username;
            // The stored password is decrypted only when present; a null username or password is
            // passed on as null to the ExportManager connection.
            string password = dictionaryRow.IsPasswordNull() ? null : CryptUtil.Decrypt(dictionaryRow.Password);

            // UseDistinct from the EP details is passed as the memo flag to ReportSql.Create in
            // the user query and stored query paths, while the rebuild path uses
            // DesignerManager.Distinct instead.
            bool showMemos = CManagerReport.GetEPDetails(lineEP.dictName, lineEP.epName).UseDistinct;

            // Part1: Create Sql
            bool showHiddenText = true;
            // Set when any variable for this step is marked ignored; that forces the SQL to be
            // rebuilt through DesignerManager instead of taken from the stored query, and the
            // design is closed again after the export.
            bool anyVariablesIgnored = false;
            var runtimeVariables = new List<CVariableRuntime>();
            if (this.lpVariableSetList != null)
            {
                foreach (var set in this.lpVariableSetList)
                {
                    // Only the first set for this step is applied because of the break below;
                    // later sets with the same stepIndex are skipped.
                    if (set.stepIndex == lineEP.LPLineIndex)
                    {
                        foreach (var lpVar in set.list)
                        {
                            if (lpVar.IsIgnored())
                                anyVariablesIgnored = true;

                            // Variables whose runtime definition is not found are dropped
                            // silently, but IsIgnored was already checked, so an unknown ignored
                            // variable still switches to the rebuild path.
                            CVariableRuntime runtimeVar = ManagerVariables.GetRuntimeVar(lpVar.idRuntimeVariable);
                            if (runtimeVar != null)
                            {
                                // The LP's stored choices are written onto the runtime variable
                                // object returned by ManagerVariables; the single value applies
                                // only to the CVariableRuntime_Values kind.
                                runtimeVar.ManyValues = lpVar.manyValues;
                                runtimeVar.SelectedValues = lpVar.selectedValues;
                                var runtimeVar_values = runtimeVar as CVariableRuntime_Values;
                                if (runtimeVar_values != null)
                                    runtimeVar_values.SetValue(lpVar.singleValue);
                                runtimeVariables.Add(runtimeVar);
                            }
                        }
                        break;
                    }
                }
            }

            // All later changes in this method (Excel flags, KPI SQL Server target) are made on
            // the object returned by Copy(), not on the one GetEPOptions returned.
            var exportOptions = CExportReportManager.GetEPOptions(lineEP.idReport, lineEP.epName, lineEP.dictName).Copy();

            // Copy file names are generated from the options and the variable values collected
            // above, so this call has to follow the variable loop.
            FileCopyFileNameBuilder.GenCopyFileNamesLP(exportOptions, runtimeVariables);

            // A non-null user query takes precedence over both designer paths below.
            var sql = CManagerReport.GetEPUserQuery(lineEP.idReport);

            ReportSql reportSql;
            ReportSql reportSqlForDrilldown = null;

            if (sql != null)
            {
                // Formula-based exports run with hidden text switched off; both other paths keep
                // it on.
                showHiddenText = false;
                CFormula formula = CFormula.MakeFromText(sql, DesignerParamsManager.reportOwner);
                reportSql = ReportSql.Create(formula, showMemos, lineEP.dictName);
            }
            else
            {
                // These execution substitution settings are used by the XML build or by both
                // VarReplacer calls in this branch.
                SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForExecution();
                if (anyVariablesIgnored)
                {
                    // Opens the EP in DesignerManager so BuildReportXml can work on it; the design
                    // stays open until OnCloseReport after the export.
                    DesignerManager.ActualOpenEP(lineEP.epName, lineEP.dictName);
                    bool usableInDrilldown = exportOptions.usableInDrilldown;
                    ReportXmlResult reportXmlResult = DesignerManager.BuildReportXml(sqlSubstConf, exportOptions, usableInDrilldown);
                    // A null report XML means the builder produced nothing; its result code picks
                    // the exception text, and any code other than no columns or unjoined tables is
                    // reported as unknown.
                    if (reportXmlResult.reportXml != null)
                    {
                        // The distinct flag here comes from the opened design, and a drilldown
                        // query is built only when the builder returned one.
                        reportSql = ReportSql.Create(reportXmlResult.reportXml.xmlDoc, DesignerManager.Distinct, lineEP.dictName);
                        if (reportXmlResult.reportXmlForDrilldown != null)
                            reportSqlForDrilldown = ReportSql.Create(reportXmlResult.reportXmlForDrilldown.xmlDoc, DesignerManager.Distinct, lineEP.dictName);
                    }
                    else
                    {
                        if (reportXmlResult.reportXmlBuilderResult.result == ReportXmlBuilderResult.EResult.noColumns)
                            throw new Exception(GetResourceText("NoColumnsException"));
                        if (reportXmlResult.reportXmlBuilderResult.result == ReportXmlBuilderResult.EResult.unjoinedTables)
                            throw new Exception(GetResourceText("UnjoinedTablesException"));

                        throw new Exception(GetResourceText("UnknownException"));
                    }
                }
                else
                {
                    // Stored main and drilldown queries are XML text; variables are filled in with
                    // the criteria trim and case settings before parsing. The drilldown query is
                    // filled and parsed even when the EP is not usable in drilldown, and is then
                    // not used.
                    string query = CManagerReport.GetReportQuery(lineEP.idReport, true, false);
                    string queryDD = CManagerReport.GetReportQueryForDrilldown(lineEP.idReport);
                    CTrimCase trimCase = exportOptions.trimCaseSettings.GetCriteriaTrimCase();
                    query = VarReplacer.FillQuery(query, sqlSubstConf, trimCase);
                    queryDD = VarReplacer.FillQuery(queryDD, sqlSubstConf, trimCase);
                    XmlDocument xmVarSubstitution = new XmlDocument();
                    xmVarSubstitution.LoadXml(query);
                    XmlDocument xmDDVarSubstitution = new XmlDocument();
                    xmDDVarSubstitution.LoadXml(queryDD);
                    reportSql = ReportSql.Create(xmVarSubstitution, showMemos, lineEP.dictName);
                    if (exportOptions.usableInDrilldown)
                        reportSqlForDrilldown = ReportSql.Create(xmDDVarSubstitution, showMemos, lineEP.dictName);
                }
            }

            if (exportOptions.excelOptions != null)
            {
                // usedInLP also selects the LP subtotal lookup further down; suppressHeaders
                // overrides the EP setting only when the step sets a value.
                exportOptions.excelOptions.usedInLP = true;
                if (lineEP.suppressHeaders != null)
                    exportOptions.excelOptions.suppressHeaders = (bool)lineEP.suppressHeaders;
            }

            // Copies the EP's files to the current user only when the step asks for it and the
            // owner is known and differs from the current user.
            if (lineEP.copy != null && lineEP.copy.Value && DesignerParamsManager.reportOwner != null && DesignerParamsManager.reportOwner != Current.user.UserName)
            {
                using (new Impersonator())
                {
                    CopyManager.ActualCopyFiles(lineEP.idReport, CopyManager.GetEPRelFilePathsFromHD(lineEP.idReport, DesignerParamsManager.reportName, DesignerParamsManager.dictName), null, Current.user.UserName);
                }
            }

            // kpi, drilldown
            KpiExportEPInfo kpiExportEPInfo = null;
            // A regular KPI run builds the KPI info from this EP; otherwise the info prepared in
            // the parameter is used as is.
            if (lpForKpiParam != null)
            {
                if (lpForKpiParam.regularKpiLPExecution)
                {
                    kpiExportEPInfo = new KpiExportEPInfo(lineEP.epName, lineEP.dictName, lineEP.idReport);
                }
                else
                {
                    kpiExportEPInfo = lpForKpiParam.kpiInitExportEPInfo;
                }
            }
            // With KPI info, the SQL Server output is replaced by the KPI table for the info's
            // idReport in UpdateInsert mode; the app-database and NT-auth settings build the
            // target without credentials, any other setting passes the stored username and
            // password.
            if (kpiExportEPInfo != null)
            {
                DrillDBSettings drillDBSettings = DrilldownSettingsManager.GetSettings();
                if (drillDBSettings.useAppDb)
                    exportOptions.sqlServerOptions = new EPSqlServerExportOptions(drillDBSettings.server, drillDBSettings.database, DrilldownSettingsManager.KpiEPTable(kpiExportEPInfo.idReport), ESqlReplace.UpdateInsert);
                else if (drillDBSettings.ntAuth)
                    exportOptions.sqlServerOptions = new EPSqlServerExportOptions(drillDBSettings.server, drillDBSettings.database, DrilldownSettingsManager.KpiEPTable(kpiExportEPInfo.idReport), ESqlReplace.UpdateInsert);
                else
                    exportOptions.sqlServerOptions = new EPSqlServerExportOptions(drillDBSettings.username, drillDBSettings.password, drillDBSettings.server, drillDBSettings.database, DrilldownSettingsManager.KpiEPTable(kpiExportEPInfo.idReport), ESqlReplace.UpdateInsert);
            }

            // The listener is built from the final options and the possibly KPI-adjusted run-as
            // user, handed to ExportManager, and disposed however this block is left.
            using (ExportListener exportListener = new ExportListener(exportOptions, showHiddenText, userToRunAt, kpiExportEPInfo))
            {
                // Part2a: Get column sub-totals                  
                int? SqlWithDistinctMaxRecordsCount = null;
                // A row limit is passed to the SQL only when Excel is the sole output, its record
                // count is positive and no simple time period is set; for example Excel with
                // numOfRecords 500 and nothing else gives 500, while adding a CSV output gives
                // null.
                if (exportOptions.excelOptions != null && exportOptions.excelOptions.numOfRecords > 0 &&
                    exportOptions.accessOptions == null && exportOptions.csvOptions == null &&
                    exportOptions.htmlOptions == null && exportOptions.sqlServerOptions == null &&
                    exportOptions.textOptions == null && exportOptions.xmlOptions == null &&
                    exportOptions.simpleTimePeriod == ESimpleTimePeriod.None)
                {
                    SqlWithDistinctMaxRecordsCount = exportOptions.excelOptions.numOfRecords;
                }
                var sqlSubstConf = SqlSubstConf.CreateForExecution();
                // The same shrinker instance serves the main query and the subtotal column names,
                // so both use the same final column descriptions; the drilldown query gets a fresh
                // one.
                SqlShrinker sqlShrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                string query = reportSql.GetSqlQuery(sqlSubstConf, SqlWithDistinctMaxRecordsCount, sqlShrinker);

                List<SubtotalInfo> subtotals = null;
                if (exportOptions.excelOptions != null)
                {
                    // usedInLP was set to true above whenever Excel options exist, so within this
                    // method the LP lookup is the branch taken.
                    if (exportOptions.excelOptions.usedInLP)
                        subtotals = ActualGetSubtotalsData_UsedInLP(exportOptions.excelOptions.epName, exportOptions.excelOptions.dictName, sqlShrinker);
                    else
                        subtotals = ActualGetSubtotalsData_UsedInEP(sqlShrinker);
                }

                // Drilldown - second query
                string queryExplDB = null;
                if (reportSqlForDrilldown != null)
                {
                    sqlShrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                    queryExplDB = reportSqlForDrilldown.GetSqlQuery(sqlSubstConf, SqlWithDistinctMaxRecordsCount, sqlShrinker);
                }

                // Both queries are logged between markers; when there is no drilldown query, null
                // is passed to AddMessage.
                commonLog.AddMessage("<--sql:");
                commonLog.AddMessage(query);
                commonLog.AddMessage("-->");

                commonLog.AddMessage("<--sql for drilldown:");
                commonLog.AddMessage(queryExplDB);
                commonLog.AddMessage("-->");

                // Part 2b: Create ExportRowDataSource
                ExportManager exportManager = new ExportManager(dictionaryRow.DSN, username, password, null, exportListener, null);

                var grpidRepCols = GroupIDReportColumnList.CreateForSavedEP();
                // Runs the export with the shared driver, the subtotals and both queries; the
                // returned counts and the single results feed every result built below.
                CRowExportedCountSet rowExportedCountSet = exportManager.ActualExport(Current.anyDB, subtotals, lineEP.idReport, query, queryExplDB, grpidRepCols);
                // The single results are read right after the export and attached to every result
                // below, including NoData and Failure.
                var exportSingleResults = exportManager.GetResults();

                // Part2c: Part2c: remove temporary columns from session
                if (anyVariablesIgnored)
                    DesignerManager.OnCloseReport();

                // Check There is data for export.
                if (rowExportedCountSet != null && rowExportedCountSet.rowExportedCount != null && rowExportedCountSet.rowExportedCount.count == 0)
                {
                    // Zero exported rows gives NoData but still stamps the EP's last run date; a
                    // null count set or count skips this check.
                    ExportManager.SetEPLastRunDate(lineEP.idReport);
                    var message1 = string.Format(GetResourceText("NoDataInEp"), lineEP.epName, lineEP.dictName);
                    return new CLPStepExportResult_NoData(rowExportedCountSet, exportSingleResults, message1);
                }

                // An EP with no output apart from KPI, run without KPI info, is also reported as
                // NoData with the same message.
                if (!exportOptions.HasAnyExportApartFromKpi() && kpiExportEPInfo == null)
                {
                    ExportManager.SetEPLastRunDate(lineEP.idReport);
                    var message1 = string.Format(GetResourceText("NoDataInEp"), lineEP.epName, lineEP.dictName);
                    return new CLPStepExportResult_NoData(rowExportedCountSet, exportSingleResults, message1);
                }


                // Count number of exception results - It must be reported as failure
                bool anyFtpResult = false;
                List<string> errors = new List<string>();
                // One pass collects every failure message and notes whether any output left
                // something to download.
                foreach (var singleResult in exportSingleResults)
                {
                    if (singleResult.IsSthToDownload)
                        anyFtpResult = true;
                    SingleExportResult_Failure failure = singleResult as SingleExportResult_Failure;
                    if (failure != null)
                        errors.Add(failure.ErrorMessage);
                }

                // Any failed output makes the whole step a Failure carrying all collected
                // messages, and the EP's last run date is not updated.
                if (errors.Count > 0)
                {
                    var message1 = errors;
                    return new CLPStepExportResult_Failure(rowExportedCountSet, exportSingleResults, message1);
                }

				// The download note is appended to the success text only when some output offered
				// a download.
				string message = string.Format(GetResourceText("EpExportSuccessfully"), lineEP.epName, lineEP.dictName);
                // Add a message about ftp
                if (anyFtpResult)
                    message += GetResourceText("PredefinedFileLocationsMsg");

                ExportManager.SetEPLastRunDate(lineEP.idReport);
                return new CLPStepExportResult_Success(rowExportedCountSet, exportSingleResults, message);

            }
        }

        /// <summary>
        /// Maps the Excel subtotal columns of the named EP to SubtotalInfo, shrinking each
        /// description with the shrinker that built the main query; a null SubtotalFunction stays
        /// null, and an empty column list gives an empty result.
        /// </summary>
        public static List<SubtotalInfo> ActualGetSubtotalsData_UsedInLP(string epName, string dictName, SqlShrinker sqlShrinker)
        {
            List<ViewReportItemColumnRow> subtotalColumnsNames = CReportColumnsManager.GetSubtotalsData_UsedInLP(epName, dictName);
            List<SubtotalInfo> result = new List<SubtotalInfo>(subtotalColumnsNames.Count);
            foreach (var row in subtotalColumnsNames)
            {
                string descShrinked = sqlShrinker.GetFinalColumnDesc(row.Description);
                result.Add(new SubtotalInfo(descShrinked, row.IsSubtotalFunctionNull() ? null : (int?)row.SubtotalFunction));
            }
            return result;
        }
        /// <summary>
        /// Same mapping as the LP variant, for the columns GetSubtotalsData_UsedInEP returns
        /// without an EP or dictionary name.
        /// </summary>
        public static List<SubtotalInfo> ActualGetSubtotalsData_UsedInEP(SqlShrinker sqlShrinker)
        {
            List<ViewReportItemColumnRow> subtotalColumnsNames = CReportColumnsManager.GetSubtotalsData_UsedInEP();
            List<SubtotalInfo> result = new List<SubtotalInfo>(subtotalColumnsNames.Count);
            foreach (var row in subtotalColumnsNames)
            {
                string descShrinked = sqlShrinker.GetFinalColumnDesc(row.Description);
                result.Add(new SubtotalInfo(descShrinked, row.IsSubtotalFunctionNull() ? null : (int?)row.SubtotalFunction));
            }
            return result;
        }

        /// <summary>
        /// Runs a named macro in a workbook from the run-as user's area; a missing workbook is
        /// NoData, and any exception, including from the path helpers, becomes a Failure with its
        /// message.
        /// </summary>
        private CLPStepExportResult ExportLineMacro(LPLineMacro line, string userToRunAt)
        {
            try
            {
                // The step's relative path goes through GetRelFilePathAtAnotherUser with
                // userToRunAt before it is made absolute, so a dashboard owner's run resolves
                // against the owner.
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.filePath, userToRunAt);
                string absFilePath = FolderManager.GetAbsolutePath(filePath);
                using (new Impersonator())
                {
                    // Both the existence check and the macro run happen inside the impersonation
                    // scope.
                    if (!File.Exists(absFilePath))
                        return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));
                    // ExcelUtils receives the relative path, not the absolute one checked above.
                    ExcelUtils.RunMacro(filePath, line.paramState.data.macroName);
                }
                return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("MacroExecutionSuccess"), line.paramState.data.macroName, CExportReportManager.GenerateDisplayFolder(filePath, false)));
            }
            catch (Exception exc)
            {
                // fail
                return new CLPStepExportResult_Failure(null, null, exc.Message);
            }
        }


        /// <summary>
        /// Handles the waiting control lines; end and go-to lines never reach here because
        /// ActualExport handles them first, and any other control type returns null.
        /// </summary>
        private CLPStepExportResult ExportLineProcControl(LPLineProcControl line)
        {
            LPLineProcControlWaitFor waitFor = line as LPLineProcControlWaitFor;
            if (waitFor != null)
            {
                // Blocks the calling thread for the whole wait; for example seconds 90 sleeps
                // 90000 ms.
                Thread.Sleep(waitFor.seconds * 1000);
                return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("PcWaitForSeconds"), waitFor.seconds));
            }

            LPLineProcControlWaitUntil waitUntil = line as LPLineProcControlWaitUntil;
            if (waitUntil != null)
            {
                // The target is today's midnight plus the configured clock time, with twelve hours
                // added for a PM setting; for example 3:30:00 PM gives 15:30:00 today.
                DateTime today = DateTime.Now;
                DateTime dateUntil = today.Date;
                dateUntil = dateUntil.AddHours(waitUntil.hour);
                dateUntil = dateUntil.AddMinutes(waitUntil.minute);
                dateUntil = dateUntil.AddSeconds(waitUntil.second);
                if (!waitUntil.am)
                    dateUntil = dateUntil.AddHours(12);

                // If the target time has already passed today, nothing waits and null is returned,
                // so ActualExport records no result and moves on.
                if (today < dateUntil)
                {
                    TimeSpan willSleepSpan = dateUntil - today;
                    Thread.Sleep(willSleepSpan);
                    return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("PcWaitUntilTime"), waitUntil.hour, waitUntil.minute, waitUntil.second));
                }
            }
            return null;
        }

        /// <summary>
        /// Dispatches process lines by runtime type, in the order listed; any type not listed
        /// returns null.
        /// </summary>
        private CLPStepExportResult ExportLineProcess(LPLineProcess line, string userToRunAt)
        {
            LPLineProcessCopy processCopy = line as LPLineProcessCopy;
            if (processCopy != null)
                return ExportLineProcessCopy(processCopy, userToRunAt);

            LPLineProcessExcel processExcel = line as LPLineProcessExcel;
            if (processExcel != null)
                return ExportLineProcessExcel(processExcel, userToRunAt);

            LPLineProcessEmail processEmail = line as LPLineProcessEmail;
            if (processEmail != null)
                return ExportLineProcessEmail(processEmail, userToRunAt);

            LPLineProcessCustom processCustom = line as LPLineProcessCustom;
            if (processCustom != null)
                return ExportLineProcessCustom(processCustom, userToRunAt);

            LPLineProcessSMS processSMS = line as LPLineProcessSMS;
            if (processSMS != null)
                return ExportLineProcessSMS(processSMS, userToRunAt);

            LPLineProcessConvert processConvert = line as LPLineProcessConvert;
            if (processConvert != null)
                return ExportLineProcessConvert(processConvert, userToRunAt);

            LPLineProcessPdf processPdf = line as LPLineProcessPdf;
            if (processPdf != null)
                return ExportLineProcessPdf(processPdf, userToRunAt);

            LPLineProcessCsv processCsv = line as LPLineProcessCsv;
            if (processCsv != null)
                return ExportLineProcessCsv(processCsv, userToRunAt);

            LPLineProcessPrintExcel processPrintExcel = line as LPLineProcessPrintExcel;
            if (processPrintExcel != null)
                return ExportLineProcessPrintExcel(processPrintExcel, userToRunAt);

            LPLineProcessUploadFtpFile processUploadFtpFile = line as LPLineProcessUploadFtpFile;
            if (processUploadFtpFile != null)
                return ExportLineProcessUploadFtpFile(processUploadFtpFile, userToRunAt);

            LPLineProcessDownloadFtpFile processDownloadFtpFile = line as LPLineProcessDownloadFtpFile;
            if (processDownloadFtpFile != null)
                return ExportLineProcessDownloadFtpFile(processDownloadFtpFile, userToRunAt);

            return null;
        }

        /// <summary>
        /// Captures the text after a double backslash up to the next backslash; for example
        /// \\srv01\share\x gives srv01, while \\srv01 with no further backslash does not match. The
        /// pattern is not anchored, so the first double backslash anywhere in the text is used.
        /// </summary>
        static Regex uncRegex = new Regex(@"\\\\(?<computerName>[^\\]+)\\", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Returns the host part of a UNC path, or null for null input or text the pattern does not
        /// match.
        /// </summary>
        public static string GetComputerNameFromUNC(string networkShare)
        {
            if (networkShare != null)
            {
                Match match = uncRegex.Match(networkShare);
                if (match.Success)
                {
                    return match.Groups["computerName"].Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies or moves one file from the run-as user's area to a configured server folder,
        /// optionally under other credentials; any exception, including the configuration refusal
        /// below, becomes a Failure with its message.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCopy(LPLineProcessCopy line, string userToRunAt)
        {
            // Impersonate exectution by default to be in the same context when user executes EP manually. 
            // Without impersonation coping files was not reliable e.g. throwing exception "file cannot be created"

            try
            {
                // A target that does not start with a double backslash counts as a local path and
                // is allowed only when the configuration permits file copy to the file system.
                if (!line.paramState.data.serverPath.StartsWith(@"\\") && !AppConfiguration.AllowLPStepFileCopyToFileSystem)
                    throw new Exception("Access to local filesystem in LP Steps is not allowed. Change configuration settings.");

                // Which computer name the credentialed Impersonator gets depends on whether the
                // target starts with a double backslash; the same test is passed as its last
                // argument.
                string computerName = line.paramState.data.serverPath.StartsWith(@"\\") ?
                    AppConfiguration.ImpersonateDomainName : GetComputerNameFromUNC(line.paramState.data.serverPath);

                // changeImpersonation picks an Impersonator with the step's username and password;
                // otherwise the default Impersonator is used, as in the other steps.
                using (line.paramState.data.changeImpersonation?
                    new Impersonator(line.paramState.data.username, computerName, line.paramState.data.password, line.paramState.data.serverPath.StartsWith(@"\\")):
                    new Impersonator())
                {
                    string sourceFile = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.sourcePath, userToRunAt);
                    string absSourceFile = FolderManager.GetAbsolutePath(sourceFile);
                    string targetFolder = line.paramState.data.serverPath;
                    // A missing trailing separator is added so the file name can be appended
                    // directly; for example \\srv\share plus report.xlsx gives
                    // \\srv\share\report.xlsx.
                    if (!targetFolder.EndsWith(@"\") && !targetFolder.EndsWith(@"/"))
                        targetFolder += @"\";
                    string targetFile = targetFolder + Path.GetFileName(absSourceFile);

                    // A missing source file is NoData; the check runs inside the chosen
                    // impersonation scope.
                    if (!File.Exists(absSourceFile))
                    {
                        string message = String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(sourceFile, false));
                        return new CLPStepExportResult_NoData(message);
                    }
                    // File.Copy and File.Move without overwrite throw when the destination exists,
                    // so an existing file at the plain target name is deleted first; the
                    // timestamped names are built only after this delete.
                    if (File.Exists(targetFile))
                        File.Delete(targetFile);


                    switch (line.paramState.data.copyType)
                    {
                        case ECopyType.NoOverwrite:
                            File.Copy(absSourceFile, targetFile);
                            return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("CopySuccess"), CExportReportManager.GenerateDisplayFolder(sourceFile, false), targetFile));
                        case ECopyType.NoOverwriteRenameTS:
                            // The prefix uses the invariant culture: eight year-month-day digits,
                            // a dash, the 12-hour time with its AM or PM designator, and a dash
                            // before the source name; for example a time of 2:05:09 PM contributes
                            // 020509PM.
                            targetFile = targetFolder + DateTime.Now.ToString("yyyyMMdd-hhmmsstt-", DateTimeFormatInfo.InvariantInfo) + Path.GetFileName(absSourceFile);
                            File.Copy(absSourceFile, targetFile);
                            return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("CopyRenameSuccess"), CExportReportManager.GenerateDisplayFolder(sourceFile, false), targetFile));
                        case ECopyType.Move:
                            File.Move(absSourceFile, targetFile);
                            return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("MoveSuccess"), CExportReportManager.GenerateDisplayFolder(sourceFile, false), targetFile));
                        // Any copy type other than the three named ones moves the file under a
                        // timestamped name.
                        default:
                            targetFile = targetFolder + DateTime.Now.ToString("yyyyMMdd-hhmmsstt-", DateTimeFormatInfo.InvariantInfo) + Path.GetFileName(absSourceFile);
                            File.Move(absSourceFile, targetFile);
                            return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("MoveRenameSuccess"), CExportReportManager.GenerateDisplayFolder(sourceFile, false), targetFile));
                    }
                }
            }
            catch (Exception exc)
            {
                // fail
                return new CLPStepExportResult_Failure(null, null, exc.Message);
            }
        }

        /// <summary>
        /// Checks the workbook, selects the configured sheet when its index is valid, and returns
        /// JavaScript that opens a preview of the file; ActualExport passes that script to
        /// onScriptDelegate.
        /// </summary>
        private CLPStepExportResult ExportLineProcessExcel(LPLineProcessExcel line, string userToRunAt)
        {
            using (new Impersonator())
            {

                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.filePath, userToRunAt);
                string absFilePath = FolderManager.GetAbsolutePath(filePath);
                if (!File.Exists(absFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));

                try
                {

                    // An index outside sheetArray skips the sheet selection, but the step still
                    // succeeds and opens the file.
                    if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                    {
                        string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];
                        ExcelUtils.SelectSheet(filePath, sheetName);
                    }

                    // The relative path is URL-encoded and then escaped for a JavaScript string
                    // literal, because the URL sits inside window.open('...'); sid gets a random
                    // number so each opened URL differs.
                    string path = string.Format(@"download.aspx?preview=1&path={0}&sid={1}",
                        Common.EscapeValueForJavascript(Utils.UrlEncode(filePath)),
                        Utils.random.Next());

                    string jsMessage = string.Format(@"window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=330,top=200,left=150,resizable=yes,status=no');", path);

                    return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("ExcelOpenSuccess"), CExportReportManager.GenerateDisplayFolder(filePath, false)), jsMessage);
                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }

        /// <summary>
        /// Prints one sheet to the configured printer; unlike the open step, an invalid sheet index
        /// is NoData, reported with a one-based sheet number, so index 2 is shown as sheet number
        /// 3.
        /// </summary>
        private CLPStepExportResult ExportLineProcessPrintExcel(LPLineProcessPrintExcel line, string userToRunAt)
        {
            using (new Impersonator())
            {
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.filePath, userToRunAt);
                string absFilePath = FolderManager.GetAbsolutePath(filePath);
                if (!File.Exists(absFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));

                try
                {

                    if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                    {
                        string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];
                        string printerName = line.paramState.data.printerName;
                        ExcelUtils.PrintSheet(filePath, sheetName, printerName);

                        return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("PrintExcelSuccess"), CExportReportManager.GenerateDisplayFolder(filePath, false), sheetName, printerName));
                    }
                    else
                        return new CLPStepExportResult_NoData(null, null, String.Format("Sheet number {0} not found in file '{1}'.", line.paramState.data.selectedSheetIndex + 1, absFilePath));

                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }

        /// <summary>
        /// Uploads a file from the run-as user's area to an FTP directory; the username and
        /// password are sent only when useCredentials is set, and are null otherwise.
        /// </summary>
        private CLPStepExportResult ExportLineProcessUploadFtpFile(LPLineProcessUploadFtpFile line, string userToRunAt)
        {
            using (new Impersonator())
            {
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.filePath, userToRunAt);
                string absFilePath = FolderManager.GetAbsolutePath(filePath);
                if (!File.Exists(absFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));

                try
                {
                    string username = line.paramState.data.useCredentials ? line.paramState.data.username : null;
                    string password = line.paramState.data.useCredentials ? line.paramState.data.password : null;
                    FtpManager ftpManager = new FtpManager(
                        ftpServerPath: line.paramState.data.ftpServerPath,
                        isDir: true,
                        ftpUsername: username,
                        ftpPassword: password,
                        useSSL: line.paramState.data.useSSL
                        );

                    // The upload gets both the absolute path and the relative path of the file.
                    FtpResult ftpResult = ftpManager.UploadFile(absFilePath, filePath);

                    if (ftpResult.success)
                        return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("FtpFileSuccess"), CExportReportManager.GenerateDisplayFolder(filePath, false), line.paramState.data.ftpServerPath));
                    else
                    {
                        string message;
                        // The failure text prefers the FTP status description and falls back to
                        // the printed error when the status is null or empty.
                        if (!string.IsNullOrEmpty(ftpResult.statusDesc))
                            message = $"Sending file '{CExportReportManager.GenerateDisplayFolder(filePath, false)}' to FTP '{line.paramState.data.ftpServerPath}' failed. FTP status: {ftpResult.statusDesc}";
                        else
                            message = $"Sending file '{CExportReportManager.GenerateDisplayFolder(filePath, false)}' to FTP '{line.paramState.data.ftpServerPath}' failed. Error message: {ftpResult.error.Print()}";
                        return new CLPStepExportResult_Failure(null, null, message);
                    }
                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }

        /// <summary>
        /// Downloads one FTP file into an existing directory of the run-as user's area; a missing
        /// local directory is NoData and is not created.
        /// </summary>
        private CLPStepExportResult ExportLineProcessDownloadFtpFile(LPLineProcessDownloadFtpFile line, string userToRunAt)
        {
            using (new Impersonator())
            {
                string localFolder = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.localRelDir, userToRunAt);
                string absLocalFolder = FolderManager.GetAbsolutePath(localFolder);
                if (!Directory.Exists(absLocalFolder))
                    return new CLPStepExportResult_NoData($"Directory '{CExportReportManager.GenerateDisplayFolder(localFolder, false)}' does not exist.");

                try
                {
                    string username = line.paramState.data.useCredentials ? line.paramState.data.username : null;
                    string password = line.paramState.data.useCredentials ? line.paramState.data.password : null;
                    // isDir is false here, with a file path, while the upload step passes true
                    // with a directory path.
                    FtpManager ftpManager = new FtpManager(
                        ftpServerPath: line.paramState.data.ftpServerFilePath,
                        isDir: false,
                        ftpUsername: username,
                        ftpPassword: password,
                        useSSL: line.paramState.data.useSSL
                        );

                    FtpResult ftpResult = ftpManager.DownloadFile(absLocalFolder, localFolder);

                    if (ftpResult.success)
                        return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("DownloadFtpFileSuccess"), line.paramState.data.ftpServerFilePath, CExportReportManager.GenerateDisplayFolder(localFolder, false)));
                    else
                    {
                        string message;
                        if (!string.IsNullOrEmpty(ftpResult.statusDesc))
                            message = $"Downloading file from FTP '{line.paramState.data.ftpServerFilePath}' to '{CExportReportManager.GenerateDisplayFolder(localFolder, false)}' failed. FTP status: {ftpResult.statusDesc}";
                        else
                            message = $"Downloading file from FTP '{line.paramState.data.ftpServerFilePath}' to '{CExportReportManager.GenerateDisplayFolder(localFolder, false)}' failed. Error message: {ftpResult.error.Print()}";
                        return new CLPStepExportResult_Failure(null, null, message);
                    }
                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }

        /// <summary>
        /// Strips every space and tab, then splits on semicolons only, dropping empty parts; for
        /// example " A ; ;B" gives A and B, and commas are not separators. Null or empty input
        /// gives an empty array.
        /// </summary>
        private string[] SplitEmailAddresses(string emailSet)
        {
            if (emailSet != null && emailSet.Length > 0)
            {
                emailSet = emailSet.Replace(" ", "");
                emailSet = emailSet.Replace("\t", "");
                string[] separatedArray = emailSet.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                return separatedArray;
            }
            return new string[0];
        }

        /// <summary>
        /// Sends a plain-text, normal-priority mail with optional attachments from the run-as
        /// user's area; the outcome is Success, NoData for a missing attachment, or Failure.
        /// </summary>
        private CLPStepExportResult ExportLineProcessEmail(LPLineProcessEmail line, string userToRunAt)
        {
            using (new Impersonator())
            {

                MailMessage email = new MailMessage();
                // MailAddress throws on an address it cannot parse; these constructions run before
                // the try block, so such an exception leaves this method and ActualExport rather
                // than becoming a Failure result.
                email.From = new MailAddress(line.paramState.data.fromAddress);

                string[] toArray = SplitEmailAddresses(line.paramState.data.toAddress);
                foreach (var to in toArray)
                {
                    email.To.Add(new MailAddress(to));
                }
                string[] ccArray = SplitEmailAddresses(line.paramState.data.ccAddress);
                foreach (var cc in ccArray)
                {
                    email.CC.Add(new MailAddress(cc));
                }
                string[] bccArray = SplitEmailAddresses(line.paramState.data.bccAddress);
                foreach (var bcc in bccArray)
                {
                    email.Bcc.Add(new MailAddress(bcc));
                }

                email.Subject = line.paramState.data.subject;
                email.Body = line.paramState.data.message;
                email.IsBodyHtml = false;
                email.Priority = System.Net.Mail.MailPriority.Normal;

                // Empty entries in the attachment list are skipped; the first missing file stops
                // the step.
                if (line.paramState.data.attachmentList != null && line.paramState.data.attachmentList.Count > 0)
                {
                    foreach (var attachmentRelPath in line.paramState.data.attachmentList)
                    {
                        if (!string.IsNullOrEmpty(attachmentRelPath))
                        {
                            string filePath = FolderUtils.GetRelFilePathAtAnotherUser(attachmentRelPath, userToRunAt);
                            var absPath = FolderManager.GetAbsolutePath(filePath);
                            if (!File.Exists(absPath))
                            {
                                // This return happens before the try block, so the finally below
                                // does not run and the attachments already added are released
                                // here.
                                ReleaseAttachments(email);
                                return new CLPStepExportResult_NoData(string.Format("File '{0}' doesn't exist.", CExportReportManager.GenerateDisplayFolder(filePath, false)));
                            }
                            // Forward slashes from the path helpers are turned into backslashes
                            // before the Attachment opens the file.
                            absPath = absPath.Replace("/", "\\");
                            email.Attachments.Add(new Attachment(absPath));
                        }
                    }
                }

                // Custom credentials replace the default ones only when changeSMTPSettings is set;
                // otherwise the client keeps its default credential behaviour.
                SmtpClient smtpClient = new SmtpClient(line.paramState.data.smtpAddress, line.paramState.data.smtpPort);

                if (line.paramState.data.changeSMTPSettings)
                {
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new System.Net.NetworkCredential(line.paramState.data.smtpUsername, line.paramState.data.smtpPassword);
                }

                // While false, finally releases the attachments on success, on an exception and on
                // every other exit from the try; once set, they stay open for the message
                // MailManager holds.
                bool queued = false;
                try
                {
                    smtpClient.EnableSsl = line.paramState.data.useSSL;
                    // A null return counts as sent; any other value is the error text put into the
                    // failure message together with the subject.
                    var errorMessage = MailManager.SendMail(smtpClient, email);
                    if (errorMessage == null)
                        return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("MailSendSuccess"), line.paramState.data.subject));
                    else
                    {
                        queued = true;  // MailManager keeps the message to send it again later
                        return new CLPStepExportResult_Failure(null, null, String.Format(GetResourceText("MailSendError"), errorMessage, line.paramState.data.subject));
                    }
                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
                finally
                {
                    if (!queued)
                        ReleaseAttachments(email);
                }
            }
        }

        // The attachments keep their files open until each is disposed (Mono's MailMessage.Dispose leaves them
        // open): the file's download, or the next export over it, would meet a sharing violation.
        private static void ReleaseAttachments(MailMessage email)
        {
            foreach (Attachment attachment in email.Attachments)
                attachment.Dispose();
            email.Dispose();
        }

        /// <summary>
        /// Sends one SMS as a mail: it goes to toAddress and the phone number travels as the
        /// subject. Returns null when MailManager reports success, otherwise its error text.
        /// </summary>
        private string SendSMS(string fromAddress, string toAddress, string body, string smtpAddress, int smtpPort, bool useSSL, System.Net.NetworkCredential networkCredential, string toPhone)
        {
            MailMessage email = new MailMessage();
            email.From = new MailAddress(fromAddress);
            email.To.Add(new MailAddress(toAddress));
            email.Subject = toPhone;
            email.Body = body;
            email.IsBodyHtml = false;
            email.Priority = System.Net.Mail.MailPriority.Normal;

            SmtpClient smtpClient = new SmtpClient(smtpAddress, smtpPort);
            smtpClient.EnableSsl = useSSL;
            // Without a credential object the client keeps its default credentials.
            if (networkCredential != null)
                smtpClient.Credentials = networkCredential;
            string message = MailManager.SendMail(smtpClient, email);
            return message;
        }

        /// <summary>
        /// Builds the SMS text once and sends it to the main phone and, when given, the cc and bcc
        /// phones as separate mails; all of them go to the same toAddress with a different phone in
        /// the subject.
        /// </summary>
        private CLPStepExportResult ExportLineProcessSMS(LPLineProcessSMS line, string userToRunAt)
        {
            using (new Impersonator())
            {
                try
                {
                    // The text starts with the password on its own line when one is set, then the
                    // message text; for example password P and text Hi give P, a CR LF, then Hi.
                    string text = String.Empty;

                    if (line.paramState.data.password != null && line.paramState.data.password.Length > 0)
                        text = line.paramState.data.password + "\r\n";
                    if (line.paramState.data.text != null)
                        text += line.paramState.data.text;

                    // Appends a space-delimited export of the configured sheet range, separated by
                    // one space when text already exists; the sheet index and the four bounds are
                    // read directly, so an index outside sheetArray or a missing bound throws and
                    // becomes a Failure.
                    if (line.paramState.data.sendData)
                    {
                        string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                        string absFilePath = FolderManager.GetAbsolutePath(filePath);
                        if (!File.Exists(absFilePath))
                            return new CLPStepExportResult_NoData(string.Format("File '{0}' doesn't exist.", CExportReportManager.GenerateDisplayFolder(filePath, false)));
                        string exportResult = ExcelUtils.ExportToSpaceDelimitedText(filePath, line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex],
                            line.paramState.data.rangeFromColumn.Value, line.paramState.data.rangeFromRow.Value, line.paramState.data.rangeToColumn.Value, line.paramState.data.rangeToRow.Value);

                        if (exportResult != null && exportResult.Length > 0)
                        {
                            if (text.Length > 0)
                                text += " ";
                            text += exportResult;
                        }
                    }

                    // The same credential object, or null, is reused for all three sends.
                    System.Net.NetworkCredential networkCredential = null;

                    if (line.paramState.data.changeSMTPSettings)
                        networkCredential = new System.Net.NetworkCredential(line.paramState.data.smtpUsername, line.paramState.data.smtpPassword);

                    // send sms to recipient

                    string error1Msg = SendSMS(
                        line.paramState.data.fromAddress,
                        line.paramState.data.toAddress,
                        text,
                        line.paramState.data.smtpAddress,
                        line.paramState.data.smtpPort,
                        line.paramState.data.useSSL,
                        networkCredential,
                        line.paramState.data.toPhone
                        );

                    // send sms to cc

                    string error2Msg = null;

                    // The cc phone is sent only when it is non-empty, and the bcc phone below
                    // follows the same rule.
                    if (line.paramState.data.ccPhone != null && line.paramState.data.ccPhone.Length > 0)
                        error2Msg = SendSMS(
                            line.paramState.data.fromAddress,
                            line.paramState.data.toAddress,
                            text,
                            line.paramState.data.smtpAddress,
                            line.paramState.data.smtpPort,
                            line.paramState.data.useSSL,
                            networkCredential,
                            line.paramState.data.ccPhone
                            );

                    // send sms to bcc

                    string error3Msg = null;

                    if (line.paramState.data.bccPhone != null && line.paramState.data.bccPhone.Length > 0)
                        error3Msg = SendSMS(
                            line.paramState.data.fromAddress,
                            line.paramState.data.toAddress,
                            text,
                            line.paramState.data.smtpAddress,
                            line.paramState.data.smtpPort,
                            line.paramState.data.useSSL,
                            networkCredential,
                            line.paramState.data.bccPhone
                            );

                    // sms successfully sent ?

                    if (error1Msg == null && error2Msg == null && error3Msg == null)
                        return new CLPStepExportResult_Success(null, null, (String.Format(GetResourceText("SmsSendSuccess"), line.paramState.data.toPhone)));

                    // Picks one error to report: the main phone's error if it failed, else the cc
                    // error, else the bcc error; for example main sent and cc and bcc failed
                    // reports the cc message with the cc phone.
                    string errorMsg = line.paramState.data.toPhone;
                    if (error1Msg == null && error2Msg != null)
                    {
                        // give priority to cc errors
                        error1Msg = error2Msg;
                        errorMsg = line.paramState.data.ccPhone;
                    }
                    else if (error1Msg == null && error3Msg != null)
                    {
                        // give priority to bcc errors
                        error1Msg = error3Msg;
                        errorMsg = line.paramState.data.bccPhone;
                    }

                    return new CLPStepExportResult_Failure(null, null, String.Format(GetResourceText("SendSMSError"), error1Msg, errorMsg ));
                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }

        /// <summary>
        /// Upper bound on loop passes in one ActualExport run, counting every visit of every line
        /// including go-to lines.
        /// </summary>
        private const int maxStepCount = 1000;

        /// <summary>
        /// The step-run conversion writes to the configured destination, since no forced file path
        /// is given.
        /// </summary>
        private CLPStepExportResult ExportLineProcessConvert(LPLineProcessConvert line, string userToRunAt)
        {
            return ExportLineProcessConvert(line, null, userToRunAt);
        }

        /// <summary>
        /// Runs the conversion into a fresh temporary file and returns its path, with the
        /// configured file name in orgFileName and the step result in exportResult. Chart and
        /// range-to-image conversions get a plain temporary file; every other type gets an .html
        /// file named after the configured file in the user's temp folder.
        /// </summary>
        public static string ExportLineProcessConvert(LPLineProcessConvert line, out string orgFileName, out CLPStepExportResult exportResult, string userToRunAt)
        {
            bool sendAsHtml = line.paramState.data.convertType != EConvertType.ConvertChart && line.paramState.data.convertType != EConvertType.ConvertRangeToImage;
            orgFileName = line.paramState.data.fileName;
            string tempFilepath = sendAsHtml ?
                GetTemporaryFilePathInUserTempFolder(true, Path.GetFileNameWithoutExtension(orgFileName), ".html") :
                TempUtils.GetTemporaryFilePath(true);
            exportResult = ExportLineProcessConvert(line, tempFilepath, userToRunAt);
            return tempFilepath;
        }

        /// <summary>
        /// Creates a folder that did not exist before under the current user's temp folder and
        /// returns a temporary file path inside it; with no current user it falls back to
        /// TempUtils' default location. It uses Current.user, not the run-as user.
        /// </summary>
        private static string GetTemporaryFilePathInUserTempFolder(bool create, string filenameWithoutExt = null, string extension = null)
        {
            if (Current.user != null)
            {
                string userFolder = FolderManager.GetUserFolder(Current.user.UserName);

                string basePath = userFolder;
                if (!basePath.EndsWith(@"\") && !basePath.EndsWith(@"/"))
                    basePath += @"\";
                basePath += "temp\\";
                // Without a requested file name a fixed folder name is used.
                string random = filenameWithoutExt == null ? "veldaRia_tmpdir" : filenameWithoutExt;
                string final;
                using (new Impersonator())
                {
                    int? extraNum = null;  // the number at the end of random-generated name, e.g. ..., exp_t76, exp_t100, ...
                    // The first candidate has no suffix because extraNum starts null; after a
                    // collision a random non-negative number is appended, for example Report, then
                    // Report123456, until a folder that does not exist is found.
                    do
                    {
                        final = $"{basePath}{random}{extraNum}\\";
                        extraNum = Utils.random.Next();
                    } while (Directory.Exists(final));
                    // The folder is created inside the impersonation scope, like the existence
                    // checks before it.
                    FolderManager.CreateDirectoryTree(final);
                }

                // The returned path lies inside the new folder and uses the requested name and
                // extension.
                return TempUtils.GetTemporaryFilePath(final, create, filenameWithoutExt, extension);
            }
            return TempUtils.GetTemporaryFilePath(create, filenameWithoutExt, extension);
        }

        /// <summary>
        /// Performs the one Excel conversion chosen by convertType and reports the written file as
        /// an extra single result; each branch returns, and a branch whose sheet or chart index is
        /// out of range falls through to the final parameters error.
        /// </summary>
        private static CLPStepExportResult ExportLineProcessConvert(LPLineProcessConvert line, string forceFilePath, string userToRunAt)
        {
            using (new Impersonator())
            {
                // The destination is the configured folder plus file name, joined with a forward
                // slash; it still appears in the messages when a forced temp path receives the
                // actual output.
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.destinationPath + "/" + line.paramState.data.fileName, userToRunAt);
                string absoluteFilePath;
                if (forceFilePath != null)
                {
                    // it is necessary to use custom filePath in 'download'ing to browser, since they will delete this file
                    absoluteFilePath = forceFilePath;
                }
                else
                {
                    absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
                }

                // export file to be passed to browser, then deleted
                List<SingleExportResult> exportExtraFile = new List<SingleExportResult>() { SingleExportResult_Success.CreateForAbsFile(absoluteFilePath) };

                // The chart export uses the chart picked by selectedChartIndex and the configured
                // width; a false return is NoData naming the chart.
                if (line.paramState.data.convertType == EConvertType.ConvertChart)
                {
                    // convert chart to picture
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format("File '{0}' doesn't exist.", FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt)));

                    try
                    {
                        CChart chart = null;
                        if (line.paramState.data.selectedChartIndex >= 0 && line.paramState.data.selectedChartIndex < line.paramState.data.chartArray.Length)
                        {
                            chart = line.paramState.data.chartArray[line.paramState.data.selectedChartIndex];

                            bool createImageResult = ExcelUtils.ExportChart(workbookPath, chart, FolderManager.GetRelativePath(absoluteFilePath), line.paramState.data.width);
                            if (createImageResult)
                                return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("ChartToImageSuccess"), chart.Print(), FolderUtils.GenerateDisplayFolder(filePath, false, userToRunAt)));
                            else
                                return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoChartMsg"), chart.Print()));
                        }
                    }
                    catch (Exception exc)
                    {
                        // Chart and range-to-image failures include the stack trace in the
                        // message, unlike the other conversion failures.
                        return new CLPStepExportResult_Failure(null, null, exc.Message + " Stack: " + exc.StackTrace);
                    }
                }
                // Whole-workbook conversion has no index to check, so it either succeeds or fails
                // with the exception message.
                if (line.paramState.data.convertType == EConvertType.ConvertWorkbook)
                {
                    // convert file to html
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoFileFound"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt)));

                    try
                    {
                        ExcelUtils.ExportFileToHtml(workbookPath, FolderManager.GetRelativePath(absoluteFilePath));
                        return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("ConvertSuccess"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt), FolderUtils.GenerateDisplayFolder(filePath, false, userToRunAt)));
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message);
                    }
                }
                // Range bounds are read with .Value, so a step without all four bounds throws
                // InvalidOperationException, which becomes a Failure; a false return from the
                // exporter is NoData.
                if (line.paramState.data.convertType == EConvertType.ConvertRange)
                {
                    // convert range to html
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format("File '{0}' doesn't exist.", FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt)));

                    try
                    {
                        if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                        {
                            string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];
                            var rangeFromCol = line.paramState.data.rangeFromColumn.Value;
                            var rangeFromRow = line.paramState.data.rangeFromRow.Value;
                            var rangeToCol = line.paramState.data.rangeToColumn.Value;
                            var rangeToRow = line.paramState.data.rangeToRow.Value;

                            bool createSheetHtmlResult = ExcelUtils.ExportRangeToHtml(workbookPath, sheetName, rangeFromCol, rangeFromRow, rangeToCol, rangeToRow, FolderManager.GetRelativePath(absoluteFilePath));
                            if (createSheetHtmlResult)
                                return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("RangeConvertSuccess"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt), FolderUtils.GenerateDisplayFolder(filePath, false, userToRunAt)));
                            else
                                return new CLPStepExportResult_NoData(String.Format(GetResourceText("ConvertFailed")));
                        }
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message);
                    }
                }
                // Writes the range as an image; the success text reuses the range conversion
                // message.
                if (line.paramState.data.convertType == EConvertType.ConvertRangeToImage)
                {
                    // convert range to image
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoFileFound"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt)));

                    try
                    {
                        if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                        {
                            string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];
                            int rangeFromCol = line.paramState.data.rangeFromColumn.Value;
                            int rangeFromRow = line.paramState.data.rangeFromRow.Value;
                            int rangeToCol = line.paramState.data.rangeToColumn.Value;
                            int rangeToRow = line.paramState.data.rangeToRow.Value;

                            bool createSheetHtmlResult = ExcelUtils.ExportToImage(workbookPath, sheetName, rangeFromCol, rangeFromRow, rangeToCol, rangeToRow, FolderManager.GetRelativePath(absoluteFilePath));
                            if (createSheetHtmlResult)
                                return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("RangeConvertSuccess"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt), FolderUtils.GenerateDisplayFolder(filePath, false, userToRunAt)));
                            else
                                return new CLPStepExportResult_NoData(String.Format(GetResourceText("ConvertFailed")));
                        }
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message + " Stack: " + exc.StackTrace);
                    }
                }
                // Passing null for all four bounds hands the whole selected sheet to the HTML
                // exporter.
                if (line.paramState.data.convertType == EConvertType.ConvertSheet)
                {
                    // convert sheet to html
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoFileFound"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt)));

                    try
                    {
                        if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                        {
                            string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];

                            bool createSheetHtmlResult = ExcelUtils.ExportRangeToHtml(workbookPath, sheetName, firstColNullable: null, firstRowNullable: null, lastColNullable: null, lastRowNullable: null, relDestFilePath: FolderManager.GetRelativePath(absoluteFilePath));
                            if (createSheetHtmlResult)
                                return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("SheetConversionSuccess"), FolderUtils.GenerateDisplayFolder(workbookPath, false, userToRunAt), FolderUtils.GenerateDisplayFolder(filePath, false, userToRunAt)));
                            else
                                return new CLPStepExportResult_NoData(String.Format(GetResourceText("ConvertFailed")));
                        }
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message);
                    }
                }

                // no conversion of excel done
                return new CLPStepExportResult_Failure(null, null, GetResourceText("ReadingParametersError"));
            }
        }

        /// <summary>
        /// The step-run PDF conversion writes to the configured destination.
        /// </summary>
        private CLPStepExportResult ExportLineProcessPdf(LPLineProcessPdf line, string userToRunAt)
        {
            return ExportLineProcessPdf(line, null, userToRunAt);
        }

        /// <summary>
        /// Like the convert entry point, but always uses a .pdf file named after the configured
        /// file in a fresh folder of the user's temp area.
        /// </summary>
        public static string ExportLineProcessPdf(LPLineProcessPdf line, out string orgFileName, out CLPStepExportResult exportResult, string userToRunAt)
        {
            orgFileName = line.paramState.data.fileName;
            string tempFilepath = GetTemporaryFilePathInUserTempFolder(true, Path.GetFileNameWithoutExtension(orgFileName), ".pdf");
            exportResult = ExportLineProcessPdf(line, tempFilepath, userToRunAt);
            return tempFilepath;
        }

        /// <summary>
        /// Same structure as the Excel conversion: Workbook, Range and Worksheet each return, and
        /// an out-of-range sheet index or any other type ends in the parameters error.
        /// </summary>
        private static CLPStepExportResult ExportLineProcessPdf(LPLineProcessPdf line, string forceFilePath, string userToRunAt)
        {
            using (new Impersonator())
            {
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.destinationPath + "/" + line.paramState.data.fileName, userToRunAt);
                string absoluteFilePath;
                if (forceFilePath != null)
                {
                    // it is necessary to use custom filePath in 'download'ing to browser, since they will delete this file
                    absoluteFilePath = forceFilePath;
                }
                else
                {
                    absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
                }
                // export file to be passed to browser, then deleted
                List<SingleExportResult> exportExtraFile = new List<SingleExportResult>() { SingleExportResult_Success.CreateForAbsFile(absoluteFilePath) };

                // Workbook PDF conversion has no index check and always returns from this branch.
                if (line.paramState.data.convertType == EPdfType.Workbook)
                {
                    // convert file to pdf
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(workbookPath, false)));

                    try
                    {
                        ExcelUtils.ExportToPdf(workbookPath, FolderManager.GetRelativePath(absoluteFilePath));
                        return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("ConvertSuccess"), CExportReportManager.GenerateDisplayFolder(workbookPath, false), CExportReportManager.GenerateDisplayFolder(filePath, false)));
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message);
                    }
                }
                if (line.paramState.data.convertType == EPdfType.Range)
                {
                    // convert range to pdf
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format("File '{0}' doesn't exist.", CExportReportManager.GenerateDisplayFolder(workbookPath, false)));

                    try
                    {
                        if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                        {
                            string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];
                            int rangeFromCol = line.paramState.data.rangeFromColumn.Value;
                            int rangeFromRow = line.paramState.data.rangeFromRow.Value;
                            int rangeToCol = line.paramState.data.rangeToColumn.Value;
                            int rangeToRow = line.paramState.data.rangeToRow.Value;

                            bool createSheetHtmlResult = ExcelUtils.ExportRangeToPdf(workbookPath, sheetName, rangeFromCol, rangeFromRow, rangeToCol, rangeToRow, FolderManager.GetRelativePath(absoluteFilePath));
                            if (createSheetHtmlResult)
                                return new CLPStepExportResult_Success(null, exportExtraFile, string.Format(GetResourceText("RangeConvertSuccess"), CExportReportManager.GenerateDisplayFolder(workbookPath, false), CExportReportManager.GenerateDisplayFolder(filePath, false)));
                            else
                                return new CLPStepExportResult_NoData(String.Format(GetResourceText("ConvertFailed")));
                        }
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message);
                    }
                }
                // Null bounds export the whole selected sheet through the range PDF exporter.
                if (line.paramState.data.convertType == EPdfType.Worksheet)
                {
                    // convert sheet to pdf
                    string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                    string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                    if (!File.Exists(absWorkbookPath))
                        return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(workbookPath, false)));

                    try
                    {
                        if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                        {
                            string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];

                            bool createSheetHtmlResult = ExcelUtils.ExportRangeToPdf(workbookPath, sheetName, firstColNullable: null, firstRowNullable: null, lastColNullable: null, lastRowNullable: null, relDestFilePath: FolderManager.GetRelativePath(absoluteFilePath));
                            if (createSheetHtmlResult)
                                return new CLPStepExportResult_Success(null, exportExtraFile, string.Format(GetResourceText("SheetConversionSuccess"), CExportReportManager.GenerateDisplayFolder(workbookPath, false), CExportReportManager.GenerateDisplayFolder(filePath, false)));
                            else
                                return new CLPStepExportResult_NoData(String.Format(GetResourceText("ConvertFailed")));
                        }
                    }
                    catch (Exception exc)
                    {
                        // fail
                        return new CLPStepExportResult_Failure(null, null, exc.Message);
                    }
                }

                // no conversion of excel done
                return new CLPStepExportResult_Failure(null, null, GetResourceText("ReadingParametersError"));
            }
        }

        /// <summary>
        /// Exports one sheet to CSV at the configured destination with the step's delimiter and
        /// escape type; unlike the convert and PDF steps there is no temp-file variant.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCsv(LPLineProcessCsv line, string userToRunAt)
        {
            using (new Impersonator())
            {
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.destinationPath + "/" + line.paramState.data.fileName, userToRunAt);
                string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);

                // export file to be passed to browser, then deleted
                List<SingleExportResult> exportExtraFile = new List<SingleExportResult>() { SingleExportResult_Success.CreateForAbsFile(absoluteFilePath) };

                // convert sheet to csv
                string workbookPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.data.workbookPath, userToRunAt);
                string absWorkbookPath = FolderManager.GetAbsolutePath(workbookPath);
                if (!File.Exists(absWorkbookPath))
                    return new CLPStepExportResult_NoData(string.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(workbookPath, false)));

                try
                {
                    // An out-of-range sheet index passes the try block and ends in the parameters
                    // error; a false result from the exporter is NoData.
                    if (line.paramState.data.selectedSheetIndex >= 0 && line.paramState.data.selectedSheetIndex < line.paramState.data.sheetArray.Length)
                    {
                        string sheetName = line.paramState.data.sheetArray[line.paramState.data.selectedSheetIndex];
                        string colDelimiter = line.paramState.data.colDelimiter;
                        var csvEscapeType = line.paramState.data.csvEscapeType;

                        bool outputResult = ExcelUtils.ExportSheetToCsv(workbookPath, sheetName, FolderManager.GetRelativePath(absoluteFilePath), colDelimiter, csvEscapeType);
                        if (outputResult)
                            return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("SheetConversionSuccess"), CExportReportManager.GenerateDisplayFolder(workbookPath, false), CExportReportManager.GenerateDisplayFolder(filePath, false)));
                        else
                            return new CLPStepExportResult_NoData(String.Format(GetResourceText("ConvertFailed")));
                    }
                }
                catch (Exception exc)
                {
                    // fail
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }


                // no conversion of excel done
                return new CLPStepExportResult_Failure(null, null, GetResourceText("ReadingParametersError"));
            }
        }

        // execute custom function
        private CLPStepExportResult ExportLineProcessCustom(LPLineProcessCustom line, string userToRunAt)
        {
            // A non-null SystemProcId marks a built-in process handled here; a null id, or one
            // matching none of the six, runs the user-defined process found by IDProcess.
            int? systemProcId = line.SystemProcId;

            // check whether custom function is a system function
            if (systemProcId != null)
            {
                if (systemProcId == (int)ELPLineProcessType.OpenTextFile)
                {
                    return ExportLineProcessCustomOpenTextFile(line, userToRunAt);
                }
                if (systemProcId == (int)ELPLineProcessType.RenameFile)
                {
                    return ExportLineProcessCustomRenameFile(line, userToRunAt);
                }
                if (systemProcId == (int)ELPLineProcessType.ZipFile)
                {
                    return ExportLineProcessCustomZip(line, userToRunAt);
                }
                if (systemProcId == (int)ELPLineProcessType.XslTransform)
                {
                    return ExportLineProcessCustomXsl(line, userToRunAt);
                }
                if (systemProcId == (int)ELPLineProcessType.OpenHtmlFile)
                {
                    return ExportLineProcessCustomOpenHtmlFile(line, userToRunAt);
                }
                if (systemProcId == (int)ELPLineProcessType.SapImport)
                {
                    return ExportLineProcessCustomSapImport(line, userToRunAt);
                }
            }

            return ExportLineProcessCustomUser(line);
        }

        /// <summary>
        /// paramList[0] holds the text file path; only the existence check runs under
        /// impersonation, the URL and script are built outside it, in the same form as the Excel
        /// open step.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomOpenTextFile(LPLineProcessCustom line, string userToRunAt)
        {
            string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[0].data.value, userToRunAt);
            string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
            using (new eXPorter2Configuration.Impersonator())
            {
                if (!File.Exists(absoluteFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));
            }

            try
            {
                string path = string.Format("download.aspx?preview=1&path={0}&sid={1}",
                    Common.EscapeValueForJavascript(Utils.UrlEncode(filePath)),
                    Utils.random.Next());

                string jsMessage = string.Format(@"window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=330,top=200,left=150,resizable=yes,status=no');", path);

                return new CLPStepExportResult_Success(null, null, String.Format(GetResourceText("TextFileOpenSucccess"), CExportReportManager.GenerateDisplayFolder(filePath, false)), jsMessage);
            }
            catch (Exception exc)
            {
                // fail
                return new CLPStepExportResult_Failure(null, null, exc.Message);
            }
        }

        /// <summary>
        /// Renames a file in place by prefixing the same invariant timestamp as the copy step, so
        /// data.csv becomes the timestamp prefix followed by data.csv, and returns the renamed file
        /// as an extra result.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomRenameFile(LPLineProcessCustom line, string userToRunAt)
        {

            using (new eXPorter2Configuration.Impersonator())
            {
                try
                {
                    string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[0].data.value, userToRunAt);
                    string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);

                    if (!File.Exists(absoluteFilePath))
                        return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));

                    // The directory comes from the absolute path and a backslash joins it to the
                    // new name, so the file stays in its folder.
                    string dest = Path.GetDirectoryName(absoluteFilePath) + "\\" + DateTime.Now.ToString("yyyyMMdd-hhmmsstt-", DateTimeFormatInfo.InvariantInfo) + Path.GetFileName(absoluteFilePath);
                    File.Move(absoluteFilePath, dest);

                    SingleExportResult_Success renamedFile = SingleExportResult_Success.CreateForAbsFile(dest);
                    List<SingleExportResult> exportExtraFile = new List<SingleExportResult>();
                    exportExtraFile.Add(renamedFile);

                    return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("RenameSuccess"), CExportReportManager.GenerateDisplayFolder(filePath, false), Path.GetFileName(dest)));
                }
                catch (Exception exp)
                {
                    return new CLPStepExportResult_Failure(null, null, exp.Message);

                }
            }
        }

        /// <summary>
        /// Zips a single file next to itself with its extension replaced by .zip, for example
        /// out/data.csv gives out/data.zip; an existing zip of that name is deleted first.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomZip(LPLineProcessCustom line, string userToRunAt)
        {
            using (new eXPorter2Configuration.Impersonator())
            {
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[0].data.value, userToRunAt);
                string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
                if (!File.Exists(absoluteFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));

                string dest = Path.GetDirectoryName(absoluteFilePath) + "\\" + Path.GetFileNameWithoutExtension(absoluteFilePath) + ".zip";
                if (File.Exists(dest))
                    File.Delete(dest);
                try
                {
                    ZipManagerIonic.PackFile(absoluteFilePath, dest);
                    var zippedFile = SingleExportResult_Success.CreateForAbsFile(dest);
                    List<SingleExportResult> exportExtraFile = new List<SingleExportResult>();
                    exportExtraFile.Add(zippedFile);
                    return new CLPStepExportResult_Success(null, exportExtraFile, String.Format("File '{0}' zipped successfully to '{1}'", CExportReportManager.GenerateDisplayFolder(filePath, false), Path.GetFileName(dest)));
                }
                catch (Exception exp)
                {
                    return new CLPStepExportResult_Failure(null, null, exp.Message);
                }
            }
        }

        /// <summary>
        /// Transforms an XML file (paramList[0]) with an XSL file (paramList[1]) into an .html file
        /// beside the XML with the same base name, replacing any existing one.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomXsl(LPLineProcessCustom line, string userToRunAt)
        {
            using (new Impersonator())
            {
                string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[0].data.value, userToRunAt);
                string xslPath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[1].data.value, userToRunAt);
                string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
                string absoluteXslPath = FolderManager.GetAbsolutePath(xslPath);
                if (!File.Exists(absoluteFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));
                if (!File.Exists(absoluteXslPath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(xslPath, false)));

                string dest = Path.GetDirectoryName(absoluteFilePath) + "\\" + Path.GetFileNameWithoutExtension(absoluteFilePath) + ".html";
                if (File.Exists(dest))
                    File.Delete(dest);
                try
                {
                    // A new XslCompiledTransform is loaded on every run, so changes to the
                    // stylesheet file take effect on the next step.
                    System.Xml.Xsl.XslCompiledTransform trans = new System.Xml.Xsl.XslCompiledTransform();
                    trans.Load(absoluteXslPath);
                    trans.Transform(absoluteFilePath, dest);

                    SingleExportResult_Success htmlFile = SingleExportResult_Success.CreateForAbsFile(dest);
                    List<SingleExportResult> exportExtraFile = new List<SingleExportResult>();
                    exportExtraFile.Add(htmlFile);

                    return new CLPStepExportResult_Success(null, exportExtraFile, String.Format(GetResourceText("XSLFileTransformSuccess"), CExportReportManager.GenerateDisplayFolder(filePath, false), Path.GetFileName(dest)));
                }
                catch (Exception exc)
                {
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }

        /// <summary>
        /// Same as the text file step but for an HTML file, with a fixed English success message.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomOpenHtmlFile(LPLineProcessCustom line, string userToRunAt)
        {
            string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[0].data.value, userToRunAt);
            string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
            using (new eXPorter2Configuration.Impersonator())
            {
                if (!File.Exists(absoluteFilePath))
                    return new CLPStepExportResult_NoData(String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));
            }

            try
            {
                string path = string.Format("download.aspx?preview=1&path={0}&sid={1}",
                    Common.EscapeValueForJavascript(Utils.UrlEncode(filePath)),
                    Utils.random.Next());

                string jsMessage = string.Format(@"window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=330,top=200,left=150,resizable=yes,status=no');", path);

                return new CLPStepExportResult_Success(null, null, String.Format("Html file '{0}' opened successfully", CExportReportManager.GenerateDisplayFolder(filePath, false)), jsMessage);
            }
            catch (Exception exc)
            {
                // fail
                return new CLPStepExportResult_Failure(null, null, exc.Message);
            }
        }

        /// <summary>
        /// Runs an external import program on a data file and writes a log beside it; a missing
        /// data file or program is reported as Failure rather than NoData, unlike the other steps.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomSapImport(LPLineProcessCustom line, string userToRunAt)
        {
            using (new Impersonator())
            {
                try
                {
                    string filePath = FolderUtils.GetRelFilePathAtAnotherUser(line.paramState.paramList[0].data.value, userToRunAt);
                    string absoluteFilePath = FolderManager.GetAbsolutePath(filePath);
                    if (!File.Exists(absoluteFilePath))
                        return new CLPStepExportResult_Failure(null, null, String.Format(GetResourceText("NoFileFound"), CExportReportManager.GenerateDisplayFolder(filePath, false)));

                    // paramList[1] is used as given, without mapping into the run-as user's area.
                    string dtwPath = line.paramState.paramList[1].data.value;
                    if (!File.Exists(dtwPath))
                        return new CLPStepExportResult_Failure(null, null, String.Format(GetResourceText("NoFileFound"), dtwPath));

                    // Exceptions inside the run are caught by the inner catch so the log is still
                    // written; exception then decides between Success and Failure.
                    StringBuilder log = new StringBuilder();
                    string exception = null;
                    try
                    {
                        // The data file's absolute path is quoted so spaces in it stay inside one
                        // argument.
                        string sParams = string.Format("-s \"{0}\"", absoluteFilePath);

                        log.AppendLine(string.Format("calling: {0} {1}", dtwPath, sParams));

                        // paramList[2] is the timeout in minutes; an unparsable value falls back
                        // to the parameter's default, and if that is not a number int.Parse throws
                        // into the inner catch. For example 5 minutes gives 300000 ms.
                        int? timeoutMinutes = Utils.ParseInt(line.paramState.paramList[2].data.value);
                        if (!timeoutMinutes.HasValue)
                            timeoutMinutes = int.Parse(line.paramState.paramList[2].data.defaultValue);
                        TimeSpan timeout = new TimeSpan(0, timeoutMinutes.Value, 0);

                        System.Diagnostics.ProcessStartInfo procStartInfo = new System.Diagnostics.ProcessStartInfo(dtwPath, sParams);
                        procStartInfo.CreateNoWindow = true;
                        procStartInfo.UseShellExecute = false;
                        procStartInfo.RedirectStandardError = true;
                        procStartInfo.RedirectStandardOutput = true;

                        System.Diagnostics.Process proc = System.Diagnostics.Process.Start(procStartInfo);
                        // Both redirected streams are read asynchronously before waiting, so a
                        // program that fills one pipe cannot stall while this thread waits for it
                        // to exit.
                        var outputTask = proc.StandardOutput.ReadToEndAsync();
                        var errorTask = proc.StandardError.ReadToEndAsync();
                        proc.WaitForExit((int)timeout.TotalMilliseconds);

                        // A program still running after the timeout is killed, and the thrown
                        // timeout message becomes the step's failure text.
                        if (!proc.HasExited)
                        {
                            log.AppendLine("timeout : killing DTW.EXE");
                            proc.Kill();
                            throw new Exception("SAP import process timed out and therefore was terminated.");
                        }

                        var output = outputTask.Result;
                        var error = errorTask.Result;
                        // The exit code is only logged; success depends solely on whether an
                        // exception was caught.
                        int result = proc.ExitCode;

                        log.AppendLine("output>>" + (String.IsNullOrEmpty(output) ? "(none)" : output));
                        log.AppendLine("error>>" + (String.IsNullOrEmpty(error) ? "(none)" : error));
                        log.AppendFormat("ExitCode: " + result.ToString(), "ExecuteCommand");
                        log.AppendLine();
                        proc.Close();
                    }
                    catch (Exception ex)
                    {
                        exception = ex.Message;
                        log.AppendLine(ex.Message);
                    }
                    log.AppendLine("done");

                    // The log always goes to SapImportLog.txt in the data file's folder, replacing
                    // the previous log.
                    string logPath = Path.GetDirectoryName(absoluteFilePath) + "\\SapImportLog.txt";
                    if (File.Exists(logPath))
                        File.Delete(logPath);
                    File.WriteAllText(logPath, log.ToString());

                    if (exception == null)
                    {
                        var message = String.Format("SAP import process successfully executed using file: {0}", filePath);
                        return new CLPStepExportResult_Success(null, null, message);
                    }
                    else
                    {
                        return new CLPStepExportResult_Failure(null, null, exception);
                    }
                }
                catch (Exception exc)
                {
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
        }


        /// <summary>
        /// Finds the user-defined process by IDProcess with a DataTable filter and runs the first
        /// match as a DLL or an executable with the line's parameter values; no match is NoData.
        /// </summary>
        private CLPStepExportResult ExportLineProcessCustomUser(LPLineProcessCustom line)
        {
            ProcessDataTable processes = CManagerProcesses.GetProcesses();
            // The filter is the IDProcessColumn name, an equals sign and the numeric id, for
            // example that column name followed by =12.
            ProcessRow[] processRows = (ProcessRow[])processes.Select(String.Format("{0}={1}", processes.IDProcessColumn.ColumnName, line.IDProcess));

            if (processRows.Length > 0)
            {
                ProcessRow processRow = processRows[0];

                // get params values from line
                ProcessParamDataTable procParams = CManagerProcesses.GetLPProcessParams(line.IDProcess);
                RunCustomUserProcess runner = new RunCustomUserProcess();
                try
                {
                    // IsDLL chooses between RunDll and RunExe; both receive the process row, its
                    // parameter definitions and the line's parameter values, and any exception
                    // they throw becomes a Failure.
                    if (processRow.IsDLL)
                        return runner.RunDll(processRow, procParams, line.paramState.paramList);
                    else
                        return runner.RunExe(processRow, procParams, line.paramState.paramList);
                }
                catch (Exception exc)
                {
                    return new CLPStepExportResult_Failure(null, null, exc.Message);
                }
            }
            else
            {
                return new CLPStepExportResult_NoData(GetResourceText("ProcesInformationNotFound"));
            }
        }
    }
}
