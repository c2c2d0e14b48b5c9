/*
 * Edits one FTP download step inside a process editor whose page implements ILPStepProc, sharing
 * its Path, Index and StepIndex. Working state is taken from a session entry named by Index first,
 * then from the existing step at StepIndex, and otherwise starts blank. Browse collects the form
 * into a session entry under a new random index and redirects to a file chooser with a return link
 * that carries that index. On return, MyDataBind loads that state and applies the chosen folder
 * from Path. Test, GetLine and ApplyUpdate all build their parameters from the current form values
 * through GatherState.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.relations;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.IO;

namespace eXPorter2WebApplication.controls
{
    public class LPStepProc_DownloadFtpFile : eXPorter2Controls.eControl, ILPStepControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
        protected System.Web.UI.WebControls.Label Label1;
        protected eXPorter2Controls.eTextBox TextBoxSource;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorPath;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderPath;
        protected System.Web.UI.WebControls.Label Label2;
        protected eXPorter2Controls.eTextBox TextBoxDestination;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorDestination;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSource;
        protected System.Web.UI.WebControls.Button ButtonBrowse;
        protected System.Web.UI.WebControls.CheckBox chkAnonymousAccess;
        protected System.Web.UI.WebControls.Label lblUserName;
        protected System.Web.UI.WebControls.Label lblPassword;
        protected eXPorter2Controls.eTextBox TextBoxUserName;
        protected System.Web.UI.WebControls.CustomValidator CustomValidatorUserName;
        protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderUserName;
        protected eXPorter2Controls.eTextBox TextBoxPassword;
        protected System.Web.UI.WebControls.CheckBox chkUseSSL;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Button ButtonTest;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.SetFocus(this.TextBoxSource);
            }
        }

        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty converted folder becomes null, so the file chooser gets no starting
                // folder instead of an empty one.
                string folder = CExportReportManager.DisplayTextToRelativeDir(this.TextBoxDestination.Text.Trim(), true);
                if (folder != null && folder.Length == 0)
                {
                    folder = null;
                }
                // The form is saved before leaving, so the page can restore it on return through
                // the stateIndex carried in the return link.
                int stateIndex = SaveState();
                string returnLink = ((ILPStepProc)this.Page).GetRedirectAddressForReturn(0, stateIndex, 0);
                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddress(folder, returnLink, true));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #region Datasource

        public void MyDataBind()
        {
            try
            {
                // LocalState is evaluated once here, because every read of the property repeats
                // the session or step lookup and a new blank object would lose the edit below.
                var param_state = LocalState;

                if (Path != null)
                {
                    // The folder from the chooser arrives URL-encoded. For example, "a%5Cb"
                    // decodes to "a\b" and is then normalised to "a/b".
                    string sourceFolderAbs = System.Web.HttpUtility.UrlDecode(Path);
                    sourceFolderAbs = sourceFolderAbs.Replace('\\', '/');
                    if (param_state.data.localRelDir != sourceFolderAbs)
                    {
                        param_state.data.localRelDir = sourceFolderAbs;
                    }
                }
                
                this.TextBoxSource.Text = param_state.data.ftpServerFilePath;
                this.TextBoxDestination.Text = CExportReportManager.GenerateDisplayFolder(param_state.data.localRelDir, true);
                // The checkbox shows the inverse of useCredentials: ticking "anonymous" means
                // credentials are not used.
                this.chkAnonymousAccess.Checked = !param_state.data.useCredentials;
                this.TextBoxUserName.Text = param_state.data.username;
                this.TextBoxPassword.Text = param_state.data.password;
                this.chkUseSSL.Checked = param_state.data.useSSL;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "errorCopy", this);
            }
        }

        private int SaveState()
        {
            var param_state = GatherState();

            int index = Utils.random.Next();
            SetStateToSession(index, param_state);
            return index;
        }

        private ParamStateDownloadFtpFile GatherState()
        {
            string source = TextBoxSource.Text.Trim();
            string destination = CExportReportManager.DisplayTextToRelativeDir(this.TextBoxDestination.Text.Trim(), true);

            if (source.Length > 0 && !source.ToLower().StartsWith("ftp://"))
            {
                source = "ftp://" + source;
            }

            bool useCredentials = !this.chkAnonymousAccess.Checked;
            string username = this.TextBoxUserName.Text.Trim();
            string password = this.TextBoxPassword.Text;
            // An empty password box with credentials in use keeps the password already held in
            // LocalState, or "" when none is held, instead of clearing it.
            if (password.Length == 0 && useCredentials)
            {
                password = LocalState.data.password ?? "";
            }
            bool useSSL = this.chkUseSSL.Checked;

            return new ParamStateDownloadFtpFile(destination, source, useCredentials, username, password, useSSL);
        }

        /// <summary>
        /// Lookup order is the session copy for Index, then a copy of the existing download line at
        /// StepIndex, then an all-empty state. Each read builds or fetches the object again.
        /// </summary>
        private ParamStateDownloadFtpFile LocalState // stored in session
        {
            get
            {
                if (Index != null)
                {
                    var state = GetStateFromSession(Index.Value);
                    if (state != null)
                    {
                        return state;
                    }
                }

                // The range check keeps GetLine inside LPManager.LPLines. A line of another type
                // gives null from the "as" cast and falls through to the blank state.
                if (StepIndex != null && StepIndex >= 0 && StepIndex < LPManager.LPLines.Count)
                {
                    var lpLine = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessDownloadFtpFile;
                    if (lpLine != null)
                    {
                        return new ParamStateDownloadFtpFile(lpLine.paramState);
                    }
                }

                return new ParamStateDownloadFtpFile(null, null, false, null, null, false);
            }
        }
        #endregion

        // read off controller
        private string Path
        {
            get { return ((ILPStepProc)this.Page).Path; }
        }
        private int? Index
        {
            get { return ((ILPStepProc)this.Page).Index; }
        }
        private int? StepIndex
        {
            get { return ((ILPStepProc)this.Page).StepIndex; }
        }

        #region Session store
        /// <summary>
        /// The index is part of the session key, so every saved state gets its own session entry,
        /// and each entry's dictionary holds only that same index.
        /// </summary>
        private string GetKey(int index)
        {
            return oldWSKeys.LPStepCopy_TempParamCopyDict + index.ToString();
        }

        private ParamStateDownloadFtpFile GetStateFromSession(int index)
        {
            var session = System.Web.HttpContext.Current.Session;
            // A missing or differently typed session value gives null, and the caller then falls
            // back to the step or to a blank state.
            var dict = session[GetKey(index)] as Dictionary<int, ParamStateDownloadFtpFile>;

            if (dict != null)
            {
                if (dict.ContainsKey(index))
                {
                    return dict[index];
                }
            }

            return null;
        }

        private void SetStateToSession(int index, ParamStateDownloadFtpFile paramState)
        {
            var session = System.Web.HttpContext.Current.Session;
            var dict = session[GetKey(index)] as Dictionary<int, ParamStateDownloadFtpFile>;

            // The dictionary is created on first save and put into the session before being
            // filled, so the write below lands in the stored instance.
            if (dict == null)
            {
                dict = new Dictionary<int, ParamStateDownloadFtpFile>();
                session[GetKey(index)] = dict;
            }

            dict[index] = paramState;
        }

        /// <summary>
        /// Only the entry for the page's current Index is removed; entries saved under other
        /// indexes stay in the session.
        /// </summary>
        public void ClearSessionParamState()
        {
            if (Index != null)
            {
                Session[GetKey(Index.Value)] = null;
            }
        }
        #endregion

        #region javascript support

        protected override void OnPreRender(EventArgs e)
        {
            // A hidden step registers no script, so the client object is only wired for the
            // visible step.
            if (Visible)
            {
                var scriptBuilder = new StringBuilder();

                // The generated client IDs are passed to the client-side object so its script can
                // find these inputs.
                scriptBuilder.Append("exp_lpStepParamsDownloadFtpFile.chkAnonymousAccess_Id = '" + chkAnonymousAccess.ClientID + "';\r\n");
                scriptBuilder.Append("exp_lpStepParamsDownloadFtpFile.TextBoxUserName_Id = '" + TextBoxUserName.ClientID + "';\r\n");
                scriptBuilder.Append("exp_lpStepParamsDownloadFtpFile.TextBoxPassword_Id = '" + TextBoxPassword.ClientID + "';\r\n");
                scriptBuilder.Append("exp_lpStepParamsDownloadFtpFile.ValidatorCalloutExtenderUserName_Id = '" + this.ValidatorCalloutExtenderUserName.ClientID + "';\r\n");

                // Running the checkbox handler at startup puts the credential inputs into the
                // state that matches the checkbox before the user clicks anything.
                scriptBuilder.Append("exp_lpStepParamsDownloadFtpFile.OnChkAnonymousAccessClick();\r\n");
                
                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesCopy", scriptBuilder.ToString(), true);
            }
            base.OnPreRender(e);
        }
        #endregion

        private FtpResult ValidateFtpPath(ParamStateDownloadFtpFile paramState)
        {
            // When anonymous access is chosen, null credentials are passed, whatever is typed in
            // the boxes.
            string username = paramState.data.useCredentials ? paramState.data.username : null;
            string password = paramState.data.useCredentials ? paramState.data.password : null;
            
            // The second argument is always false for this test.
            FtpManager ftpManager = new FtpManager(paramState.data.ftpServerFilePath, false, username, password, paramState.data.useSSL);
            var ftpResult = ftpManager.Test();
            return ftpResult;
        }

        protected void ButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                var paramState = GatherState();

                FtpResult ftpResult = ValidateFtpPath(paramState);
                if (!ftpResult.success)
                {
                    string infoMsg;

                    // The server's status description is preferred. The error text is used only
                    // when no status was returned.
                    if (!string.IsNullOrEmpty(ftpResult.statusDesc))
                    {
                        infoMsg = string.Format("FTP test failed. FTP status: {0}", ftpResult.statusDesc);
                    }
                    else
                    {
                        infoMsg = string.Format("FTP test failed. Error message: {0}", ftpResult.error.Print());
                    }

                    WebUtils.Alert(infoMsg, "error", (Control)sender);
                    return;
                }
                else
                {
                    WebUtils.Alert("FTP settings are valid.", "statusDesc", (Control)sender);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        #region  ILPStepControl

        /// <summary>
        /// This step has no extra checks of its own when OK is clicked, so it always allows the
        /// page to continue.
        /// </summary>
        public bool OnButtonOKClick()
        {
            return true;
        }

        public LPLine GetLine()
        {
            var paramState = GatherState();

            return new LPLineProcessDownloadFtpFile(paramState);
        }

        public void ApplyUpdate()
        {
            // Requires a non-null StepIndex that points at an existing download-FTP line.
            // Otherwise .Value or the cast throws. The line's parameters are then replaced in
            // place.
            LPLineProcessDownloadFtpFile lpLine = (LPLineProcessDownloadFtpFile)LPManager.LPLines.GetLine(((ILPStepProc)this.Page).StepIndex.Value);
            lpLine.paramState = GatherState();
        }
        #endregion

    }
}
