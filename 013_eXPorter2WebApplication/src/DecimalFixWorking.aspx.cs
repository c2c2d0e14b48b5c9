/*
 * Runs a decimal-fix job for a dictionary and streams its progress to the browser while the job
 * runs. On the first request the page writes a small HTML page holding a client-side manager
 * object and two status divs, then flushes it and starts the job. Each message from the job is
 * sent as its own script block calling AddLine, and a flush follows it, so each line appears as
 * the work goes on. When the job ends, whether by success, a returned error or an exception, the
 * page calls OnDone to clear the working indicator and adds a Done link back to the table
 * selection page. The job is fed by the start parameters and by the dictionary tables kept in
 * session.
 */
using System;
using System.Threading;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Utils;
using eXPorter2WebApplication.ExtDecimalFix;
using static eXPorter2DataSets.dsViewDict;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication.WebLogic;
using System.Diagnostics;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class DecimalFixWorking : eXPorter2Page<DecimalFixStartParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("Decimal fix");

            // Without start parameters there is nothing to run, so the user is sent to the main
            // panel address instead.
            if (base.Parameters == null)
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);

            // The job starts only on the first request; a postback to this page does not start it
            // again.
            if (!IsPostBack)
                MyDataBind();
        }

        public static string GetRedirectAddress(eXPorter2WebApplication.DecimalFixStartParams decimalFixStartParams)
        {
            // A new job needs no dictionary, so its URL carries only the data source fields. For
            // any other command the URL also names the dictionary, with cmd set to update, or to
            // based for every value that is not update.
            if (decimalFixStartParams.cmd == ECmd.@new)
                return Utils.BuildUrl("~/admin/DecimalFixWorking.aspx?dsnName={0}&dsnDriver={1}&driverName={2}",
                decimalFixStartParams.dsnName, decimalFixStartParams.dsnDriver, decimalFixStartParams.driverName);

            string cmd = (decimalFixStartParams.cmd == ECmd.update) ? "update" : "based";
            return Utils.BuildUrl("~/admin/DecimalFixWorking.aspx?cmd={0}&dictName={1}&dsnName={2}&dsnDriver={3}&driverName={4}",
                cmd, decimalFixStartParams.dictName, decimalFixStartParams.dsnName, decimalFixStartParams.dsnDriver, decimalFixStartParams.driverName);
        }

        private void MyDataBind()
        {
            // Buffering is turned off so that each Response.Flush sends the text written so far
            // while the job is still running.
            Response.Buffer = false;
            Response.BufferOutput = false;

            StringBuilder sB = new StringBuilder();
            sB.AppendLine("<html>");

              sB.AppendLine("<head>");
                sB.AppendLine("<script type=\"text/javascript\">");

                            // The manager object holds the only client-side state. The done field
                            // stops the dot animation. Each other method updates a status element
                            // found by id and does nothing if that element is missing.
                            sB.AppendLine("EXP_DecimalFixManager = function() {");
                            sB.AppendLine("}");

                            sB.AppendLine("EXP_DecimalFixManager.prototype =");
                            sB.AppendLine("{");
                                sB.AppendLine("done: false,");
                                sB.AppendLine("OnDone: function()");
                                sB.AppendLine("{");
                                    sB.AppendLine("    this.done=true;");
                                    sB.AppendLine("\tvar processingDiv = document.getElementById('exp_processingDiv');");
                                    sB.AppendLine("    if(processingDiv!=null)");
                                    sB.AppendLine("\t\tprocessingDiv.innerHTML = '';");
                                sB.AppendLine("},");
                                sB.AppendLine("Progress: function()");
                                sB.AppendLine("{");
                                    sB.AppendLine("    if(this.done)");
                                    sB.AppendLine("        return;");
                                    sB.AppendLine("\tvar spanDots = document.getElementById('exp_spanDots');");
                                    sB.AppendLine("    if(spanDots==null) return;");
                                    // Each tick adds '&nbsp;.', which is 7 characters as
                                    // innerHTML, so the length goes 7, 14, 21 and the next tick
                                    // clears it. This gives a repeating three-dot cycle.
                                    sB.AppendLine("\tif(spanDots.innerHTML.length > 20)");
                                    sB.AppendLine("\t\tspanDots.innerHTML = '';");
                                    sB.AppendLine("\telse");
                                    sB.AppendLine("\t\tspanDots.innerHTML += '&nbsp;.';");
                                sB.AppendLine("},");
                                sB.AppendLine("AddLine: function(text)");
                                sB.AppendLine("{");
                                    sB.AppendLine("\tvar divSteps = document.getElementById('exp_divSteps');");
                                    sB.AppendLine("    if(divSteps==null) return;");
                                    sB.AppendLine("\tdivSteps.innerHTML += (text + '<br />');");
                                    // Scrolling to scrollHeight keeps the newest step visible
                                    // inside the fixed-height log div.
                                    sB.AppendLine("\tdivSteps.scrollTop = divSteps.scrollHeight;");
                                sB.AppendLine("},");
                                sB.AppendLine("UpdatePercent: function(percent)");
                                sB.AppendLine("{");
                                    sB.AppendLine("\tvar spanPercent = document.getElementById('exp_spanPercent');");
                                    sB.AppendLine("    if(spanPercent==null) return;");
                                    sB.AppendLine("\tspanPercent.innerHTML = (percent != null) ? ('[' + percent + '%]') : '';");
                                sB.AppendLine("},");
                                sB.AppendLine("OnError: function()");
                                sB.AppendLine("{");
                                    sB.AppendLine("\tvar processingDiv = document.getElementById('exp_processingDiv');");
                                    sB.AppendLine("    if(processingDiv==null) return;");
                                    sB.AppendLine("\tprocessingDiv.style['display'] = 'none';");
                                    sB.AppendLine("\tvar divSteps = document.getElementById('exp_divSteps');");
                                    sB.AppendLine("    if(divSteps==null) return;");
                                    sB.AppendLine("\tdivSteps.style['display'] = 'none';");
                                sB.AppendLine("}");
                            sB.AppendLine("}");

                            sB.AppendLine("var exp_decimalFixManager = new EXP_DecimalFixManager();");

                            sB.AppendLine("function EXP_OnError()");
                                sB.AppendLine("{");
                                sB.AppendLine("\texp_decimalFixManager.OnError();");
                                sB.AppendLine("}");

                            sB.AppendLine("document.title = '" + Common.GetAppFullName() + " :: Importing';");
                            // The one-second interval drives the dot animation until OnDone sets
                            // done.
                            sB.AppendLine("setInterval('exp_decimalFixManager.Progress()', 1000);");
	           sB.AppendLine("</script>");
            sB.AppendLine("</head>");
              
              sB.AppendLine("<body>");
	            sB.AppendLine("<div id='exp_processingDiv' style='left: 400px; position: absolute; color: blue; font-weight:bold; font-size:13px; font-family:Verdana; top: 343px'>");
                    sB.AppendLine("<span id='exp_spanWorking'>Working</span>");
                    sB.AppendLine(" <span id='exp_spanPercent'>[0%]</span> . . .<span id='exp_spanDots'></span>");
	            sB.AppendLine("</div>");
                sB.AppendLine("<div id='exp_divSteps' style='left: 400px; position: absolute; color: DimGrey; font-weight: normal; font-size:11px; font-family:Verdana; top: 365px; overflow:auto; width:600px; height:250px;'>");
                sB.AppendLine("</div>");
	          sB.AppendLine("</body>");
            sB.AppendLine("</html>");

            Response.Write(sB.ToString());
            Flush();
            System.Threading.Thread.Sleep(100);
            // Clears the initial [0%] label; this page sends no later percent.
            Response.Write("<script type=\"text/javascript\">exp_decimalFixManager.UpdatePercent(null);</script>\r\n");
            Flush();

            // The job runs inside the request, so the response stays open until the job finishes.
            ActualWork();
        }

        /// <summary>
        /// Before each flush this writes a hidden div of 1000 random integers, so every chunk sent
        /// carries a block of invisible content along with the script it follows.
        /// </summary>
        private void Flush()
        {
            Response.Write("<div style='display:none;'>");
            for (int i = 0; i < 1000; ++i)
                Response.Write(Utils.random.Next().ToString());
            Response.Write("</div>");

            Response.Flush();
        }

        private void ActualWork()
        {
            try
            {
                // OnItemChanged is the job's callback, so every step the job reports is written
                // straight to the page as it happens.
                eXPorter2WebApplication.ExtDecimalFix.DecimalFix decimalFix = new eXPorter2WebApplication.ExtDecimalFix.DecimalFix(Parameters.cmd, Parameters.dictName, Parameters.dsnName, OnItemChanged);
                // The as-cast yields null when the session entry is absent or of another type, and
                // that null is passed on to Work.
                SysTablesViewsDataTable t = Session[WebLogic.oldWSKeys.Dict_Tables] as SysTablesViewsDataTable;
                string driverName = Parameters.driverName;
                string log;
                // A null error means success. In that case the log text is recorded and shown;
                // otherwise the error is recorded and its printed form is shown.
                MyError error = decimalFix.Work(t, driverName, out log);

                LogImport logImport = new LogImport();
                logImport.AddMessage("*********Decimal fix started*********");
                if (error == null)
                {
                    logImport.AddMessage("Success.");
                    logImport.AddMessage(log);
                    string message = string.Format("Done.\r\n{0}", log);

                    OnItemChanged(message);
                }
                else
                {
                    logImport.AddMessage("Error.");
                    logImport.AddMessage(error);
                    OnItemChanged(error.Print());
                }
                logImport.AddMessage("*********Decimal fix ended*********");
            }
            catch (Exception exc)
            {
                // An exception skips the import log entries and is shown only on the page, as
                // message and stack trace together; the closing steps below still run.
                OnItemChanged(exc.Message + " : " + exc.StackTrace);
            }

            // This sits after the try/catch, so the indicator is cleared on success, on a returned
            // error and on an exception alike.
            Response.Write("<script type=\"text/javascript\">exp_decimalFixManager.OnDone();</script>\r\n");

            var redirAddr = SelectTables.GetRedirectAddressForJavascript(Parameters);
            // The address goes through the JavaScript escaper before it is placed in the href.
            Response.Write(string.Format("<br /><br /><a href='{0}' style='position:absolute; left:400px; top:620px;'>Done</a>", Common.EscapeValueForJavascript(redirAddr)));
            
			Flush();
        }

        private void OnItemChanged(string text)
        {
            // The text ends up inside a single-quoted JavaScript string literal, so it goes
            // through the JavaScript escaper first. The flush that follows sends each line as soon
            // as it is written.
            Response.Write(string.Format("<script type=\"text/javascript\">exp_decimalFixManager.AddLine('{0}');</script>\r\n", Common.EscapeValueForJavascript(text)));
            Flush();
        }
    }
}
