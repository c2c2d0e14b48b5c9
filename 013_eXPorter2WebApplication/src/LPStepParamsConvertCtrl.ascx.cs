/*
 * Code-behind for the designer step that edits a convert line. On first load it binds the embedded
 * LPStepProc_Convert1 editor, and if binding fails it disables OK and Preview. Preview renders the
 * edited line through ThreadLPPreview and opens the output in a new browser window, or shows the
 * failure in an alert. OK lets the editor check its input, appends the editor's line to
 * LPManager.LPLines, clears the editor's session state and returns to the designer. Cancel clears
 * the same state and goes back. The remaining properties pass the page parameters on to the
 * editor.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2Controls;
using System.IO;

namespace eXPorter2WebApplication
{
    public partial class LPStepParamsConvertCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }


            // Binding runs only on the first request. A failed bind leaves Cancel as the only
            // enabled action button.
            if (!this.IsPostBack)
            {
                bool ok = LPStepProc_Convert1.MyDataBind();
                if (!ok)
                {
                    this.ButtonOK.Enabled = false;
                    this.ButtonPreview.Enabled = false;
                }
            }
        }
        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url)) return false;
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\")) return false;
            Uri u;
            return Uri.TryCreate(url, UriKind.Relative, out u);
        }
        private LPStepParamsConvertParams Parameters
        {
            get
            {
                return ((LPStepParamsConvert)this.Page).Parameters;
            }
        }
        protected void ButtonPreview_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid)
                {
                    string path;
                    string orgFileName;
                    CLPStepExportResult result;
                    // The line is cast with as, so a line of any other type reaches PreviewChart
                    // as null. path is used below both as a folder path and as the absolute
                    // download path, and orgFileName supplies the extension and the download name.
                    eXPorter2Logic.lpExport.ThreadLPPreview.PreviewChart(this.LPStepProc_Convert1.GetLine() as eXPorter2Logic.lp.LPLineProcessConvert, Current.user.UserName, out path, out orgFileName, out result);
                    string script;
                    if (result is CLPStepExportResult_Success)
                    {
                        string url;

                        // Outputs whose lowercased extension is in Constants.htmlExtensions are
                        // opened through a direct folder URL. Any other file goes through
                        // download.aspx.
                        if(Array.IndexOf(eXPorter2Common.Constants.htmlExtensions,System.IO.Path.GetExtension(orgFileName).ToLower())>=0)
                        {
                            string relativePath = eXPorter2Configuration.FolderManager.GetRelativePath(path);
                            url = eXPorter2Configuration.FolderManager.GetDirectAccessUrl(relativePath,eXPorter2Utils.Utils.random.Next());
                        }
                        else{
                            // download.aspx gets the absolute path through this static field. The
                            // query string carries only a preview flag, the encoded original name
                            // and a random sid.
                            DownloadFile.LastTmpAbsDownloadPath = path;        

                            url = String.Format("download.aspx?preview=1&orgFileName={0}&sid={1}",eXPorter2Utils.Utils.UrlEncode(orgFileName),eXPorter2Utils.Utils.random.Next());
                        }
                        // Both success branches end in a script that opens the URL in a new
                        // resizable 500x330 window.
                        script = String.Format("window.open('{0}','_blank','scrollbars=yes,menubar=yes,fullscreen=no,width=500,height=330,top=200,left=150,resizable=yes,status=no');",url);
                    }
                    else
                    {
                        // On failure the printed result is escaped for a JavaScript string literal
                        // before being placed inside alert('...').
                        script = String.Format("alert('{0}');\r\n", Common.EscapeValueForJavascript(result.Print(false)));
                    }
                    // The script is registered through ScriptManager against the clicked control
                    // with the key EXP_Preview, so it also runs after a partial UpdatePanel
                    // postback.
                    ScriptManager.RegisterStartupScript((Control)sender, typeof(string), "EXP_Preview", script, true);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "EXP_PreviewError", this.ButtonPreview);
            }
        }
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid)
                {
                    // A false return means the editor rejected its input, and the user stays on
                    // this page.
                    bool ret = this.LPStepProc_Convert1.OnButtonOKClick();
                    if (!ret) return;
                    
                    // The line is read from the editor and added before the editor's session state
                    // is cleared and the browser is redirected.
                    LPManager.LPLines.Add(this.LPStepProc_Convert1.GetLine());
                    this.LPStepProc_Convert1.ClearSessionParamState();
                   
                    WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel discards the editor state without touching LPManager.LPLines. It then
                // goes to Parameters.back only when IsLocalUrl accepts it, and otherwise to the
                // designer address for these parameters.
                this.LPStepProc_Convert1.ClearSessionParamState();
                WebLogic.HistoryManager.OnCancelButtonClick();
                
                string back = this.Parameters.back;
                this.Response.Redirect(IsLocalUrl(back) ? back : LPDesigner.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        public int? Index
        {
            get
            {
                return this.Parameters.index;
            }
        }
        /// <summary>
        /// StepIndex is always null. Reading Sequence or IDProcess always throws, with the
        /// WebResources message, or an empty one when the resource is missing.
        /// </summary>
        public int? StepIndex
        {
            get { return null; }
        }
        public int? Sequence
        {
            get
            {
                string exception = string.Empty;
                object o = this.GetGlobalResourceObject("WebResources", "SequenceException");
                if (o != null) exception = o.ToString();
                throw new Exception(exception);
            }
        }
        public int? Tag
        {
            get { return this.Parameters.tag; }
        }
        public string Path
        {
            get { return this.Parameters.path; }
        }
        public int IDProcess
        {
            get
            {
                string exception = string.Empty;
                object o = this.GetGlobalResourceObject("WebResources", "IDProcessException");
                if (o != null) exception = o.ToString();
                throw new Exception(exception);
            }
        }
        public string GetMenuTitle()
        {
            string ret = string.Empty;
            object o = this.GetLocalResourceObject("MenuTitle");
            if (o != null) ret=o.ToString();
            return ret;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
