/*
 * Runs a chosen import inside the page request and streams its progress to the browser. On the
 * first load it disables buffering and writes a hand-built HTML page with a small script object.
 * It then runs the import, flushing padded script chunks as each item is reported through
 * OnItemImported. ActualImport picks the import kind from Parameters, reads that kind's settings
 * from the session under Parameters.index, logs them, runs the import and returns the result page
 * to open. A final script navigates there.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSources;
using eXPorter2DataRepo;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

using eXPorter2Worker;

namespace eXPorter2WebApplication
{
    public partial class Importing : ImportPage<ImportParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(GetLocalResourceObject("PageTitle"));
            // Only a logged-in admin may run an import, and anyone else is sent to the login page.
            if(eXPorter2Logic.Current.user == null || !eXPorter2Logic.Current.user.IsAdmin)
            {
                Response.Redirect(Login.GetRedirectAddress());
                return;
            }
            // Parameters carries the import type and the session index, and without it there is
            // nothing to import.
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }
            // The whole import runs inside this first request, and postbacks never start it again.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// The type travels as its integer value, and index selects which session-stored settings
        /// the import reads.
        /// </summary>
        public static string GetRedirectAddress(int index, EImportType importType)
        {
            return string.Format("~/admin/Importing.aspx?index={0}&importType={1}", index, (int)importType);
        }
        /// <summary>
        /// Writes a complete progress page, then runs the import synchronously while streaming one
        /// script call per reported item. Finally it writes a script that moves the browser to the
        /// result page.
        /// </summary>
        private void MyDataBind()
        {
            string processingStr = string.Empty;
            object obj = GetLocalResourceObject("ImportingData");
            if (obj != null) processingStr = obj.ToString();

            // Buffering is turned off so each Flush reaches the browser while the import is still
            // running, instead of at the end of the request.
            Response.Buffer = false;
            Response.BufferOutput = false;

            // The script defines EXP_ImportManager with four methods. Each method first looks up
            // its element by id and silently returns when the element is missing.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html>");
            sb.AppendLine("<head>");
            sb.AppendLine("<script type=\"text/javascript\">");
            sb.AppendLine("EXP_ImportManager = function() {");
            sb.AppendLine("}");
            sb.AppendLine("EXP_ImportManager.prototype =");
            sb.AppendLine("{");

            sb.AppendLine("Progress: function()");//it's called every second
            sb.AppendLine("{");
            sb.AppendLine("\tvar spanDots = document.getElementById('exp_spanDots');");
            sb.AppendLine("    if(spanDots==null) return;");
            // The dots grow by one ' .' per tick and restart empty once the text passes 20
            // characters.
            sb.AppendLine("\tif(spanDots.innerHTML.length > 20)");
            sb.AppendLine("\t\tspanDots.innerHTML = '';");
            sb.AppendLine("\telse");
            sb.AppendLine("\t\tspanDots.innerHTML += '&nbsp;.';");
            sb.AppendLine("},");

            sb.AppendLine("AddLine: function(text)");
            sb.AppendLine("{");
            sb.AppendLine("\tvar divSteps = document.getElementById('exp_divSteps');");
            sb.AppendLine("    if(divSteps==null) return;");
            // Each line is appended with a line break, and the box is scrolled to the bottom so
            // the newest step stays visible.
            sb.AppendLine("\tdivSteps.innerHTML += (text + '<br />');");
            sb.AppendLine("\tdivSteps.scrollTop = divSteps.scrollHeight;");
            sb.AppendLine("},");

            sb.AppendLine("UpdatePercent: function(percent)");
            sb.AppendLine("{");
            sb.AppendLine("\tvar spanPercent = document.getElementById('exp_spanPercent');");
            sb.AppendLine("    if(spanPercent==null) return;");
            // A number shows as, for example, [50%]. null clears the span, which is what
            // OnItemImported sends when the item count is not positive.
            sb.AppendLine("\tspanPercent.innerHTML = (percent != null) ? ('[' + percent + '%]') : '';");
            sb.AppendLine("},");


            // Hides both the status line and the steps list.
            sb.AppendLine("OnError: function()");
            sb.AppendLine("{");
            sb.AppendLine("\tvar processingDiv = document.getElementById('exp_processingDiv');");
            sb.AppendLine("    if(processingDiv==null) return;");
            sb.AppendLine("\tprocessingDiv.style['display'] = 'none';");
            sb.AppendLine("\tvar divSteps = document.getElementById('exp_divSteps');");
            sb.AppendLine("    if(divSteps==null) return;");
            sb.AppendLine("\tdivSteps.style['display'] = 'none';");
            sb.AppendLine("}");

            sb.AppendLine("}");

            sb.AppendLine("var exp_importManager = new EXP_ImportManager();");

            // A global wrapper, so the error handler can be called by name without reaching into
            // exp_importManager.
            sb.AppendLine("function EXP_OnError()");
            sb.AppendLine("{");
            sb.AppendLine("\texp_importManager.OnError();");
            sb.AppendLine("}");

            sb.AppendLine("document.title = '" + eXPorter2Common.Common.GetAppFullName() + " :: Importing';");//put title here
            // Progress is passed as a string, so it is evaluated in global scope, where
            // exp_importManager lives.
            sb.AppendLine("setInterval('exp_importManager.Progress()', 1000);");
            sb.AppendLine("</script>");
            sb.AppendLine("</head>");
            sb.AppendLine("<body>");

            // The element ids here must match the ids the script methods look up.
            sb.AppendLine("<div id='exp_processingDiv' style='left: 400px; position: absolute; color: blue; font-weight:bold; font-size:13px; font-family:Verdana; top: 343px'>");
            sb.AppendLine(processingStr);
            sb.AppendLine(" <span id='exp_spanPercent'>[0%]</span> . . .<span id='exp_spanDots'></span>");
            sb.AppendLine("</div>");
            sb.AppendLine("<div id='exp_divSteps' style='left: 400px; position: absolute; color: DimGrey; font-weight: normal; font-size:11px; font-family:Verdana; top: 365px; overflow:auto; width:600px; height:250px;'>");
            sb.AppendLine("</div>");

            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            // The skeleton is sent first because every later script tag calls exp_importManager
            // and needs its elements to exist.
            Response.Write(sb.ToString());
            Flush();
            Thread.Sleep(100);
            // Starts the display at 0% before the first item is reported.
            Response.Write("<script type=\"text/javascript\">exp_importManager.UpdatePercent(0);</script>\r\n");
            Flush();

            // Blocks until the import finishes. Progress reaches the browser only through
            // OnItemImported during this call.
            string redirectAddr = ActualImport();
            HistoryManager.EraseItem(0);
            // The address is escaped for a single-quoted JavaScript string. The ForJavascript
            // helpers return paths without ~/ because the browser cannot resolve that server-side
            // prefix.
            Response.Write(string.Format("<script type=\"text/javascript\">window.location='{0}';</script>", Common.EscapeValueForJavascript(redirectAddr)));
        }
        /// <summary>
        /// Each call sends a thousand random numbers inside a hidden div, then Response.Flush
        /// pushes everything written so far to the client.
        /// </summary>
        private void Flush()//write additional data to the client (html output padding) - it refreshes the text
        {
            Response.Write("<div style='display:none;'>");//if we set a style or style attribute they won't be output because Response will be flushed last...
            for (int i = 0; i < 1000; ++i)//padding data
            {
                Response.Write(Utils.random.Next().ToString());
            }
            Response.Write("</div>");
            Response.Flush();
        }
        /// <summary>
        /// Dispatches on Parameters.importType, records the start of that import kind in the import
        /// log, and returns the address the browser should open afterwards.
        /// </summary>
        private string ActualImport()
        {
            LogImport logImport = new LogImport();
            if (Parameters.importType == EImportType.Users)
            {
                logImport.OnImportUsers();
                return Import_User();
            }
            else if (Parameters.importType == EImportType.Dictionary)
            {
                logImport.OnImportDicts();
                return Import_Dict();
            }
            else if (Parameters.importType == EImportType.ExcelProcess)
            {
                logImport.OnImportEPs();
                return Import_EP();
            }
            else if (Parameters.importType == EImportType.LogicProcess)
            {
                logImport.OnImportLPs();
                return Import_LP();
            }
            else //Dashboard
            {
                // Dashboard is also the fallback for any type not matched above.
                logImport.OnImportDashboards();
                return Import_Dash();
            }
        }
        /// <summary>
        /// Each import kind follows the same pattern. It reads its own settings, plus the optional
        /// user import and user map settings, from the session under the same index, logs them,
        /// wraps OnItemImported in an ImportProgress, runs the manager and maps its result to a
        /// result page. Without the kind's own settings it goes back to the main panel.
        /// </summary>
        private string Import_Dash()
        {
            // The general import settings supply only the temporary directory passed to the
            // dashboard import.
            ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);

            DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
            UserImportSettings userImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(Parameters.index);
            if (dashImportSettings != null)
            {
                LogImport logImport = new LogImport();
                // User import and user map settings are optional and are logged only when present.
                // The dashboard settings are always logged, with the map passed along.
                if (userImportSettings != null) userImportSettings.PrintToLog(logImport);
                if (userMapSettings != null) userMapSettings.PrintToLog(logImport);
                dashImportSettings.PrintToLog(logImport, userMapSettings);
                ImportProgress importProgress = new ImportProgress(OnItemImported, userImportSettings, dashImportSettings);
                DashImportManager.EImportDashboardsResult sts = DashImportManager.ImportDashboards(dashImportSettings, userImportSettings, userMapSettings, importSettings.tmpDir, importProgress, true, true);
                // Each failure names the stage that stopped the import and opens that stage's
                // result page with the same index and type. For example, variableImportFailed
                // opens the variable result page.
                switch(sts)
                {
                    case DashImportManager.EImportDashboardsResult.dictImportFailed: return ImportDictResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case DashImportManager.EImportDashboardsResult.variableImportFailed: return ImportVariableResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case DashImportManager.EImportDashboardsResult.viewImportFailed: return ImportSubReportResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case DashImportManager.EImportDashboardsResult.epImportFailed: return ImportEPResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case DashImportManager.EImportDashboardsResult.userProcessImportFailed: return ImportUserProcessResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    // The lpImportFailed result opens the logic process result page.
                    case DashImportManager.EImportDashboardsResult.lpImportFailed: return ImportLPResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    // Any other result, success included, opens the dashboard result page, which
                    // takes only the index.
                    default: return ImportDashResult.GetRedirectAddressForJavascript(Parameters.index);
                }
            }
            return MainPanel.GetRedirectAddressForJavascript();
        }
        private string Import_LP()
        {
            LPImportSettings lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
            UserImportSettings userImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(Parameters.index);
            if (lpImportSettings != null)
            {
                LogImport logImport = new LogImport();
                if (userImportSettings != null) userImportSettings.PrintToLog(logImport);
                if (userMapSettings != null) userMapSettings.PrintToLog(logImport);
                lpImportSettings.PrintToLog(logImport, userMapSettings);
                ImportProgress importProgress = new ImportProgress(OnItemImported, userImportSettings, lpImportSettings);
                // Unlike dashboards, logic processes are imported without a temporary directory.
                LPImportManager.EImportLPsResult sts = LPImportManager.ImportLPs(lpImportSettings, userImportSettings, userMapSettings, importProgress, true, true);
                switch(sts)
                {
                    case LPImportManager.EImportLPsResult.dictImportFailed: return ImportDictResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case LPImportManager.EImportLPsResult.variableImportFailed: return ImportVariableResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case LPImportManager.EImportLPsResult.viewImportFailed: return ImportSubReportResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case LPImportManager.EImportLPsResult.epImportFailed: return ImportEPResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case LPImportManager.EImportLPsResult.userProcessImportFailed: return ImportUserProcessResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    // There is no lpImportFailed case here, so success and any unlisted result
                    // open the logic-process result page.
                    default: return ImportLPResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                }
            }
            return MainPanel.GetRedirectAddressForJavascript();
        }
        private string Import_EP()
        {
            EPImportSettings epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index);
            UserImportSettings userImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(Parameters.index);
            if (epImportSettings != null)
            {
                LogImport logImport = new LogImport();
                if (userImportSettings != null) userImportSettings.PrintToLog(logImport);
                if (userMapSettings != null) userMapSettings.PrintToLog(logImport);
                epImportSettings.PrintToLog(logImport, userMapSettings);
                ImportProgress importProgress = new ImportProgress(OnItemImported, userImportSettings, epImportSettings);
                // Excel-process results distinguish only dictionary, variable and view failures,
                // and every other result opens the excel-process result page.
                EPImportManager.EImportEPsResult sts = EPImportManager.ImportEPs(epImportSettings, userImportSettings, userMapSettings, importProgress, true, true);
                switch(sts)
                {
                    case EPImportManager.EImportEPsResult.dictImportFailed: return ImportDictResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case EPImportManager.EImportEPsResult.variableImportFailed: return ImportVariableResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    case EPImportManager.EImportEPsResult.viewImportFailed: return ImportSubReportResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                    default: return ImportEPResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
                }
            }
            return MainPanel.GetRedirectAddressForJavascript();
        }
        private string Import_Dict()
        {
            DictImportSettings dictImportSettings = SessionSettingsManager<DictImportSettings>.GetFromSession(Parameters.index);
            UserImportSettings userImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(Parameters.index);
            if (dictImportSettings != null)
            {
                LogImport logImport = new LogImport();
                if (userImportSettings != null) userImportSettings.PrintToLog(logImport);
                if (userMapSettings != null) userMapSettings.PrintToLog(logImport);
                dictImportSettings.PrintToLog(logImport, userMapSettings);
                ImportProgress importProgress = new ImportProgress(OnItemImported, userImportSettings, dictImportSettings);
                // The general import settings decide whether a partial dictionary import is
                // allowed.
                ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
                DictImportManager.ImportDictionaries(dictImportSettings, userImportSettings, userMapSettings, importProgress, true, true, importSettings.allowPartialDictImport);
                // The dictionary result page opens whatever the import outcome.
                return ImportDictResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
            }
            return MainPanel.GetRedirectAddressForJavascript();
        }
        private string Import_User()
        {
            UserImportSettings userImportSettings = SessionSettingsManager<UserImportSettings>.GetFromSession(Parameters.index);
            if (userImportSettings != null)
            {
                LogImport logImport = new LogImport();
                userImportSettings.PrintToLog(logImport);
                ImportProgress importProgress = new ImportProgress(OnItemImported, userImportSettings);
                // User imports take no user map and report no failure stage, so the user result
                // page always follows.
                UserImportManager.ImportUsers(userImportSettings, importProgress);
                return ImportUserResult.GetRedirectAddressForJavascript(Parameters.index, Parameters.importType);
            }
            return MainPanel.GetRedirectAddressForJavascript();
        }
        /// <summary>
        /// Progress callback handed to ImportProgress. It writes one step line and an updated
        /// percentage as script tags, then flushes so the browser runs them at once. lineIndex is
        /// zero-based and is shown one-based.
        /// </summary>
        private void OnItemImported(int lineIndex, int lineCount, string text, bool success)
        {
            // Integer percent of items done: lineIndex 4 of lineCount 10 gives 5 * 100 / 10 = 50,
            // and index 0 of 3 gives 33. A count of zero or less yields null.
            int? percent = lineCount > 0 ? (int?)((lineIndex + 1) * 100 / lineCount) : null;

            // Failed items are wrapped in red markup, which renders because AddLine inserts the
            // text through innerHTML.
            if (!success) text = string.Format("<font color='red'>{0}</font>", text);

            // Escaping happens after wrapping, so the whole string, markup included, stays one
            // valid single-quoted literal.
            Response.Write(string.Format("<script type=\"text/javascript\">exp_importManager.AddLine('{0}. {1}');</script>\r\n", lineIndex + 1, Common.EscapeValueForJavascript(text)));
            // A null percent is written as the literal null, so UpdatePercent clears the display.
            Response.Write(string.Format("<script type=\"text/javascript\">exp_importManager.UpdatePercent({0});</script>\r\n", percent.HasValue ? percent.Value.ToString() : "null"));
            Flush();
        }
        /// <summary>
        /// Calls the static Clear of each of the five import controls.
        /// </summary>
        public static void Clear()
        {
            ImportDictCtrl.Clear();
            ImportEPCtrl.Clear();
            ImportLPCtrl.Clear();
            ImportDashCtrl.Clear();
            ImportUserCtrl.Clear();
        }
    }
}
