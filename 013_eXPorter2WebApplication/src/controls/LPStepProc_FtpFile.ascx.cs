/*
 * Edits the settings of an LP step that uploads a file to an FTP server: source file, destination,
 * credentials and SSL. LocalState supplies the starting values from session state, from the
 * existing LP line, or as empty defaults, and MyDataBind copies them into the controls. Before
 * redirecting to the file chooser, the current form is saved in the session under a random index
 * carried by the return address. The ILPStepControl members turn the gathered form state into a
 * new line, or write it into the line being edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;
using eXPorter2Logic.lp;
using eXPorter2Controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;


namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_FtpFile : eControl, ILPStepControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.SetFocus(TextBoxSource);
            }
        }


        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty relative path is passed to the chooser as null rather than as an empty
                // string.
                String initialFilePath = CExportReportManager.DisplayTextToRelativeDir(TextBoxSource.Text.Trim(), true);
                if (initialFilePath != null && initialFilePath.Length == 0)
                {
                    initialFilePath = null;
                }

                // The redirect discards the form, so the values are saved first. The return
                // address carries stateIndex, and LocalState reads session state stored under the
                // page's Index using the same GetKey scheme.
                int stateIndex = SaveState();
                String redirAddressForReturn = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, stateIndex, 0);

                HistoryManager.Redirect(
                    ChooseAnyFile.GetRedirectAddressFS(null, null, initialFilePath, redirAddressForReturn));
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }

        /// <summary>
        /// A Path supplied by the page replaces the stored file path before it is shown. The
        /// anonymous checkbox shows the inverse of useCredentials.
        /// </summary>
        public void MyDataBind()
        {
            try
            {
                ParamStateUploadFtpFile paramState = LocalState;

                if (Path != null)
                {
                    paramState.data.filePath = Path;
                }

                TextBoxSource.Text = CExportReportManager.GenerateDisplayFolder(paramState.data.filePath, true);
                TextBoxDestination.Text = paramState.data.ftpServerPath;
                chkAnonymousAccess.Checked = !paramState.data.useCredentials;

                TextBoxUserName.Text = paramState.data.username;
                TextBoxPassword.Text = paramState.data.password;

                chkUseSSL.Checked = paramState.data.useSSL;
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "errorCopy", this);
            }
        }

        
        private int SaveState()
        {
            var paramState = GatherState();

            // Indexes are random, so separate browse round trips in one session normally use
            // separate keys. A repeated value would overwrite the earlier state.
            int stateIndex = Utils.random.Next();
            SetStateToSession(stateIndex, paramState);

            return stateIndex;
        }


        private ParamStateUploadFtpFile GatherState()
        {
            string filePathClean = CExportReportManager.DisplayTextToRelativeDir(TextBoxSource.Text.Trim(), true);
            string destinationAdr = TextBoxDestination.Text.Trim();
            if (destinationAdr.Length > 0 && !destinationAdr.ToLower().StartsWith("ftp://"))
            {
                destinationAdr = "ftp://" + destinationAdr;
            }

            bool useCredentials = !chkAnonymousAccess.Checked;
            String username = TextBoxUserName.Text.Trim();
            String password = TextBoxPassword.Text;
            // With credentials on, an empty password box keeps the password already held in
            // LocalState, or an empty string if there is none. Leaving the box blank therefore
            // does not clear a stored password.
            if (password.Length == 0 && useCredentials)
            {
                password = LocalState.data.password ?? "";
            }
            bool useSSL = chkUseSSL.Checked;

            ParamStateUploadFtpFile paramState = new ParamStateUploadFtpFile(filePathClean, destinationAdr, useCredentials, username, password, useSSL);

            return paramState;
        }

        

        /// <summary>
        /// Resolves the starting settings in a fixed order. First comes state saved in the session
        /// under the page's Index. Next is a copy of the parameters of the LP line at StepIndex,
        /// when that line is an FTP upload line. Last are all-empty defaults with credentials and
        /// SSL off.
        /// </summary>
        private ParamStateUploadFtpFile LocalState
        {
            get
            {
                if (Index != null)
                {
                    ParamStateUploadFtpFile paramState = GetStateFromSession(Index.Value);
                    if (paramState != null)
                    {
                        return paramState;
                    }
                }

                // StepIndex must fall within LPLines to be looked up; a line of any other type
                // falls through to the defaults.
                if (StepIndex != null && StepIndex >= 0 && StepIndex < LPManager.LPLines.Count)
                {
                    LPLineProcessUploadFtpFile line = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessUploadFtpFile;
                    if (line != null)
                    {
                        return new ParamStateUploadFtpFile(line.paramState);
                    }
                }

                return new ParamStateUploadFtpFile(null, null, false, null, null, false);
            }
        }


        private String Path
        {
            get
            {
                return ((ILPStepProc)Page).Path;
            }
        }
        private int? Index
        {
            get
            {
                return ((ILPStepProc)Page).Index;
            }
        }
        private int? StepIndex
        {
            get
            {
                return ((ILPStepProc)Page).StepIndex;
            }
        }



        /// <summary>
        /// Every index gets its own session key, so each session entry holds a dictionary
        /// containing only that one index.
        /// </summary>
        private String GetKey(int index)
        {
            return oldWSKeys.LPStepCopy_TempParamCopyDict + index.ToString();
        }

        private ParamStateUploadFtpFile GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateUploadFtpFile> paramsDict = session[GetKey(index)] as Dictionary<int, ParamStateUploadFtpFile>;

            if (paramsDict != null && paramsDict.ContainsKey(index))
            {
                return paramsDict[index];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Creates and stores the dictionary on first use, then adds or replaces the entry for this
        /// index.
        /// </summary>
        private void SetStateToSession(int index, ParamStateUploadFtpFile paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateUploadFtpFile> paramsDict = session[GetKey(index)] as Dictionary<int, ParamStateUploadFtpFile>;

            if (paramsDict == null)
            {
                paramsDict = new Dictionary<int, ParamStateUploadFtpFile>();
                session[GetKey(index)] = paramsDict;
            }

            paramsDict[index] = paramState;
        }


        /// <summary>
        /// Removes the session entry for the page's Index, and does nothing when the page has no
        /// Index.
        /// </summary>
        public void ClearSessionParamState()
        {
            if (Index != null)
            {
                Session[GetKey(Index.Value)] = null;
            }
        }
        

        /// <summary>
        /// Only when the control is visible, this registers a startup script. The script hands the
        /// client IDs of the credential controls to exp_lpStepParamsFtpFile and runs
        /// OnChkAnonymousAccessClick once. The client logic therefore starts from the checkbox's
        /// current value.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (Visible)
            {
                StringBuilder javaScript = new StringBuilder();

                javaScript.Append("exp_lpStepParamsFtpFile.chkAnonymousAccess_Id = '" + chkAnonymousAccess.ClientID + "';\r\n");
                javaScript.Append("exp_lpStepParamsFtpFile.TextBoxUserName_Id = '" + TextBoxUserName.ClientID + "';\r\n");  
                javaScript.Append("exp_lpStepParamsFtpFile.TextBoxPassword_Id = '" + TextBoxPassword.ClientID + "';\r\n");
                javaScript.Append("exp_lpStepParamsFtpFile.ValidatorCalloutExtenderUserName_Id = '" + ValidatorCalloutExtenderUserName.ClientID + "';\r\n");
                javaScript.Append("exp_lpStepParamsFtpFile.OnChkAnonymousAccessClick();\r\n");


                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesCopy", javaScript.ToString(), true);
            }

            base.OnPreRender(e);
        }


        
        /// <summary>
        /// User name and password are passed only when useCredentials is set; anonymous access
        /// sends null for both. The result of Test is returned unchanged.
        /// </summary>
        private FtpResult ValidateFtpPath(ParamStateUploadFtpFile paramState)
        {
            string username = paramState.data.useCredentials ? paramState.data.username : null;
            string password = paramState.data.useCredentials ? paramState.data.password : null;
            FtpManager ftpManager = new FtpManager(paramState.data.ftpServerPath, true, username, password, paramState.data.useSSL);
            FtpResult result = ftpManager.Test();

            return result;
        }


        /// <summary>
        /// Tests the settings currently in the form, not the saved ones. A failure message prefers
        /// the FTP status description and falls back to the error text when no status came back.
        /// </summary>
        protected void ButtonTest_Click(object sender, EventArgs e)
        {
            try
            {
                ParamStateUploadFtpFile paramState = GatherState();

                FtpResult result = ValidateFtpPath(paramState);
                if (!result.success)
                {
                    var errorDesc = "";
                    if (!String.IsNullOrEmpty(result.statusDesc))
                    {
                        errorDesc = string.Format("FTP test failed. FTP status: {0}", result.statusDesc);
                    }
                    else
                    {
                        errorDesc = string.Format("FTP test failed. Error message: {0}", result.error.Print());
                    }

                    WebUtils.Alert(errorDesc, "error", sender as Control);
                }
                else
                {
                    WebUtils.Alert("FTP settings are valid.", "statusDesc", sender as Control);
                }
            }
            catch (Exception err)
            {
                WebUtils.Alert(MyError.Print(err), "error", sender as Control);
            }
        }
        #region ILPStepControl Members

        /// <summary>
        /// No extra check is made here, so the step is always accepted.
        /// </summary>
        public bool OnButtonOKClick()
        {
            return true;
        }

        /// <summary>
        /// Builds a fresh line from the current form values without touching LPLines.
        /// </summary>
        public LPLine GetLine()
        {
            ParamStateUploadFtpFile paramState = GatherState();
            LPLineProcessUploadFtpFile lineProcess = new LPLineProcessUploadFtpFile(paramState);

            return lineProcess;
        }

        /// <summary>
        /// Overwrites the parameters of the line already at the page's StepIndex. StepIndex must
        /// have a value and that line must be an LPLineProcessUploadFtpFile, or the .Value access
        /// or the cast throws.
        /// </summary>
        public void ApplyUpdate()
        {
            LPLineProcessUploadFtpFile lineProcess = (LPLineProcessUploadFtpFile)LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);
            lineProcess.paramState = GatherState();
        }

        #endregion
    }
}
