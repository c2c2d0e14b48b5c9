/*
 * Streams a progress page to the browser while an export runs inside the same request. The page
 * first sends HTML with a small script object that animates dots, shows a percentage and appends
 * error lines. It then flushes and starts the export chosen by the export type and index in the
 * request. During the export, each progress callback and each error is written as its own script
 * block and flushed at once, and a final script sends the browser to the result page. Buffering is
 * switched off so that every write reaches the client while the export is still working.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using eXPorter2Logic.exportImport;
using eXPorter2Common;

using eXPorter2Utils;
using eXPorter2Common.exportImport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public partial class ExportWorking : eXPorter2Page<ExportWorkingParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // With no parsed parameters there is no export to run, so the user is sent to the main
            // panel's address instead.
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }
            // The whole export runs during the first GET. A postback would only re-render the page
            // and would not start another export.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }
        /// <summary>
        /// Builds the address that starts an export. For index 3 it gives
        /// "ExportWorking.aspx?index=3&amp;exportType=" followed by the enum's integer value, which
        /// the parameter class reads back.
        /// </summary>
        public static string GetRedirectAddress(int index, EImportType exportType)
        {
            return string.Format("{0}?index={1}&exportType={2}", "ExportWorking.aspx", index, (int)exportType);
        }

        #region methods
        /// <summary>
        /// Writes the page shell, flushes it, and then calls ActualWork on the same thread. All
        /// later output is script blocks added after the closing html tag, which the browser runs
        /// as they arrive.
        /// </summary>
        private void MyDataBind()
        {
            // Both flags are cleared so that each Response.Write and Flush goes out to the client
            // immediately and is not held until the request ends.
            Response.Buffer = false;
            Response.BufferOutput = false;

            StringBuilder html = new StringBuilder();

            html.AppendLine("<html>");
            html.AppendLine("<head>");

            html.AppendLine("<script type=\"text/javascript\">");

            html.AppendLine("EXP_ExportManager = function() {");
            html.AppendLine("}");
            html.AppendLine("EXP_ExportManager.prototype =");
            html.AppendLine("{");
            // Each tick appends "&nbsp;." (7 characters as innerHTML). At lengths 0, 7, 14 and 21
            // the next tick clears the text once it is over 20, so at most three dots show before
            // it starts again.
            html.AppendLine("Progress: function()");
            html.AppendLine("{");
            html.AppendLine("\tvar spanDots = document.getElementById('exp_spanDots');");
            html.AppendLine("    if(spanDots==null) return;");
            html.AppendLine("\tif(spanDots.innerHTML.length > 20)");
            html.AppendLine("\t\tspanDots.innerHTML = '';");
            html.AppendLine("\telse");
            html.AppendLine("\t\tspanDots.innerHTML += '&nbsp;.';");
            html.AppendLine("},");

            // Appends a line to the steps box and scrolls it to the bottom so the newest line
            // stays visible.
            html.AppendLine("AddLine: function(text)");
            html.AppendLine("{");
            html.AppendLine("\tvar divSteps = document.getElementById('exp_divSteps');");
            html.AppendLine("    if(divSteps==null) return;");
            html.AppendLine("\tdivSteps.innerHTML += (text + '<br />');");
            html.AppendLine("\tdivSteps.scrollTop = divSteps.scrollHeight;");
            html.AppendLine("},");

            html.AppendLine("UpdatePercent: function(percent)");
            html.AppendLine("{");
            html.AppendLine("\tvar spanPercent = document.getElementById('exp_spanPercent');");
            html.AppendLine("    if(spanPercent==null) return;");
            // A null percent clears the label. Any other value is shown in brackets, for example
            // 45 becomes "[45%]".
            html.AppendLine("\tspanPercent.innerHTML = (percent != null) ? ('[' + percent + '%]') : '';");
            html.AppendLine("},");

            html.AppendLine("OnError: function()");
            html.AppendLine("{");
            html.AppendLine("\tvar processingDiv = document.getElementById('exp_processingDiv');");
            html.AppendLine("    if(processingDiv==null) return;");
            html.AppendLine("\tprocessingDiv.style['display'] = 'none';");
            html.AppendLine("\tvar divSteps = document.getElementById('exp_divSteps');");
            html.AppendLine("    if(divSteps==null) return;");
            html.AppendLine("\tdivSteps.style['display'] = 'none';");
            html.AppendLine("}");
            html.AppendLine("}");
            html.AppendLine("var exp_exportManager = new EXP_ExportManager();");

            html.AppendLine("function EXP_OnError()");
            html.AppendLine("{");
            html.AppendLine("\texp_exportManager.OnError();");
            html.AppendLine("}");

            html.AppendLine("document.title = '" + Common.GetAppFullName() + " :: Exporting';");


            // Drives the dot animation once every 1000 ms, independently of the server, so the
            // page keeps moving between progress callbacks.
            html.AppendLine("setInterval('exp_exportManager.Progress()', 1000);");// !!IMPORTANT

            html.AppendLine("</script>");

            html.AppendLine("</head>");
            html.AppendLine("<body>");

            html.AppendLine("<div id='exp_processingDiv' style='left: 400px; position: absolute; color: blue; font-weight:bold; font-size:13px; font-family:Verdana; top: 343px'>");
                html.AppendLine("<span id='exp_spanWorking'>Exporting</span>");
                html.AppendLine(" <span id='exp_spanPercent'>[0%]</span> . . .<span id='exp_spanDots'></span>");
            html.AppendLine("</div>");
            html.AppendLine("<div id='exp_divSteps' style='left: 400px; position: absolute; color: DimGrey; font-weight: normal; font-size:11px; font-family:Verdana; top: 365px; overflow:auto; width:600px; height:250px;'>");
            html.AppendLine("</div>");

            html.AppendLine("</body>");
            html.AppendLine("</html>");

            Response.Write(html.ToString());

            // Sets the label to 0% through the same script path that later progress updates use.
            Response.Write("<script type=\"text/javascript\">exp_exportManager.UpdatePercent(0);</script>\r\n");

            // Pushes the shell to the browser before the long export begins. Without this the user
            // would see nothing until the first callback.
            Flush();

            this.ActualWork();
        }

        /// <summary>
        /// Writes 100 random integers inside a hidden div before calling Response.Flush, so the
        /// padding is sent but never displayed.
        /// </summary>
        private void Flush()
        {
            // For some reason several Write calls are essential to Flush() properly.
            Response.Write("<div style='display:none;'>");
            for (int i = 0; i < 100; i++)
                Response.Write(Utils.random.Next().ToString());
            Response.Write("</div>");

            Response.Flush();
        }

        private void ActualWork()
        {
            try
            {
                // The delegate routes each progress report from the export managers to
                // OnItemExported, which streams it to the browser.
                eXPorter2Logic.exportImport.ExportProgress.OnItemExportedDel onItemExported = new eXPorter2Logic.exportImport.ExportProgress.OnItemExportedDel(OnItemExported);
                eXPorter2Logic.exportImport.ExportProgress exproggr = new eXPorter2Logic.exportImport.ExportProgress(onItemExported);
                MyError myError;
                string address;

                // Each branch follows the same steps: load the settings stored in session under
                // Parameters.index, run the matching export manager, and take the result page
                // address for that type. Any other type throws, and the catch below reports it.
                if (Parameters.exportType == EImportType.Dict)
                {
                    DictExportSettings exportSettings = ExportDict.GetExportOptionsFromSession(Parameters.index);
                    myError = DictExportManager.ExportDictionaries(exportSettings, exproggr);
                    address = ExportDictResult.GetRedirectAddressForJS(Parameters.index);
                }
                else if (Parameters.exportType == EImportType.EP)
                {
                    EPExportSettings exportSettings = ExportEP.GetExportOptionsFromSession(Parameters.index);
                    myError = EPExportManager.ExportEPs(exportSettings, exproggr);
                    address = ExportEPResult.GetRedirectAddressForJS(Parameters.index);
                }
                else if (Parameters.exportType == EImportType.LP)
                {
                    LPExportSettings exportSettings = ExportLP.GetExportOptionsFromSession(Parameters.index);
                    myError = LPExportManager.ExportLPs(exportSettings, exproggr);
                    address = ExportLPResult.GetRedirectAddressForJS(Parameters.index);
                }
                else if (Parameters.exportType == EImportType.Dash)
                {
                    DashExportSettings exportSettings = ExportDash.GetExportOptionsFromSession(Parameters.index);
                    myError = DashExportManager.ExportDashboards(exportSettings, exproggr);
                    address = ExportDashResult.GetRedirectAddressForJS(Parameters.index);
                }
                else
                {
                    throw new Exception("Unknown Export type");
                }

                // A null error means the export succeeded. The address is escaped for a JavaScript
                // string, and the browser is redirected by script because headers have already
                // been sent.
                if (myError == null)//success
                {
                    string js = string.Format("<script type=\"text/javascript\">window.location = '{0}';</script>\r\n",
                        Common.EscapeValueForJavascript(address));
                    Response.Write(js);
                    Flush();
                }
                else
                {
                    OnError(myError.Print());
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including the unknown-type case, are shown in the steps box with
                // their message and stack trace.
                this.OnError(ex.Message + " : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Called by ExportProgress for each item. The percent is an int, so it goes into the
        /// script without escaping. Each call adds a script block plus the flush padding to the
        /// response.
        /// </summary>
        private void OnItemExported(int percent)
        {
            Response.Write(string.Format("<script type=\"text/javascript\">exp_exportManager.UpdatePercent({0});</script>\r\n", percent));
            this.Flush();
        }
        private void OnError(string text)
        {
            // The text is escaped because it is placed inside single quotes in the generated
            // AddLine call.
            Response.Write(string.Format("<script type=\"text/javascript\">exp_exportManager.AddLine('{0}');</script>\r\n", Common.EscapeValueForJavascript(text)));
            Flush();
        }
        #endregion
    }
}
