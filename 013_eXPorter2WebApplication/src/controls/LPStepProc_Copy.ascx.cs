/*
 * Edits the parameters of an LP copy or move step: a source folder, a destination that is either
 * one of the user's saved server addresses or typed in, and optional impersonation credentials.
 * The host page must implement ILPStepProc, which supplies Path, Index and StepIndex. LocalState
 * chooses the starting values, and GatherState reads the form back into a ParamStateCopy.
 * SaveState keeps that ParamStateCopy in session across the file-chooser redirect. OnButtonOKClick
 * validates it before GetLine or ApplyUpdate turns it into an LP line.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using eXPorter2Common;
    using eXPorter2Configuration;
    using eXPorter2Controls;
    using eXPorter2DataAccess;
    using eXPorter2Logic;
    using eXPorter2Logic.lp;
    using eXPorter2Utils;
    using eXPorter2WebApplication.WebLogic;

    public partial class LPStepProc_Copy : eControl, ILPStepControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The focus is set only on the first render, so a postback does not pull focus away
            // from the field the user was on.
            if (!IsPostBack)
            {
                Page.SetFocus(this.TextBoxSource);
            }
        }

        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Converts the source box's display text into a relative directory. An empty
                // result becomes null, so the chooser opens with no starting folder.
                string relDir = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(TextBoxSource.Text.Trim(), true);
                if (relDir != null && relDir.Length == 0) { relDir = null; }

                // The form is snapshotted before the redirect because leaving the page loses its
                // values. The returned index travels in the return address, so on the way back
                // Index finds this snapshot in session.
                int index = SaveState();

                string returnAddress = ((ILPStepProc)this.Page).GetRedirectAddressForReturn(0, index, 0);
                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(null, null, relDir, returnAddress));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        public void MyDataBind()
        {
            try
            {
                // LocalState decides where the starting values come from; see its getter for the
                // order.
                ParamStateCopy paramState = this.LocalState;

                // A Path set by the host page, such as a folder picked in the chooser, overrides
                // the stored source path.
                if (this.Path != null)
                {
                    paramState.data.sourcePath = this.Path;
                }

                TextBoxSource.Text =
                    eXPorter2Logic.reportExport.CExportReportManager.GenerateDisplayFolder(paramState.data.sourcePath, true);

                rbExistingPath.Checked = paramState.data.rbExistingChecked;
                rbNewPath.Checked = !paramState.data.rbExistingChecked;
                // The typed destination is restored only in new-path mode. In existing-path mode
                // the dropdown index carries the choice instead.
                if (!paramState.data.rbExistingChecked)
                {
                    TextBoxDestination.Text = paramState.data.serverPath;
                }
                CheckBoxAddServerAddress.Checked = paramState.data.add;

                // The address list is rebound on every call. SelectedIndex is set after DataBind
                // because the items must exist before an index can select one.
                ddlExistingPath.DataSource = CManagerLP.GetServerAddresses(eXPorter2Logic.Current.user.UserName);
                ddlExistingPath.DataBind();
                if (paramState.data.rbExistingChecked)
                {
                    ddlExistingPath.SelectedIndex = paramState.data.serverPathIndex;
                }

                // The checkbox shows the inverse of changeImpersonation: checked means the default
                // identity is used.
                chkUseDefaultImpersonation.Checked = !paramState.data.changeImpersonation;
                TextBoxUserName.Text = paramState.data.username;
                TextBoxPassword.Text = paramState.data.password;
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "errorCopy", this);
            }
        }

        private int SaveState()
        {
            ParamStateCopy paramState = this.GatherState();
            // A random key identifies this snapshot. The same number later arrives back as the
            // page's Index.
            int index = Utils.random.Next();
            SetStateToSession(index, paramState);
            return index;
        }

        /// <summary>
        /// Reads the current form into a new ParamStateCopy, resolving the destination and the
        /// password as described below.
        /// </summary>
        private ParamStateCopy GatherState()
        {
            string sourcePath = eXPorter2Logic.reportExport.CExportReportManager.DisplayTextToRelativeDir(
                TextBoxSource.Text.Trim(), true);

            bool rbExistingChecked = rbExistingPath.Checked;
            string serverPath = TextBoxDestination.Text.Trim();
            int serverPathIndex = ddlExistingPath.SelectedIndex;
            bool add = CheckBoxAddServerAddress.Checked;
            // In existing-path mode the destination is the list entry at the selected index. For
            // example, index 1 in a list of two addresses yields the second address. An index of
            // -1 or one past the list end leaves the typed text in place.
            if (rbExistingChecked && serverPathIndex >= 0)
            {
                List<string> servers = CManagerLP.GetServerAddresses(eXPorter2Logic.Current.user.UserName);
                if (serverPathIndex < servers.Count)
                {
                    serverPath = servers[serverPathIndex];
                }
            }
            bool changeImpersonation = !chkUseDefaultImpersonation.Checked;
            string username = TextBoxUserName.Text.Trim();
            string password = TextBoxPassword.Text;
            // The password box is blanked on every render (see OnPreRender), so an empty box with
            // custom credentials means the password was not retyped. The previously stored
            // password is kept in that case.
            if (password.Length == 0 && changeImpersonation)
            {
                password = this.LocalState.data.password;
            }

            return new ParamStateCopy(sourcePath, rbExistingChecked, serverPathIndex, serverPath, add,
                this.CopyType, changeImpersonation, username, password);
        }

        /// <summary>
        /// Starting values are taken in this order. First, the session snapshot for Index. Second,
        /// a copy of the paramState of the LPLineProcessCopy at StepIndex. Third, defaults from an
        /// LPStepParamsCopy page: existing-path mode, index -1, default impersonation. If none of
        /// these apply, it throws.
        /// </summary>
        private ParamStateCopy LocalState
        {
            get
            {
                ParamStateCopy paramState;

                if (Index != null)
                {
                    paramState = GetStateFromSession(Index.Value);
                    if (paramState != null)
                    {
                        return paramState;
                    }
                }

                // StepIndex must fall inside the LP's lines, and that line must be a copy line,
                // before its state is reused.
                if (this.StepIndex != null && this.StepIndex.Value >= 0
                    && this.StepIndex.Value < LPManager.LPLines.Count)
                {
                    LPLineProcessCopy lineCopy = LPManager.LPLines.GetLine(this.StepIndex.Value)
                        as LPLineProcessCopy;
                    if (lineCopy != null)
                    {
                        return new ParamStateCopy(lineCopy.paramState);
                    }
                }

                LPStepParamsCopy pageCopy = this.Page as LPStepParamsCopy;
                if (pageCopy != null)
                {
                    return new ParamStateCopy(null, true, -1, null, false,
                        pageCopy.Parameters.copyType, false, null, null);
                }

                throw new Exception("No CopyType while editing an LP step.");
            }
        }

        private string Path
        {
            get
            {
                return ((ILPStepProc)this.Page).Path;
            }
        }

        private int? Index
        {
            get
            {
                return ((ILPStepProc)this.Page).Index;
            }
        }

        private int? StepIndex
        {
            get
            {
                return ((ILPStepProc)this.Page).StepIndex;
            }
        }

        /// <summary>
        /// The host page's parameters take priority. Otherwise the copy type comes from LocalState,
        /// which throws if it finds no source.
        /// </summary>
        private ECopyType CopyType
        {
            get
            {
                LPStepParamsCopy pageCopy = this.Page as LPStepParamsCopy;
                if (pageCopy != null)
                {
                    return pageCopy.Parameters.copyType;
                }

                return this.LocalState.data.copyType;
            }
        }

        /// <summary>
        /// The index is part of the session key, so each snapshot sits in its own dictionary under
        /// its own key.
        /// </summary>
        private string GetKey(int index)
        {
            return oldWSKeys.LPStepCopy_TempParamCopyDict + index.ToString();
        }

        private ParamStateCopy GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            // Returns null when nothing was stored for this index or the session entry was
            // cleared.
            Dictionary<int, ParamStateCopy> dict = session[this.GetKey(index)] as Dictionary<int, ParamStateCopy>;
            if (dict != null && dict.ContainsKey(index))
            {
                return dict[index];
            }

            return null;
        }

        private void SetStateToSession(int index, ParamStateCopy paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateCopy> dict = session[this.GetKey(index)] as Dictionary<int, ParamStateCopy>;
            // The dictionary is created and stored in session on first use. Later writes mutate
            // the stored instance in place.
            if (dict == null)
            {
                dict = new Dictionary<int, ParamStateCopy>();
                session[this.GetKey(index)] = dict;
            }
            dict[index] = paramState;
        }

        /// <summary>
        /// Removes the snapshot for the current Index so it is not reused when this step is next
        /// edited. It does nothing when there is no Index.
        /// </summary>
        public void ClearSessionParamState()
        {
            if (this.Index != null)
            {
                this.Session[this.GetKey(this.Index.Value)] = null;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The script is registered only when the control is visible, so a hidden instance
            // emits nothing.
            if (this.Visible)
            {
                StringBuilder script = new StringBuilder();

                // Clears the password box in the browser on every render. GatherState restores the
                // stored password when the box comes back empty.
                script.Append("document.getElementById('" + TextBoxPassword.ClientID + "').value = '" +
                    Common.EscapeValueForJavascript(string.Empty) + "';\r\n");

                // These IDs let the client script find the rendered controls, whose ClientIDs
                // depend on where this control sits in the page.
                script.Append("exp_lpStepParamsCopy.rbExistingPath_Id = '" + this.rbExistingPath.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.ddlExistingPath_Id = '" + this.ddlExistingPath.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.TextBoxDestination_Id = '" + this.TextBoxDestination.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.CheckBoxAddServerAddress_Id = '" + this.CheckBoxAddServerAddress.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.ValidationGroup = '" + this.RequiredFieldValidatorSource.ValidationGroup + "';\r\n");
                script.Append("exp_lpStepParamsCopy.ValidatorCalloutExtenderPathIndex_Id = '" + this.ValidatorCalloutExtenderPathIndex.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.ValidatorCalloutExtenderPath_Id = '" + this.ValidatorCalloutExtenderPath.ClientID + "';\r\n");

                script.Append("exp_lpStepParamsCopy.chkUseDefaultImpersonation_Id = '" + this.chkUseDefaultImpersonation.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.TextBoxUserName_Id = '" + this.TextBoxUserName.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.TextBoxPassword_Id = '" + this.TextBoxPassword.ClientID + "';\r\n");
                script.Append("exp_lpStepParamsCopy.ValidatorCalloutExtenderUserName_Id = '" + this.ValidatorCalloutExtenderUserName.ClientID + "';\r\n");

                // Running the handlers once at startup puts the client-side enabling of fields in
                // line with the state bound on the server.
                script.Append("exp_lpStepParamsCopy.OnRadioChange();\r\n");
                script.Append("exp_lpStepParamsCopy.OnChkUseDefaultImpersonationClick();\r\n");

                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValuesCopy", script.ToString(), true);
            }

            base.OnPreRender(e);
        }

        private bool IsValidServerPath(ParamStateCopy paramState)
        {
            try
            {
                // Appends a trailing backslash to data.serverPath itself, so later uses see the
                // changed path. For example, \\host\share becomes \\host\share\ here and is saved
                // in that form.
                if (!paramState.data.serverPath.EndsWith(@"\")) { paramState.data.serverPath += @"\"; }

                // The UNC host name is passed to the Impersonator when custom credentials are
                // used. With default impersonation a plain Impersonator is created.
                string serverName = eXPorter2Logic.lpExport.LPExportManager.GetComputerNameFromUNC(paramState.data.serverPath);
                using (paramState.data.changeImpersonation
                    ? new Impersonator(paramState.data.username, serverName, paramState.data.password, true)
                    : new Impersonator())
                {
                    return System.IO.Directory.Exists(paramState.data.serverPath);
                }
            }
            catch
            {
                return false;
            }
        }

        private bool IsValidLocalPath(ParamStateCopy paramState)
        {
            try
            {
                if (!paramState.data.serverPath.EndsWith(@"\")) { paramState.data.serverPath += @"\"; }

                // Local paths use the configured domain instead of a host taken from the path.
                // They also pass false where the UNC check passes true.
                string domainName = AppConfiguration.ImpersonateDomainName;
                bool serverIsDomainController = false;
                using (paramState.data.changeImpersonation
                    ? new Impersonator(paramState.data.username, domainName, paramState.data.password, serverIsDomainController)
                    : new Impersonator())
                {
                    return System.IO.Directory.Exists(paramState.data.serverPath);
                }
            }
            catch
            {
                return false;
            }
        }

        private EValidateDataPathResult ValidateDataPath(ParamStateCopy paramState)
        {
            // Any path that does not begin with two backslashes is treated as local. For example,
            // C:\out is local and \\host\share is UNC.
            if (!paramState.data.serverPath.StartsWith(@"\\"))
            {
                // assuming a local dir
                if (this.IsValidLocalPath(paramState))
                {
                    // The existence check runs first. An existing local folder is then refused
                    // when configuration disallows file copies to the filesystem, and a missing
                    // one yields BadFormat.
                    if (!AppConfiguration.AllowLPStepFileCopyToFileSystem)
                    {
                        return EValidateDataPathResult.LocalFilesystemNoAccess;
                    }
                    return EValidateDataPathResult.Ok;
                }
                return EValidateDataPathResult.BadFormat;
            }

            if (!this.IsValidServerPath(paramState))
            {
                return EValidateDataPathResult.NotValid;
            }
            return EValidateDataPathResult.Ok;
        }

        public bool OnButtonOKClick()
        {
            // Returns false after queuing a browser alert when validation fails. The caller is
            // expected to stay on the page in that case.
            ParamStateCopy paramState = this.GatherState();

            EValidateDataPathResult res = this.ValidateDataPath(paramState);
            if (res != EValidateDataPathResult.Ok)
            {
                string error = null;
                switch (res)
                {
                    case EValidateDataPathResult.LocalFilesystemNoAccess:
                        error = "Access to local filesystem in LP Steps is not allowed. Change configuration settings.";
                        break;

                    case EValidateDataPathResult.NotValid:
                        error = "The data path is invalid or the user credentials are not valid.";
                        break;

                    case EValidateDataPathResult.BadFormat:
                        error = "The data path is in a wrong format.";
                        break;
                }

                string script = string.Format("alert('{0}');\r\n",
                    Common.EscapeValueForJavascript(error));
                ScriptManager.RegisterStartupScript(this.Page, typeof(string), "EXP_dataPathNotValid",
                    script, true);
                return false;
            }

            #region Add Server Address
            // The address is saved only after validation succeeds and only if it is not already
            // listed. The comparison is an exact string match on the backslash-terminated path.
            if (paramState.data.add)
            {
                List<string> l = CManagerLP.GetServerAddresses(eXPorter2Logic.Current.user.UserName);
                if (l.IndexOf(paramState.data.serverPath) == -1)
                {
                    CManagerLP.AddServerAddresses(eXPorter2Logic.Current.user.UserName, paramState.data.serverPath);
                }
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Builds a new LP line from the current form. The line type number depends on the copy
        /// type, and any copy type not listed takes 5.
        /// </summary>
        public LPLine GetLine()
        {
            ParamStateCopy paramState = this.GatherState();
            int lpLineType;
            switch (paramState.data.copyType)
            {
                case ECopyType.MoveFolder:
                    lpLineType = 4;
                    break;

                case ECopyType.MoveFiles:
                    lpLineType = 7;
                    break;

                case ECopyType.CopyAndMoveFiles:
                    lpLineType = 6;
                    break;

                default:
                    lpLineType = 5;
                    break;
            }

            return new LPLineProcessCopy(lpLineType, paramState);
        }

        /// <summary>
        /// Replaces the state of the existing copy line at StepIndex. StepIndex.Value throws when
        /// StepIndex is null, and the cast throws if that line is not an LPLineProcessCopy.
        /// </summary>
        public void ApplyUpdate()
        {
            LPLineProcessCopy line = (LPLineProcessCopy) LPManager.LPLines.GetLine(
                ((ILPStepProc)this.Page).StepIndex.Value);
            line.paramState = this.GatherState();
        }
    }
}
