/*
 * Runs an export on a background worker and shows its outcome to the user. On first load it finds
 * out which of three host pages it sits on and starts the matching kind of run. Designer exports
 * use a WorkerThreadInfo built from generated SQL. User-process and scorecard runs use an
 * LPWorkerThreadInfo built from a one-line LPLineSet. The worker is kept in session, and a client
 * timer posts back through a hidden trigger button every 500 ms. Each poll either schedules the
 * next one, binds the results to the repeater, shows a fatal error or shows the cancelled panel.
 * Cancel and Close dispose the workers and clear their session slots, and Close then redirects to
 * the host's previous page.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Logic;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using eXPorter2Worker;
using eXPorter2Worker.reportExport;
using eXPorter2Logic.sql;
using System.Linq;
using System.Web;
using System.Data;
using System.IO;
using System.Net.Mail;
using eXPorter2WebApplication.scorecards;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.report;
using Flan;
using eXPorter2Logic.lpExport;
using eXPorter2Logic.lp;
using eXPorter2Configuration;

namespace eXPorter2WebApplication.controls
{
    public partial class EPExportResultsCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registers the embedded script resource on every request, postbacks included, because
            // the refresh and abort snippets built below call exp_epExportManager on the client.
            Page.ClientScript.RegisterClientScriptResource(typeof(EPExportResultsCtrl), "eXPorter2WebApplication.controls.EPExportResultsCtrl.js");

            // Resource texts are reloaded on each request before any handler runs, because
            // MyDataBind reads the error texts and the file manager link text is only set here.
            LoadResourceTexts();

            // Raises the async postback timeout to 3600 seconds (one hour) so the partial
            // postbacks fired by the trigger buttons are not cut off by the script manager's
            // default limit.
            ScriptManager.GetCurrent(Page).AsyncPostBackTimeout = 3600;


            // Setup and the export start happen only on the first request; every later request is
            // a trigger postback that polls, cancels or closes.
            if (!IsPostBack)
            {
                HistoryManager.EraseItem(HistoryManager.HistoryOfEp);
                // Disposes any worker left in session by an earlier visit so that the new page
                // never polls or shows the results of a previous export.
                Clear();

                // The host page type decides where the file manager links point; the same
                // three-way test is repeated in BeginExport and GoBack, so a new host page must be
                // added to all three.
                if (Page is ExportResults)
                {
                    var parms = (Page as ExportResults).Parameters;
                    HyperLinkImageFileManager.NavigateUrl = FileManagement.GetRedirectAddress(parms);
                    HyperLinkFileManager.NavigateUrl = FileManagement.GetRedirectAddress(parms);
                }
                else if (Page is ExportResultsUserProcess)
                {
                    var parms = (Page as ExportResultsUserProcess).Parameters;
                    // Builds the details-page address from the same query parameters GoBack uses,
                    // so the file manager can link back to the page this export was started from.
                    var pagePreviousUrl = EPDetails.GetRedirectAddress(parms.idReport, parms.suppressHeaders.Value, parms.copy.HasValue && parms.copy.Value);
                    HyperLinkImageFileManager.NavigateUrl = FileManagementUserProcess.GetRedirectAddress(pagePreviousUrl);
                    HyperLinkFileManager.NavigateUrl = FileManagementUserProcess.GetRedirectAddress(pagePreviousUrl);
                }
                else if (Page is ExportResultsSc)
                {
                    var parms = (Page as ExportResultsSc).Parameters;
                    var pagePreviousUrl = eXPorter2WebApplication.scorecards.InitKPI.GetRedirectAddress(parms.initEPBasedKpiParams.kpiId);
                    // The scorecard host shows no file manager links and no title.
                    HyperLinkImageFileManager.Visible = false;
                    HyperLinkFileManager.Visible = false;
                    lblTitle.Visible = false;
                }

                // Starts the worker or shows a setup error; the export outcome itself only appears
                // later, in one of the refresh trigger handlers.
                BeginExport();

                Page.SetFocus(ButtonClose);
            }
        }

        /// <summary>
        /// Server controls declared in the markup; ASP.NET assigns them by ID when the control is
        /// built, so renaming one here requires the same change in the .ascx.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblTitle;
        protected System.Web.UI.WebControls.Panel PanelWait;
        protected eXPorter2WebApplication.controls.WaitPanelCtrl WaitPanelCtrl1;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        /// <summary>
        /// Hidden buttons used as postback targets: the client timer posts back through the refresh
        /// trigger that matches the host kind, and the abort link posts back through CancelTrigger.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputButton RefreshTrigger;
        protected System.Web.UI.HtmlControls.HtmlInputButton RefreshTriggerUserProcess;
        protected System.Web.UI.HtmlControls.HtmlInputButton RefreshTriggerSc;
        protected System.Web.UI.HtmlControls.HtmlInputButton CancelTrigger;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected System.Web.UI.WebControls.Panel PanelExportEP;
        protected System.Web.UI.WebControls.Label LabelExportResult;
        protected System.Web.UI.WebControls.Label LabelFilesCreatedAtPredefinedLocations;
        protected System.Web.UI.WebControls.Label LabelSqlServer;
        protected System.Web.UI.WebControls.Label LabelCanDownload;
        protected System.Web.UI.WebControls.Repeater RepeaterResults;
        protected System.Web.UI.WebControls.Label LabelStats;
        protected System.Web.UI.WebControls.Button ButtonClose;
        protected System.Web.UI.WebControls.Label LabelFileUploadNote;
        protected System.Web.UI.HtmlControls.HtmlTable TableFileManager;
        protected System.Web.UI.WebControls.HyperLink HyperLinkImageFileManager;
        protected System.Web.UI.WebControls.Image ImageFileManager;
        protected System.Web.UI.WebControls.HyperLink HyperLinkFileManager;
        protected System.Web.UI.WebControls.Panel PanelCancelled;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Button ButtonClose2;
        protected System.Web.UI.WebControls.Panel PanelFatalError;
        protected System.Web.UI.WebControls.Label LabelFatalError;
        protected System.Web.UI.WebControls.Button ButtonClose3;

        /// <summary>
        /// Selects which result panel ShowPanel makes visible; None hides all three result panels
        /// and leaves the wait panel showing.
        /// </summary>
        private enum EPanel
        {
            Cancelled,
            Exported,
            FatalError,
            None
        }

        /// <summary>
        /// Shows at most one result panel. For any value other than None it also registers a
        /// startup script that hides the wait panel in the browser, because this code never hides
        /// PanelWait on the server. Registering through ScriptManager lets that script run after an
        /// async postback as well as after a full load.
        /// </summary>
        private void ShowPanel(EPanel panel)
        {
            PanelCancelled.Visible = panel == EPanel.Cancelled;
            PanelExportEP.Visible = panel == EPanel.Exported;
            PanelFatalError.Visible = panel == EPanel.FatalError;

            if (panel != EPanel.None)
            {
                // Uses the rendered ClientID, which is the id the element carries in the browser,
                // rather than the server ID.
                string js = string.Format("document.getElementById('{0}').style.display = 'none';\r\n", PanelWait.ClientID);

                ScriptManager.RegisterStartupScript(RefreshTrigger, typeof(string), "EXP_closeWait", js, true);
            }

        }

        /// <summary>
        /// Localized error texts. Because the fields are static they are shared by every instance
        /// of the control; LoadResourceTexts overwrites them on each request before MyDataBind
        /// reads them.
        /// </summary>
        private static string errNoColumns = string.Empty;
        private static string errUnjoinedTables = string.Empty;
        private static string errSqlGenError = string.Empty;

        private void LoadResourceTexts()
        {
            // The as-cast yields null when a resource entry is missing, in which case the label
            // later shows empty text.
            errNoColumns = (GetLocalResourceObject("NoColumnsError") as string);
            errUnjoinedTables = (GetLocalResourceObject("UnjoinedTablesError") as string);
            errSqlGenError = (GetLocalResourceObject("SqlGenError") as string);
            HyperLinkFileManager.Text = (GetLocalResourceObject("FileManager") as string);
        }


        #region BeginExport

        

        /// <summary>
        /// Dispatches to the start routine for the host page. Any exception thrown while building
        /// the query or starting the worker is caught here. The user then sees an alert, and the
        /// Exported panel shows the exception message as the result text. All download and
        /// file-manager hints are hidden because nothing was produced.
        /// </summary>
        private void BeginExport()
        {
            try
            {
                if (Page is ExportResults)
                {
                    MyDataBind();
                }
                else if (Page is ExportResultsUserProcess)
                {
                    MyDataBindUserProcess();
                }
                else if (Page is ExportResultsSc)
                {
                    MyDataBindSc();
                }
                else
                {
                    // A host outside the three known pages lands in the catch below, so the user
                    // sees this message in the alert and the result label.
                    throw new Exception("Unknown page with EPExportResultsCtrl on it.");
                }
            }
            catch (Exception ex)
            {
                ShowPanel(EPanel.Exported);
                string error = new MyError(ex).Print();
                WebUtils.Alert(error, "error", this);
                LabelFilesCreatedAtPredefinedLocations.Visible = false;
                LabelSqlServer.Visible = false;
                LabelCanDownload.Visible = false;
                LabelFileUploadNote.Visible = false;
                TableFileManager.Visible = false;
                LabelExportResult.Text = ex.Message;
            }
        }

        #endregion

        #region Treads

        /// <summary>
        /// Designer-export worker stored in session, because each poll is a separate request. It is
        /// set to null whenever a run ends, is cancelled or is replaced, and a null value makes the
        /// poll handler do nothing.
        /// </summary>
        WorkerThreadInfo workerThreadInfo
        {
            get
            {
                return Session[SKeys.EPExportResults_WorkerThreadInfo] as WorkerThreadInfo;
            }
            set
            {
                Session[SKeys.EPExportResults_WorkerThreadInfo] = value;
            }
        }

        /// <summary>
        /// Session slot for LP-based runs, shared by both the user-process host and the scorecard
        /// host.
        /// </summary>
        LPWorkerThreadInfo lpWorkerThreadInfo
        {
            get
            {
                return Session[SKeys.EPExportResults_LPWorkerThreadInfo] as LPWorkerThreadInfo;
            }
            set
            {
                Session[SKeys.EPExportResults_LPWorkerThreadInfo] = value;
            }
        }

        /// <summary>
        /// Poll handler for designer exports. A worker that is not busy has finished, either with a
        /// fatal error or with a result set. A worker that is busy but whose thread is no longer
        /// alive is treated as cancelled. Otherwise the next poll is scheduled with the worker's
        /// current status text. Only that last branch schedules a poll, so reaching either of the
        /// other two branches ends the polling loop.
        /// </summary>
        protected void RefreshTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // With no worker in session, for example after a cancel, nothing is rendered and
                // no poll is scheduled, so polling stops.
                if (workerThreadInfo != null)
                {
                    // IsBusy is checked before IsAlive, so a thread that has ended after finishing
                    // normally reports results rather than cancellation.
                    if (!workerThreadInfo.IsBusy())
                    {
                        // Finished ok or with error
                        
                        var fatalError = workerThreadInfo.GetFatalError();
                        // A fatal error takes precedence; in that case the result set is never
                        // read.
                        if (fatalError != null)
                        {
                            ShowPanel(EPanel.FatalError);
                            LabelFatalError.Text = fatalError.Print();
                        }
                        else
                        {
                            var result = workerThreadInfo.GetResultSet();

                            ShowPanel(EPanel.Exported);

                            // The result pairs the row counters with the per-output result list;
                            // both are handed to the shared binding routine.
                            CRowExportedCountSet rowExportedCount = result.result;
                            List<SingleExportResult> results = result.results;

                            MyDataBind(results, rowExportedCount);
                        }
                        // Clearing the session slot means a late or duplicate poll finds nothing
                        // and cannot bind the same results a second time.
                        workerThreadInfo = null;
                    }
                    else if (!workerThreadInfo.IsAlive())
                    {
                        // Aborted
                        
                        ShowPanel(EPanel.Cancelled);
                        // Aborted runs are disposed before the slot is cleared, so the session no
                        // longer refers to the ended thread.
                        if (workerThreadInfo != null)
                        {
                            workerThreadInfo.Dispose();
                            workerThreadInfo = null;
                        }
                    }
                    else
                    {
                        // In progress.

                        JSRefresh(workerThreadInfo.GetStatus());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while polling is reported as an alert keyed errorRefresh, which
                // keeps an exception from breaking the async postback.
                WebUtils.Alert(MyError.Print(ex), "errorRefresh", RefreshTrigger);
            }
        }

        /// <summary>
        /// Poll handler for user-process runs, using the same three-state logic on the shared LP
        /// slot. The while-running branch schedules the next poll without any status text. A
        /// finished run shows only the first step's results and stats.
        /// </summary>
        protected void RefreshTriggerUserProcess_Click(object sender, EventArgs args)
        {
            if (lpWorkerThreadInfo != null)
            {
                try
                {
                    if (!lpWorkerThreadInfo.IsBusy())
                    {
                        // Finished ok or with error
                        
                        var fatalError = lpWorkerThreadInfo.GetFatalError();
                        if (fatalError != null)
                        {
                            ShowPanel(EPanel.FatalError);
                            LabelFatalError.Text = fatalError.Print();
                        }
                        else
                        {
                            var result = lpWorkerThreadInfo.GetResultSet();

                            ShowPanel(EPanel.Exported);
                            List<CLPStepExportResult> lpExportResults = result.lpExportResults;
                            // With a null or empty step list the Exported panel is still shown,
                            // but the repeater and labels are not rebound.
                            if (lpExportResults != null && lpExportResults.Count > 0)
                            {
                                // Only the first step is bound; the line set built in
                                // MyDataBindUserProcess contains a single EP line, so with that
                                // input this covers the whole run.
                                MyDataBind(lpExportResults[0].results, lpExportResults[0].stats);
                            }
                        }
                        // Clearing the slot ends polling for this run; any later trigger postback
                        // falls through the null check above.
                        lpWorkerThreadInfo = null;
                    }
                    else if (!lpWorkerThreadInfo.IsAlive())
                    {
                        // Aborted
                        
                        ShowPanel(EPanel.Cancelled);
                        // Disposes the ended worker before dropping it from session.
                        if (lpWorkerThreadInfo != null)
                        {
                            lpWorkerThreadInfo.Dispose();
                            lpWorkerThreadInfo = null;
                        }
                    }
                    else
                    {
                        // In progress.

                        JSRefreshUserProcess();
                    }
                }
                catch (Exception ex)
                {
                    WebUtils.Alert(MyError.Print(ex), "errorRefresh", RefreshTrigger);
                }
            }
        }

        /// <summary>
        /// Poll handler for scorecard runs. It works like the user-process handler, except that a
        /// KPI initialisation that succeeded leaves this page for the KPI completion page instead
        /// of listing results.
        /// </summary>
        protected void RefreshTriggerSc_Click(object sender, EventArgs args)
        {
            if (lpWorkerThreadInfo != null)
            {
                try
                {
                    if (!lpWorkerThreadInfo.IsBusy())
                    {
                        // Finished ok or with error
                        
                        var fatalError = lpWorkerThreadInfo.GetFatalError();
                        if (fatalError != null)
                        {
                            ShowPanel(EPanel.FatalError);
                            LabelFatalError.Text = fatalError.Print();
                        }
                        else
                        {
                            var result = lpWorkerThreadInfo.GetResultSet();

                            ShowPanel(EPanel.Exported);

                            List<CLPStepExportResult> lpExportResults = result.lpExportResults;
                            if (lpExportResults != null && lpExportResults.Count > 0)
                            {
                                List<SingleExportResult> results = lpExportResults[0].results;

                                // The redirect happens only when the first step has exactly one
                                // result and that result is a KPI success. Example: a list holding
                                // one SingleExportResult_Kpi_Success calls GoNextSc. A list
                                // holding a single failure, or two results of any kind, is shown
                                // in the repeater as usual.
                                if (results.Count == 1 && results[0] is SingleExportResult_Kpi_Success)
                                {
                                    SingleExportResult_Kpi_Success resultKpiSuccess = results[0] as SingleExportResult_Kpi_Success;

                                    // Passes the KPI export info carried by the success result to
                                    // the completion page's address builder.
                                    GoNextSc(resultKpiSuccess.kpiInitExportEPInfo);
                                }
                                else
                                {

                                    MyDataBind(results, lpExportResults[0].stats);
                                }
                            }
                        }
                        // The session slot is cleared after any non-redirecting finish, so no
                        // further poll rebinds.
                        lpWorkerThreadInfo = null;
                    }
                    else if (!lpWorkerThreadInfo.IsAlive())
                    {
                        // Aborted
                        
                        ShowPanel(EPanel.Cancelled);
                        // Disposes the ended worker before dropping it from session.
                        if (lpWorkerThreadInfo != null)
                        {
                            lpWorkerThreadInfo.Dispose();
                            lpWorkerThreadInfo = null;
                        }
                    }
                    else
                    {
                        // In progress.

                        JSRefreshSc();
                    }
                }
                catch (Exception ex)
                {
                    WebUtils.Alert(MyError.Print(ex), "errorRefresh", RefreshTrigger);
                }
            }
        }

        /// <summary>
        /// Schedules the next poll: 500 ms later the client calls exp_epExportManager.Refresh with
        /// the trigger's UniqueID, which serves as the postback target, and the status text. The
        /// status is first JavaScript-escaped, and then each remaining double quote becomes \" so
        /// that it cannot close the double-quoted string given to setTimeout. A null status becomes
        /// empty text.
        /// </summary>
        private void JSRefresh(string status)
        {
            const string jsCommands = 
            "setTimeout(\"exp_epExportManager.Refresh('{0}', '{1}');\", 500);\r\n";

            string js = string.Format(jsCommands, RefreshTrigger.UniqueID, 
                (Common.EscapeValueForJavascript(status) ?? "").Replace("\"", "\\\""));

            // All three refresh variants register their script with the same type and key,
            // EXP_postback.
            ScriptManager.RegisterStartupScript(RefreshTrigger, typeof(string), "EXP_postback", js, true);
        }

        /// <summary>
        /// Schedules the next poll through RefreshTriggerUserProcess; the LP worker's status is not
        /// read here, so the status argument is always empty.
        /// </summary>
        private void JSRefreshUserProcess()
        {
            string status = "";

            const string jsCommands =
            "setTimeout(\"exp_epExportManager.Refresh('{0}', '{1}');\", 500);\r\n";

            string js = string.Format(jsCommands, RefreshTriggerUserProcess.UniqueID,
                (Common.EscapeValueForJavascript(status) ?? "").Replace("\"", "\\\""));

            ScriptManager.RegisterStartupScript(RefreshTriggerUserProcess, typeof(string), "EXP_postback", js, true);
        }

        /// <summary>
        /// Schedules the next poll through RefreshTriggerSc, again with an empty status argument.
        /// </summary>
        private void JSRefreshSc()
        {
            string status = "";

            const string jsCommands =
            "setTimeout(\"exp_epExportManager.Refresh('{0}', '{1}');\", 500);\r\n";

            string js = string.Format(jsCommands, RefreshTriggerSc.UniqueID,
                (Common.EscapeValueForJavascript(status) ?? "").Replace("\"", "\\\""));

            ScriptManager.RegisterStartupScript(RefreshTriggerSc, typeof(string), "EXP_postback", js, true);
        }

        /// <summary>
        /// Abort requested from the wait panel. It shows the Cancelled panel at once and
        /// force-disposes whichever workers are in session. It then clears both slots, so any poll
        /// already scheduled finds null, does nothing and leaves the Cancelled panel in place.
        /// </summary>
        protected void CancelTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // Cancel process.
                ShowPanel(EPanel.Cancelled);

                if (workerThreadInfo != null)
                {
                    workerThreadInfo.ForceDispose();
                    workerThreadInfo = null;
                }

                if (lpWorkerThreadInfo != null)
                {
                    lpWorkerThreadInfo.ForceDispose();
                    lpWorkerThreadInfo = null;
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        #endregion




        #region Drilldown

        /// <summary>
        /// Starts a designer export. It looks up the dictionary named by the designer and takes the
        /// saved export options, then builds the report XML. With no XML it shows the builder's
        /// failure reason. Otherwise it prepares the short query, an optional drilldown query, the
        /// credentials, a row cap and the subtotals. It then puts a new worker in session, shows
        /// the wait panel and schedules the first poll. An unknown dictionary or a null short query
        /// returns without changing any panel or starting a worker.
        /// </summary>
        private void MyDataBind()
        {
            ds1.DictionaryRow dictionaryRow = CManagerDicts.GetDictionary(DesignerParamsManager.dictName);
            if (dictionaryRow != null)
            {
                EPExportOptions options = SaveEPCtrl.ExportOptions;

                FileCopyFileNameBuilder.GenCopyFileNames(options);

                {

                    // A single substitution config is used both for building the XML and for
                    // generating both SQL texts.
                    SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForExecution();
                    bool usableInDrilldown = options.usableInDrilldown;
                    ReportXmlResult reportXmlResult = DesignerManager.BuildReportXml(sqlSubstConf, options, usableInDrilldown);
                    if (reportXmlResult.reportXml != null)
                    {
                        ReportSql reportSqlShort;
                        ReportSql reportSqlLong = null;

                        bool shortIsResultSet = true;
                        List<string> columnDescriptions = null;

                        string epUserQueryText = UserQuery.GetEPUserQuery();
                        // A user query text, when present, replaces the system-built query. The
                        // short query is then built from that formula, and the drilldown query and
                        // column descriptions stay null. shortIsResultSet is passed to the worker
                        // as false.
                        if (epUserQueryText != null)
                        {
                            // 1 ządanie dla użytkownika analityka
                            CFormula epUserQuery = CFormula.MakeFromText(epUserQueryText, DesignerParamsManager.reportOwner);
                            reportSqlShort = ReportSql.Create(epUserQuery, DesignerManager.Distinct, dictionaryRow.DictName);

                            shortIsResultSet = false;
                        }
                        else
                        {
                            // 2 zapytania tworzone przez system (dodawane w raportach SQL)
                            reportSqlShort = ReportSql.Create(reportXmlResult.reportXml.xmlDoc, DesignerManager.Distinct, dictionaryRow.DictName);
                            // The drilldown (long) query exists only when the XML builder produced
                            // a separate drilldown document.
                            if (reportXmlResult.reportXmlForDrilldown != null)
                            {
                                reportSqlLong = ReportSql.Create(reportXmlResult.reportXmlForDrilldown.xmlDoc, DesignerManager.Distinct, dictionaryRow.DictName);
                            }
                            // Column descriptions are taken only on the system-built path; on the
                            // user-query path the worker receives null.
                            columnDescriptions = reportXmlResult.reportXmlBuilderResult.reportXmlBuilder.GetColumnDescriptions();
                        }


                        if (reportSqlShort != null)
                        {
                            // Null database columns give a null user name or password; the stored
                            // password is decrypted only when it is present.
                            string userName = dictionaryRow.IsUsernameNull() ? null : dictionaryRow.Username;
                            string password = dictionaryRow.IsPasswordNull() ? null : CryptUtil.Decrypt(dictionaryRow.Password);


                            // The row cap applies only when Excel is the sole output among the six
                            // option kinds checked and its numOfRecords is positive. The inner if,
                            // which has no braces, is the whole body of the outer one. Example:
                            // Excel with numOfRecords = 500 and every other option null gives
                            // maxRows = 500. The same Excel options with csvOptions also set leave
                            // maxRows null, so no cap applies.
                            int? maxRows = null;
                            if (options.excelOptions != null && options.excelOptions.numOfRecords > 0)
                                if (options.accessOptions == null
                                    && options.csvOptions == null
                                    && options.htmlOptions == null
                                    && options.sqlServerOptions == null
                                    && options.textOptions == null
                                    && options.xmlOptions == null)
                                // EP ma tylko opcje Excel-owe.
                                {
                                    maxRows = options.excelOptions.numOfRecords;
                                }

                            // Any earlier designer worker in this session is disposed before a new
                            // one replaces it.
                            if (workerThreadInfo != null)
                            {
                                workerThreadInfo.Dispose();
                                workerThreadInfo = null;
                            }

                            // The short query and the subtotal lookups share this shrinker, while
                            // the long query gets a fresh instance built from the same
                            // configuration.
                            SqlShrinker sqlShrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                            string sqlQueryShort = reportSqlShort.GetSqlQuery(sqlSubstConf, maxRows, sqlShrinker);

                            List<SubtotalInfo> subtotalsData = null;
                            // Subtotal data is fetched only for Excel output. When usedInLP is set
                            // it is looked up by the EP and dictionary names stored in the Excel
                            // options; otherwise the ActualGetSubtotalsData_UsedInEP variant is
                            // used.
                            if (options.excelOptions != null)
                            {
                                if (options.excelOptions.usedInLP)
                                {
                                    subtotalsData = LPExportManager.ActualGetSubtotalsData_UsedInLP(options.excelOptions.epName, options.excelOptions.dictName, sqlShrinker);
                                }
                                else
                                {
                                    subtotalsData = LPExportManager.ActualGetSubtotalsData_UsedInEP(sqlShrinker);
                                }
                            }

                            string sqlQueryLong = null;
                            if (reportSqlLong != null)
                            {
                                sqlShrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                                sqlQueryLong = reportSqlLong.GetSqlQuery(sqlSubstConf, maxRows, sqlShrinker);
                            }


                            GroupIDReportColumnList groupIDReportColumnList = reportXmlResult.groupIDReportColumnList;
                            // Packs everything the worker needs: the data source name, the
                            // credentials, both SQL texts, the options, the current user, the
                            // export configuration with subtotals, the designer's report id and
                            // the column group list.
                            WorkerThreadParams workerThreadParams = new WorkerThreadParams(
                                dictionaryRow.DSN, userName, password,
                                sqlQueryShort, sqlQueryLong,
                                null,
                                columnDescriptions, options,
                                shortIsResultSet,
                                Current.user.UserName,
                                new EPExportConf(Current.anyDB, subtotalsData),
                                false,
                                DesignerManager.IDReport,
                                groupIDReportColumnList
                                );

                            // Storing the new worker in session is what lets the following poll
                            // requests find it.
                            workerThreadInfo = new WorkerThreadInfo(workerThreadParams);


                            // Hides the result panels and gives the wait panel an abort link that
                            // posts back through CancelTrigger.
                            ShowPanel(EPanel.None);
                            string abortEventTarget = string.Format("javascript: exp_epExportManager.AbortExecution('{0}')", CancelTrigger.UniqueID);
                            WaitPanelCtrl1.MyDataBind(abortEventTarget);
                            // The first poll fires after 500 ms and shows Initializing. as the
                            // initial status.
                            JSRefresh("Initializing.");

                            return;
                        }
                    }
                    else
                    {
                        // Reached when no report XML was built. The builder's result picks the
                        // message: noColumns and unjoinedTables have their own texts, and any
                        // other result shows the generic SQL generation error. The download hints
                        // are then hidden in the same way as in BeginExport's catch.
                        switch (reportXmlResult.reportXmlBuilderResult.result)
                        {
                            case ReportXmlBuilderResult.EResult.noColumns:
                                LabelExportResult.Text = errNoColumns;
                                break;

                            case ReportXmlBuilderResult.EResult.unjoinedTables:
                                LabelExportResult.Text = errUnjoinedTables;
                                break;

                            default:
                                LabelExportResult.Text = errSqlGenError;
                                break;
                        }
                        ShowPanel(EPanel.Exported);
                        LabelFilesCreatedAtPredefinedLocations.Visible = false;
                        LabelSqlServer.Visible = false;
                        LabelCanDownload.Visible = false;
                        LabelFileUploadNote.Visible = false;
                        TableFileManager.Visible = false;
                    }
                }
            }
        }

        /// <summary>
        /// Finds an EP row by report id among the EPs listed for the current user, using a
        /// DataTable filter such as IDColumn=42. It returns the first match, or null when the
        /// user's list contains no such id, so callers treat an EP the user cannot see as missing.
        /// </summary>
        private eXPorter2DataSets.dsViewReport.ViewEPListRow GetEP(int idReport)
        {
            dsViewReport.ViewEPListDataTable epList = CManagerReport.GetEPList_byUser(Current.user.UserName);

            dsViewReport.ViewEPListRow[] epRows = (dsViewReport.ViewEPListRow[])epList.Select(string.Format("{0}={1}", epList.IDReportColumn.ColumnName, idReport));
            if (epRows.Length > 0)
            {
                dsViewReport.ViewEPListRow epRow = epRows[0];
                return epRow;
            }

            return null;
        }

        #endregion

        #region Drilldown UserProcess

        /// <summary>
        /// Starts a user-process run. It wraps the EP named by the query's report id in a one-line
        /// LP structure, uses the run variables held by LPManager, replaces any earlier LP worker
        /// and shows the wait panel with an abort link. It then schedules the first poll. If GetEP
        /// finds no row, nothing starts and no panel changes.
        /// </summary>
        private void MyDataBindUserProcess()
        {
            List<LPVariableSet> lpVariableSetList = LPManager.lpVariableSetList_Run;

            // Utworzenie nowej EP-ki (zależnej od przekazanej) - sztuczna struktura LP.
            ExportResultsUserProcessParams parms = (Page as ExportResultsUserProcess).Parameters;
            int idReport = parms.idReport;
            bool suppressHeaders = parms.suppressHeaders.Value;
            bool copy = parms.copy.HasValue && parms.copy.Value;

            var row = GetEP(idReport);
            if (row != null)
            {

                LPLineSet lpLineSet = new LPLineSet();
                // The line carries the suppressHeaders flag and the copy flag from the query
                // parameters; copy counts as false when it is absent.
                lpLineSet.Add(new LPLineEP(row.DictName, row.EPName, idReport, suppressHeaders, copy));

                if (lpWorkerThreadInfo != null)
                {
                    lpWorkerThreadInfo.Dispose();
                    lpWorkerThreadInfo = null;
                }

                LPWorkerThreadParams lpWorkerThreadParams = new LPWorkerThreadParams(lpLineSet, lpVariableSetList, string.Empty, true, null);
                lpWorkerThreadInfo = new LPWorkerThreadInfo(lpWorkerThreadParams);

                ShowPanel(EPanel.None);
                string abortEventTarget = string.Format("javascript: exp_epExportManager.AbortExecution('{0}')", CancelTrigger.UniqueID);
                WaitPanelCtrl1.MyDataBind(abortEventTarget);

                JSRefreshUserProcess();
            }
        }

        #endregion

        #region Drilldown Sc

        /// <summary>
        /// Starts a scorecard run, like MyDataBindUserProcess but with null for both line flags. A
        /// KpiInitExportEPInfo also travels with the worker params; RefreshTriggerSc_Click reads a
        /// KpiInitExportEPInfo from a KPI success result when it redirects.
        /// </summary>
        private void MyDataBindSc()
        {
            List<LPVariableSet> lpVariableSetList = LPManager.lpVariableSetList_Run;

            // Utworzenie nowej EP-ki (zależnej od przekazanej) - sztuczna struktura LP.
            ExportResultsScParams parms = (Page as ExportResultsSc).Parameters;
            int idReport = parms.initEPBasedKpiParams.idReport;

            var row = GetEP(idReport);
            if (row != null)
            {

                LPLineSet lpLineSet = new LPLineSet();
                lpLineSet.Add(new LPLineEP(row.DictName, row.EPName, idReport, null, null));

                if (lpWorkerThreadInfo != null)
                {
                    lpWorkerThreadInfo.Dispose();
                    lpWorkerThreadInfo = null;
                }

                // Bundles the EP and dictionary names, the report id and the KPI id, aggregation
                // frequency and column ids from the scorecard parameters.
                KpiInitExportEPInfo kpiInitExportEPInfo = new KpiInitExportEPInfo(row.EPName, row.DictName, idReport, parms.initEPBasedKpiParams.kpiId, parms.initEPBasedKpiParams.aggrFreq, parms.initEPBasedKpiParams.epColumnId, parms.initEPBasedKpiParams.epDateColumnId);

                LPWorkerThreadParams lpWorkerThreadParams = new LPWorkerThreadParams(lpLineSet, lpVariableSetList, string.Empty, true, null, kpiInitExportEPInfo);
                lpWorkerThreadInfo = new LPWorkerThreadInfo(lpWorkerThreadParams);

                ShowPanel(EPanel.None);
                string abortEventTarget = string.Format("javascript: exp_epExportManager.AbortExecution('{0}')", CancelTrigger.UniqueID);
                WaitPanelCtrl1.MyDataBind(abortEventTarget);

                JSRefreshSc();
            }
        }

        #endregion



        /// <summary>
        /// Renders finished results. The EP and dictionary names default to the designer's current
        /// values. For user-process and scorecard hosts they are replaced by the row looked up by
        /// report id, and the defaults are kept if that lookup fails. It then classifies the
        /// results, sets the headline and hints, binds the repeater and writes the stats.
        /// </summary>
        private void MyDataBind(List<SingleExportResult> results, CRowExportedCountSet stats)
        {            
            string epName = DesignerParamsManager.reportName;
            string dictName = DesignerParamsManager.dictName;

            var p = this.Page as ExportResultsUserProcess;
            if (p != null)
            {
                var parms = this.Page as ExportResultsUserProcess;
                int idReport = parms.Parameters.idReport;
                var row = GetEP(idReport);
                if (row != null)
                {
                    epName = row.EPName;
                    dictName = row.DictName;
                }
            }
            else
            {
                var q = this.Page as ExportResultsSc;
                if (q != null)
                {
                    var parms = this.Page as ExportResultsSc;
                    int idReport = parms.Parameters.initEPBasedKpiParams.idReport;
                    var row = GetEP(idReport);
                    if (row != null)
                    {
                        epName = row.EPName;
                        dictName = row.DictName;
                    }
                }
            }
            

            // Shown again here because the user-process and scorecard callers reach this method
            // after their own ShowPanel call, and BeginExport may not have shown any panel.
            ShowPanel(EPanel.Exported);

            bool someFilesCreated = false;
            bool success = true;
            bool someEmbeddedCreated = false;
            // Downloadable results are checked first and count as created files. Any other failure
            // clears success, and every remaining result counts as output shown through
            // LabelSqlServer. Example: a download plus a failure gives someFilesCreated true and
            // success false. An empty list keeps success true and shows no hints.
            foreach (var result in results)
            {                
                if (result.IsSthToDownload)
                {
                    someFilesCreated = true;
                }
                else if (result is SingleExportResult_Failure)
                {
                    success = false;
                }
                else
                {
                    someEmbeddedCreated = true;
                }                
            }

            string msgFormat = string.Empty;
            // The chosen format takes {0} as the EP display text and {1} as the dictionary name; a
            // missing resource leaves an empty format, so the label ends up empty.
            object resource = success ? GetLocalResourceObject("ExecutedSuccessfullyMsg") : GetLocalResourceObject("ExecutionErrorMsg");
            if (resource != null)
            {
                msgFormat = resource.ToString();
            }

            string unsavedEp = string.Empty;
            resource = GetLocalResourceObject("UnsavedEp");
            if (resource != null)
            {
                unsavedEp = resource.ToString();
            }

            // A null EP name means the EP is unsaved and shows the UnsavedEp text; otherwise a
            // name such as Sales is shown as EP 'Sales'.
            string epDisplayName = epName != null ? string.Format("EP '{0}'", epName) : unsavedEp;
            LabelExportResult.Text = string.Format(msgFormat, epDisplayName, dictName);

            // The predefined-location hint appears only for a saved EP that produced files.
            LabelFilesCreatedAtPredefinedLocations.Visible = epName != null ? someFilesCreated : false;
            LabelSqlServer.Visible = someEmbeddedCreated;
            LabelCanDownload.Visible = someFilesCreated;
            LabelFileUploadNote.Visible = someFilesCreated;
            TableFileManager.Visible = someFilesCreated;

            // Each result becomes one repeater row; its rendering is done in
            // RepeaterResults_ItemCreated.
            RepeaterResults.DataSource = results;
            RepeaterResults.DataBind();

            // Stats are written only for a successful run that has counters; otherwise LabelStats
            // keeps its existing text. Both counters are joined with an HTML break, either one
            // alone is shown by itself, and none gives the No data exported. text. The label
            // renders the br tags as markup.
            if (stats != null && success)
            {   
                string stat1 = null;
                if (stats.rowExportedCount != null)
                {
                    stat1 = string.Format("EP stats: <br />{0}", PrintStat(stats.rowExportedCount));
                }

                string stat2 = null;
                if (stats.rowExportedCountForDrilldown != null)
                {
                    stat2 = string.Format("Drilldown stats: <br />{0}", PrintStat(stats.rowExportedCountForDrilldown));
                }

                string stat;
                if (stat1 != null && stat2 != null)
                {
                    stat = string.Format("{0}<br />{1}", stat1, stat2);
                }
                else if (stat1 != null)
                {
                    stat = stat1;
                }
                else if (stat2 != null)
                {
                    stat = stat2;
                }
                else
                {
                    stat = "No data exported.";
                }
                LabelStats.Text = stat;

            }
        }

        /// <summary>
        /// Formats one counter with the LabelStatsText resource. {0} is the row count, {1} to {3}
        /// are the hours, minutes and seconds parts of the process time, and {4} to {6} are the
        /// same parts of the data time. A missing resource yields an empty string.
        /// </summary>
        private string PrintStat(CRowExportedCount rowExportedCount)
        {

            string statMessage = string.Empty;
            object r = GetLocalResourceObject("LabelStatsText");
            if (r != null)
            {
                statMessage = r.ToString();
            }

            string s = string.Format(statMessage,
                rowExportedCount.count,
                rowExportedCount.processTime.Hours, rowExportedCount.processTime.Minutes, rowExportedCount.processTime.Seconds,
                rowExportedCount.dataTime.Hours, rowExportedCount.dataTime.Minutes, rowExportedCount.dataTime.Seconds
                );

            return s;
        }


        #region derived from ExportResultsUserProcessCtrl

        /// <summary>
        /// Prefixes the path with the global DestinationFolder text and a colon. Example: the text
        /// Folder and the path reports gives Folder: 'reports'. A missing resource leaves just :
        /// 'reports'.
        /// </summary>
        public static string GetSuccessDisplayFolder(string displayPath)
        {
            string resourceMessage = HttpContext.GetGlobalResourceObject("WebResources", "DestinationFolder") as string;
            if (resourceMessage == null)
            {
                resourceMessage = string.Empty;
            }
            resourceMessage += ": '{0}'";
            string s = string.Format(resourceMessage, displayPath);
            return s;
        }


        /// <summary>
        /// Maps an extension to an icon path, ignoring case, so .XLSX and .xlsx give the same icon.
        /// Null gives the error icon, and anything unlisted gives the unknown icon. The sqlserver
        /// entry carries no dot and is matched as written. For .html the icon depends on whether
        /// the requesting browser is detected as IE.
        /// </summary>
        public static string GetIconSrc(string imgExtension)
        {
            if (imgExtension == null)
            {
                return "~/images/icon_error.gif";
            }
            switch (imgExtension.ToLower())
            {
                case ".accdb":
                case ".mdb":
                    return "~/images/icon_mdb.gif";
                case ".xlsx":
                    return "~/images/icon_xlsx.gif";
                case ".xlsm":
                    return "~/images/icon_xlsm.gif";
                case "sqlserver":
                    return "~/images/icon_sqlserver.gif";
                case ".zip":
                    return "~/images/icon_zip.gif";
                case ".xml":
                    return "~/images/icon_xml.gif";
                case ".html":
                    if (HttpContext.Current.Request.Browser.IsBrowser("IE"))
                    {
                        return "~/images/icon_ie.gif";
                    }
                    else
                    {
                        return "~/images/icon_ff.gif";
                    }
                case ".txt":
                    return "~/images/icon_txt.gif";
                case ".csv":
                    return "~/images/icon_csv.gif";
                case ".emf":
                    return "~/images/icon_emf.gif";
                case ".png":
                    return "~/images/icon_png.gif";
                case ".pdf":
                    return "~/images/icon_pdf.gif";
                default:
                    return "~/images/icon_unknown.gif";
            }
        }

        /// <summary>
        /// Fills each item or alternating row, skipping header and footer. A success with a link
        /// gets both hyperlinks, an icon and its folder. A success without a link shows the
        /// no-download icon and its message. A failure shows its error type and message. When rows
        /// are recreated from view state DataItem is null, so neither cast matches and the template
        /// is left unchanged.
        /// </summary>
        protected void RepeaterResults_ItemCreated(Object sender, RepeaterItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                HyperLink HyperLinkImg = (HyperLink)e.Item.FindControl("HyperLinkImg");
                HyperLink HyperLinkText = (HyperLink)e.Item.FindControl("HyperLinkText");

                Image ImageSuccess = (Image)e.Item.FindControl("ImageSuccess");
                Image ImageNoDownload = (Image)e.Item.FindControl("ImageNoDownload");

                Label LabelFolder = (Label)e.Item.FindControl("LabelFolder");
                Label LabelNoDownload = (Label)e.Item.FindControl("LabelNoDownload");

                var r1 = e.Item.DataItem as SingleExportResult_Success;
                if (r1 != null)
                {
                    ExportWriter.GetDownloadAddressDelegate getDownloadAddressDelegate = Global.GetRedirectAddressForDownload;
                    // GetLink builds the address from the application directory and the download
                    // address delegate; a null link means there is nothing to download for this
                    // result.
                    string index_download = r1.GetLink(FolderManager.GetAppDirectory(), getDownloadAddressDelegate);
                    if (index_download != null)
                    {
                        HyperLinkImg.NavigateUrl = index_download;
                        HyperLinkText.NavigateUrl = index_download;

                        // Links whose extension appears in Constants.htmlExtensions open in a new
                        // window instead of replacing the results page.
                        if (Array.IndexOf(Constants.htmlExtensions, System.IO.Path.GetExtension(index_download).ToLower()) >= 0)
                        {
                            HyperLinkText.Target = "_blank";
                            HyperLinkImg.Target = "_blank";
                        }

                        HyperLinkText.Text = r1.DisplayName(FolderManager.GetAppDirectory());
                        ImageSuccess.ImageUrl = GetIconSrc(r1.ImgExtension);
                        LabelFolder.Text = GetSuccessDisplayFolder(r1.GetDisplayPath(FolderManager.GetAppDirectory()));
                        ImageNoDownload.Visible = false;
                        LabelNoDownload.Visible = false;
                    }
                    else
                    {
                        ImageNoDownload.ImageUrl = GetIconSrc(r1.ImgExtension);
                        LabelNoDownload.Text = r1.Message;
                        HyperLinkImg.Visible = false;
                        HyperLinkText.Visible = false;
                        ImageSuccess.Visible = false;
                        LabelFolder.Visible = false;
                    }
                    return;
                }

                var r2 = e.Item.DataItem as SingleExportResult_Failure;
                if (r2 != null)
                {
                    ImageNoDownload.ImageUrl = GetIconSrc(r2.ImgExtension);
                    LabelNoDownload.Text = string.Format("{0}: {1}", r2.ErrorType, r2.ErrorMessage);
                    HyperLinkImg.Visible = false;
                    HyperLinkText.Visible = false;
                    ImageSuccess.Visible = false;
                    LabelFolder.Visible = false;
                }

            }
        }

        #endregion

        /// <summary>
        /// Disposes the workers before leaving so that no run stays referenced in session after the
        /// redirect.
        /// </summary>
        protected void ButtonClose_Click(object sender, EventArgs e)
        {
            try
            {
                Clear();
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }

        

        /// <summary>
        /// Disposes and clears both session slots; it is called on first load and on Close.
        /// </summary>
        private void Clear()
        {
            if (workerThreadInfo != null)
            {
                workerThreadInfo.Dispose();
                workerThreadInfo = null;
            }

            if (lpWorkerThreadInfo != null)
            {
                lpWorkerThreadInfo.Dispose();
                lpWorkerThreadInfo = null;
            }
        }

        /// <summary>
        /// Removes the RuntimeVariables entries from the EP history, then redirects to the host's
        /// previous page. Each redirect passes true, which ends the request, so nothing after the
        /// redirect runs.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.EraseItemIfContains(HistoryManager.HistoryOfEp, "RuntimeVariables");
            if (Page is ExportResults)
            {
                Response.Redirect(EPDesigner.GetRedirectAddress((Page as ExportResults).Parameters), true);
            }
            else if (Page is ExportResultsUserProcess)
            {
                var parms = (Page as ExportResultsUserProcess).Parameters;
                Response.Redirect(EPDetails.GetRedirectAddress(parms.idReport, parms.suppressHeaders.Value, parms.copy.HasValue && parms.copy.Value), true);
            }
            else if (Page is ExportResultsSc)
            {
                var parms = (Page as ExportResultsSc).Parameters;
                Response.Redirect(eXPorter2WebApplication.scorecards.InitKPI.GetRedirectAddress(parms.initEPBasedKpiParams.kpiId), true);
            }
            else
            {
                throw new Exception("Unknown page with EPExportResultsCtrl on it.");
            }
        }

        /// <summary>
        /// Redirects to the KPI completion page, whose address is built from the KPI export info of
        /// the successful run.
        /// </summary>
        private void GoNextSc(KpiInitExportEPInfo kpiInitExportEPInfo)
        {
            Response.Redirect(eXPorter2WebApplication.scorecards.InitKPIDone.GetRedirectAddress(kpiInitExportEPInfo));
        }
    }
}
