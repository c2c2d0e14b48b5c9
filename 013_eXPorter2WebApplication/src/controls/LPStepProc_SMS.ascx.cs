/*
 * Provides the web form control for editing one SMS step of an LP line list: sender, phone
 * recipients, SMTP connection, message text and, optionally, a range of an Excel sheet whose data
 * goes with the message. The step's values travel as a ParamStateSMS. LocalState loads them from
 * the session, from the existing line at StepIndex, or from defaults, and MyDataBind copies them
 * into the controls. GatherState reads the controls back into a new ParamStateSMS, which GetLine
 * and ApplyUpdate store as an LPLineProcessSMS. Browsing for a workbook parks the gathered state
 * in a session dictionary under a random key before redirecting, so it can be restored on return.
 * Sheet and range dropdowns and the HTML preview are rebuilt on every selection postback, and
 * OnPreRender hands client IDs and global SMS defaults to the client-side exp_lpStepParamsSMS
 * object.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.lp;
using eXPorter2Logic.reportExport;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_SMS : eControl, ILPStepControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Focus is set only on the first request, so postbacks raised by the dropdowns leave
            // the focus where the user had it.
            if (!IsPostBack)
            {
                Page.SetFocus(TextBoxFrom);
            }
        }

        protected void ButtonBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // The displayed workbook text is turned back into a relative path, and an empty
                // result is changed to null below, so an empty path and no path reach the file
                // chooser alike as null.
                String folder = CExportReportManager.DisplayTextToRelativeDir(TextBoxWorkbook.Text.Trim(), true);

                if (folder != null && folder.Length == 0)
                {
                    folder = null;
                }

                // The current form values are saved in the session under a random key, and that
                // key goes into the return address built by the page, so LocalState can find them
                // again through the page's Index after the chooser sends the user back.
                int index = SaveState();
                String addrBack = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, index, 0);
                // Leaves this page for the file chooser, starting in the workbook's folder when
                // one is known, with addrBack as the address to return to.
                HistoryManager.Redirect(ChooseAnyFile.GetRedirectAddressFS(EFSEntryType.unknown, null, folder, addrBack));
            }
            catch (Exception exc)
            {
                // Any failure, including a bad port number in GatherState, is shown as an alert
                // anchored to the clicked button instead of breaking the page.
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Path, Index and StepIndex all read from the hosting page, which must implement
        /// ILPStepProc; on any other page the cast throws InvalidCastException.
        /// </summary>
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

        public void MyDataBind()
        {
            try
            {
                ParamStateSMS ps = LocalState;

                // A workbook Path supplied by the page, for example after returning from the file
                // chooser, replaces the stored path when it differs or when a refresh is flagged.
                // The sheet list is then reloaded and the selection reset to -1, because an old
                // index may point at a different sheet in the new list.
                if (Path != null && (ps.data.workbookPath != Path || ps.data.needsSheetListRefreshing))
                {
                    ps.data.workbookPath = Path;
                    // The stored path is resolved for the current user's name through
                    // GetRelFilePathAtAnotherUser before the workbook is opened to list its
                    // sheets.
                    ps.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(Path, Current.user.UserName)).ToArray();
                    ps.data.selectedSheetIndex = -1;
                    ps.data.needsSheetListRefreshing = false;
                }

                // Copies every stored field into its control, so the form shows the state chosen
                // by LocalState.
                TextBoxFrom.Text = ps.data.fromAddress;
                TextBoxToPhone.Text = ps.data.toPhone;
                TextBoxCCPhone.Text = ps.data.ccPhone;
                TextBoxBCCPhone.Text = ps.data.bccPhone;
                TextBoxSMTP.Text = ps.data.smtpAddress;
                CheckBoxChangeSMTPSettings.Checked = ps.data.changeSMTPSettings;
                TextBoxSMTPUserName.Text = ps.data.smtpUsername;
                // The password boxes get their values here as well, and OnPreRender copies them
                // into hidden fields and sets them again through the startup script.
                TextBoxSMTPPassword.Text = ps.data.smtpPassword;
                TextBoxSMTPPort.Text = ps.data.smtpPort.ToString();
                chkSSL.Checked = ps.data.useSSL;
                chkDefault.Checked = ps.data.useGlobalSettings;
                TextBoxTo.Text = ps.data.toAddress;
                TextBoxPassword.Text = ps.data.password;
                TextBoxText.Text = ps.data.text;
                chkSendData.Checked = ps.data.sendData;


                // A null or whitespace-only workbook path counts as no workbook; the sheet and
                // range dropdowns are then left as they are.
                String sharedFolder = ps.data.workbookPath != null && ps.data.workbookPath.Trim().Length > 0 ? ps.data.workbookPath : null;
                TextBoxWorkbook.Text = CExportReportManager.GenerateDisplayFolder(sharedFolder, true);
                if (sharedFolder != null)
                {
                    // The flag can only still be set here when the page supplied no Path, because
                    // the block above clears it otherwise. The selected sheet is kept by name
                    // across the reload: if "Data" was at index 2 and is now at index 0, the
                    // selection becomes 0, and if it is gone, IndexOf gives -1 and no sheet is
                    // selected.
                    if (ps.data.needsSheetListRefreshing)
                    {
                        String selectedSheet = null;
                        if (ps.data.sheetArray != null && ps.data.selectedSheetIndex >= 0 && ps.data.selectedSheetIndex < ps.data.sheetArray.Length)
                        {
                            selectedSheet = ps.data.sheetArray[ps.data.selectedSheetIndex];
                        }

                        ps.data.sheetArray = ExcelUtils.GetSheetNames(FolderUtils.GetRelFilePathAtAnotherUser(ps.data.workbookPath, Current.user.UserName)).ToArray();
                        ps.data.selectedSheetIndex = -1;
                        ps.data.needsSheetListRefreshing = false;

                        if (selectedSheet != null)
                        {
                            ps.data.selectedSheetIndex = Array.IndexOf(ps.data.sheetArray, selectedSheet);
                        }
                    }

                    // The sheet list is bound fresh on every call, so it always matches
                    // sheetArray, whose indexes selectedSheetIndex refers to.
                    ddlSheet.Items.Clear();
                    ddlSheet.DataSource = ps.data.sheetArray;
                    ddlSheet.DataBind();

                    // Range dropdowns exist only once a sheet is selected. MyDataBindRange fills
                    // them with values clamped to the sheet, and each saved value below overrides
                    // that choice only when it is actually present in the list.
                    if (ps.data.selectedSheetIndex >= 0)
                    {
                        ddlSheet.SelectedIndex = ps.data.selectedSheetIndex;
                        MyDataBindRange(ps);
                        // Columns are stored as numbers but the dropdown holds captions, so the
                        // lookup and the selection both go through GenerateExcelColumnCaption.
                        if (ps.data.rangeFromColumn.HasValue && ddlRangeFromColumn.Items.FindByValue(Utils.GenerateExcelColumnCaption(ps.data.rangeFromColumn.Value)) != null)
                        {
                            ddlRangeFromColumn.SelectedValue = Utils.GenerateExcelColumnCaption(ps.data.rangeFromColumn.Value);
                        }

                        // Row lists collapse all but one hundred-row group into a single "N+"
                        // item, so a saved row is found only if it lies in the expanded group.
                        // OnDDLRangeRowChange reacts only to "N+" values and leaves the list
                        // unchanged for the plain number selected here.
                        if (ps.data.rangeFromRow.HasValue && ddlRangeFromRow.Items.FindByValue(ps.data.rangeFromRow.Value.ToString()) != null)
                        {
                            ddlRangeFromRow.SelectedValue = ps.data.rangeFromRow.Value.ToString();
                            OnDDLRangeRowChange(ddlRangeFromRow);
                        }

                        if (ps.data.rangeToColumn.HasValue && ddlRangeToColumn.Items.FindByValue(Utils.GenerateExcelColumnCaption(ps.data.rangeToColumn.Value)) != null)
                        {
                            ddlRangeToColumn.SelectedValue = Utils.GenerateExcelColumnCaption(ps.data.rangeToColumn.Value);
                        }

                        if (ps.data.rangeToRow.HasValue && ddlRangeToRow.Items.FindByValue(ps.data.rangeToRow.Value.ToString()) != null)
                        {
                            ddlRangeToRow.SelectedValue = ps.data.rangeToRow.Value.ToString();
                            OnDDLRangeRowChange(ddlRangeToRow);
                        }
                        // The preview is built from ps, the same state whose range was just
                        // applied.
                        MyDataBindPreview(ps);
                    }
                }


            }
            catch (Exception exc)
            {
                // Errors during binding are reported as an alert with the "errorSMS" key, anchored
                // to this control.
                WebUtils.Alert(MyError.Print(exc), "errorSMS", this);
            }
        }

        #region Private methods of controls
        /// <summary>
        /// Utils.random.Next gives a non-negative int as the key, and SetStateToSession overwrites
        /// any earlier entry stored under the same key.
        /// </summary>
        private int SaveState()
        {
            ParamStateSMS stateClass = GatherState();
            int newIndex = Utils.random.Next();

            SetStateToSession(newIndex, stateClass);

            return newIndex;
        }

        /// <summary>
        /// Builds a new ParamStateSMS from what the user currently sees. The SMTP user name and
        /// both passwords are read from the hidden fields, not the text boxes; OnPreRender fills
        /// those fields, and the client script receives both sets of IDs.
        /// </summary>
        private ParamStateSMS GatherState()
        {
            string from = TextBoxFrom.Text.Trim();
            string toPhone = TextBoxToPhone.Text.Trim();
            string ccPhone = TextBoxCCPhone.Text.Trim();
            string bccPhone = TextBoxBCCPhone.Text.Trim();
            string addressSMTP = TextBoxSMTP.Text.Trim();
            bool changesmtpSettings = CheckBoxChangeSMTPSettings.Checked;
            string smtpUsername = HiddenFieldSMTPUsername.Value.Trim();
            string smtpPassword = HiddenFieldSMTPPassword.Value;
            String to = TextBoxTo.Text.Trim();
            String password = HiddenFieldPassword.Value;
            // int.Parse throws FormatException on empty or non-numeric port text, and that
            // exception reaches the callers' catch blocks.
            int smtpPort = int.Parse(TextBoxSMTPPort.Text);
            bool ssl = chkSSL.Checked;
            bool useDefaultSettings = chkDefault.Checked;
            String text = TextBoxText.Text;
            bool sendData = chkSendData.Checked;

            String workbookPath = CExportReportManager.DisplayTextToRelativeDir(TextBoxWorkbook.Text.Trim(), true);
            // A SelectedIndex of -1 means nothing is selected in that dropdown and becomes null in
            // the state.
            String sheetName = ddlSheet.SelectedIndex >= 0 ? ddlSheet.SelectedValue : null;
            // The column caption chosen in the dropdown is converted back to a column number for
            // storage.
            int? rangeFromColumn = ddlRangeFromColumn.SelectedIndex >= 0 ? (int?)Utils.ExcelColumnCaptionToColumnNumber(ddlRangeFromColumn.SelectedValue) : null;
            int? rangeFromRow = ddlRangeFromRow.SelectedIndex >= 0 ? (int?)int.Parse(ddlRangeFromRow.SelectedValue) : null;
            int? rangeToColumn = ddlRangeToColumn.SelectedIndex >= 0 ? (int?)Utils.ExcelColumnCaptionToColumnNumber(ddlRangeToColumn.SelectedValue) : null;
            int? rangeToRow = ddlRangeToRow.SelectedIndex >= 0 ? (int?)int.Parse(ddlRangeToRow.SelectedValue) : null;
            // With data sending off, every workbook and range field is cleared, so the stored step
            // keeps no workbook reference at all.
            if (!sendData)
            {
                workbookPath = null;
                sheetName = null;
                rangeFromColumn = null;
                rangeFromRow = null;
                rangeToColumn = null;
                rangeToRow = null;
            }

            // Using global settings replaces the sender, SMTP and address fields with the stored
            // SMSSettings. If no settings exist, the typed values are kept, and the phone numbers
            // and text always come from the form.
            if (useDefaultSettings)
            {
                SMSSettings settings = SMSManager.GetSMSSettings();
                if(settings != null)
                {
                    from = settings.addressFrom;
                    addressSMTP = settings.smtpAddress;
                    changesmtpSettings = settings.smtpUseCredentials;
                    smtpUsername = settings.smtpUsername;
                    smtpPassword = settings.smtpPassword;
                    to = settings.addressTo;
                    password = settings.password;
                    smtpPort = settings.port;
                    ssl = settings.ssl;
                }
            }

            ParamStateSMS paramSMSStateClass = new ParamStateSMS(from, toPhone, ccPhone, bccPhone, addressSMTP, changesmtpSettings, smtpUsername, smtpPassword, smtpPort, ssl, useDefaultSettings, to, password, 
                text, sendData,
                workbookPath, sheetName, rangeFromColumn, rangeFromRow, rangeToColumn, rangeToRow);

            return paramSMSStateClass;
        }

        /// <summary>
        /// No validation is done here; the OK click is always accepted.
        /// </summary>
        public bool OnButtonOKClick()
        {
            return true;
        }

        /// <summary>
        /// State is looked up in a fixed order: the session entry for the page's Index, then a copy
        /// of the existing SMS line at StepIndex, then defaults. A session entry is returned as the
        /// stored object, so changes MyDataBind makes to it stay in the dictionary.
        /// </summary>
        private ParamStateSMS LocalState
        {
            get
            {
                if(Index != null)
                {
                    ParamStateSMS ps = GetStateFromSession(Index.Value);
                    if(ps != null)
                    {
                        return ps;
                    }
                }

                // StepIndex must lie inside the line list, and a line that is not an
                // LPLineProcessSMS yields null from the as cast and falls through to the defaults.
                if (StepIndex != null && StepIndex.Value >= 0 && StepIndex.Value < LPManager.LPLines.Count)
                {
                    LPLineProcessSMS line = LPManager.LPLines.GetLine(StepIndex.Value) as LPLineProcessSMS;
                    if (line != null)
                    {
                        return new ParamStateSMS(line.paramState);
                    }
                }

                // Defaults leave all text fields null, turn data sending off, and take the port,
                // SSL and global-settings flags from LPLineProcessSMS constants.
                return new ParamStateSMS(null, null, null, null, null, false, null, null, LPLineProcessSMS.defSmtpPort, LPLineProcessSMS.defUseSSL, LPLineProcessSMS.defUseGlobalSettings, 
                    null, null, null, 
                    false,
                    null, null, null, null, null, null);
            }
        }

        /// <summary>
        /// All saved states share one dictionary in the session, keyed by the random index; a
        /// missing dictionary or key gives null.
        /// </summary>
        private static ParamStateSMS GetStateFromSession(int index)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateSMS> dict = session[oldWSKeys.LPStepSMS_TempParamSMSDict] as Dictionary<int, ParamStateSMS>;
            if (dict != null && dict.ContainsKey(index))
            {
                return dict[index];
            }
            return null;
        }

        /// <summary>
        /// The dictionary is created on first use and stored in the session, and later writes add
        /// to it.
        /// </summary>
        private static void SetStateToSession(int index, ParamStateSMS paramState)
        {
            HttpSessionState session = HttpContext.Current.Session;
            Dictionary<int, ParamStateSMS> dict = session[oldWSKeys.LPStepSMS_TempParamSMSDict] as Dictionary<int, ParamStateSMS>;
            if (dict == null)
            {
                // Without this, the first SaveState in a session would find no dictionary and have
                // nowhere to store the state.
                dict = new Dictionary<int, ParamStateSMS>();
                session[oldWSKeys.LPStepSMS_TempParamSMSDict] = dict;
            }
            dict[index] = paramState;
        }

        /// <summary>
        /// Drops the saved states of every index in this session at once, not just the current one.
        /// </summary>
        public void ClearSessionParamState()
        {
            Session[oldWSKeys.LPStepSMS_TempParamSMSDict] = null;
        }

        /// <summary>
        /// All of this runs only when the control is visible, so a hidden step emits no script and
        /// leaves its hidden fields untouched.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (Visible)
            {
                StringBuilder sb = new StringBuilder();

                //store in hidden fields the values of the fields with passwords
                HiddenFieldSMTPUsername.Value = TextBoxSMTPUserName.Text;
                HiddenFieldSMTPPassword.Value = TextBoxSMTPPassword.Text;
                HiddenFieldPassword.Value = TextBoxPassword.Text;
                //show the values in the password controls
                sb.Append("document.getElementById('" + TextBoxSMTPPassword.ClientID + "').value = '" + Common.EscapeValueForJavascript(TextBoxSMTPPassword.Text) + "';\r\n");
                sb.Append("document.getElementById('" + TextBoxPassword.ClientID + "').value = '" + Common.EscapeValueForJavascript(TextBoxPassword.Text) + "';\r\n");

                // Global defaults go to the client so the script can show them when the default
                // checkbox is used. Strings are escaped for a quoted JavaScript literal, the port
                // and flags are written as bare literals, and both default passwords are always
                // sent as empty strings.
                SMSSettings settings = SMSManager.GetSMSSettings();
                if (settings != null)
                {
                    sb.Append(string.Format("exp_lpStepParamsSMS.defFromAddress = '{0}';\r\n", Common.EscapeValueForJavascript(settings.addressFrom)));
                    sb.Append(string.Format("exp_lpStepParamsSMS.defSmtpAddress = '{0}';\r\n", Common.EscapeValueForJavascript(settings.smtpAddress)));
                    sb.Append(string.Format("exp_lpStepParamsSMS.defSmtpPort = {0};\r\n", settings.port));
                    sb.Append(string.Format("exp_lpStepParamsSMS.defSmtpUseCredentials = {0};\r\n", settings.smtpUseCredentials ? "true" : "false"));
                    sb.Append(string.Format("exp_lpStepParamsSMS.defSmtpUsername = '{0}';\r\n", Common.EscapeValueForJavascript(settings.smtpUsername)));
                    sb.Append("exp_lpStepParamsSMS.defSmtpPassword = '';\r\n");
                    sb.Append(string.Format("exp_lpStepParamsSMS.defSSL = {0};\r\n", settings.ssl ? "true" : "false"));
                    sb.Append(string.Format("exp_lpStepParamsSMS.defToAddress = '{0}';\r\n", Common.EscapeValueForJavascript(settings.addressTo)));
                    sb.Append("exp_lpStepParamsSMS.defPassword = '';\r\n");
                }
                else 
                {
                    // Without global settings the default checkbox is turned off and disabled;
                    // GatherState then keeps the typed values even if a stale checked value
                    // arrives.
                    chkDefault.Enabled = false;
                    chkDefault.Checked = false;
                }

                // The script receives ClientID values because the HTML ids ASP.NET renders inside
                // naming containers differ from the server IDs.
                sb.Append("exp_lpStepParamsSMS.chkDefault_Id = '" + chkDefault.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxFrom_Id = '" + TextBoxFrom.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxSMTP_Id = '" + TextBoxSMTP.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxSMTPPort_Id = '" + TextBoxSMTPPort.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.chkSSL_Id = '" + chkSSL.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.chkChangeSMTPSettings_Id = '" + CheckBoxChangeSMTPSettings.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxSMTPUserName_Id = '" + TextBoxSMTPUserName.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxSMTPPassword_Id = '" + TextBoxSMTPPassword.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxPassword_Id = '" + TextBoxPassword.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxTo_Id = '" + TextBoxTo.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.chkSendData_Id = '" + chkSendData.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.TextBoxWorkbook_Id = '" + TextBoxWorkbook.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.ddlSheet_Id = '" + ddlSheet.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.ddlRangeFromColumn_Id = '" + ddlRangeFromColumn.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.ddlRangeFromRow_Id = '" + ddlRangeFromRow.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.ddlRangeToColumn_Id = '" + ddlRangeToColumn.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.ddlRangeToRow_Id = '" + ddlRangeToRow.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.ButtonBrowse_Id = '" + ButtonBrowse.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.HiddenFieldSMTPUsername_Id = '" + HiddenFieldSMTPUsername.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.HiddenFieldSMTPPassword_Id = '" + HiddenFieldSMTPPassword.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.HiddenFieldPassword_Id = '" + HiddenFieldPassword.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.vceUserName_Id = '" + ValidatorCalloutExtenderUserName.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.vceWorkbook_Id = '" + ValidatorCalloutExtenderWorkbook.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.vceRangeFromColumn_Id = '" + ValidatorCalloutExtenderRangeFromColumn.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.vceRangeFromRow_Id = '" + ValidatorCalloutExtenderRangeFromRow.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.vceRangeToColumn_Id = '" + ValidatorCalloutExtenderRangeToColumn.ClientID + "';\r\n");
                sb.Append("exp_lpStepParamsSMS.vceRangeToRow_Id = '" + ValidatorCalloutExtenderRangeToRow.ClientID + "';\r\n");
                // vca_arr collects the callout extenders for the sender, SMTP address, port and
                // user name so the script can handle them as a group.
                sb.Append("exp_lpStepParamsSMS.vca_arr = [];\r\n");
                sb.Append("exp_lpStepParamsSMS.vca_arr.push('" + ValidatorCalloutExtenderFrom.ClientID + "');\r\n");
                sb.Append("exp_lpStepParamsSMS.vca_arr.push('" + ValidatorCalloutExtenderFrom2.ClientID + "');\r\n");
                sb.Append("exp_lpStepParamsSMS.vca_arr.push('" + ValidatorCalloutExtenderSMTP.ClientID + "');\r\n");
                sb.Append("exp_lpStepParamsSMS.vca_arr.push('" + ValidatorCalloutExtenderSMTPPort.ClientID + "');\r\n");
                sb.Append("exp_lpStepParamsSMS.vca_arr.push('" + ValidatorCalloutExtenderUserName.ClientID + "');\r\n");
                sb.Append("exp_lpStepParamsSMS.CollapsiblePanelExt_Id = '" + CollapsiblePanelExt.ClientID + "';\r\n");
                // OnLoad is appended last, so it runs only after every field of
                // exp_lpStepParamsSMS has been assigned.
                sb.Append("exp_lpStepParamsSMS.OnLoad();\r\n");
                // The script is registered under a fixed type and key, and ScriptManager ignores a
                // second registration with the same type and key in one request.
                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sb.ToString(), true);
            }

            // The base call comes after the control changes above, so the enabled and checked
            // state set for chkDefault is part of what gets rendered.
            base.OnPreRender(e);
        }

        #endregion

        #region Interface implementation
        /// <summary>
        /// Builds a new line from the current form and never touches the existing line list.
        /// </summary>
        public LPLine GetLine()
        {
            ParamStateSMS paramState = GatherState();
            return new LPLineProcessSMS(paramState);
        }

        /// <summary>
        /// Requires a non-null StepIndex, since .Value throws otherwise, and an LPLineProcessSMS at
        /// that index, since the cast throws otherwise. The line's state is replaced in place with
        /// the gathered values.
        /// </summary>
        public void ApplyUpdate()
        {
            LPLineProcessSMS line = (LPLineProcessSMS)LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);

            line.paramState = GatherState();
        }
        #endregion

        #region Data range
        /// <summary>
        /// The last sheet size is kept in ViewState so it survives postbacks, and expanding a row
        /// group can reuse it instead of opening the workbook again.
        /// </summary>
        private CSheetSize LastSheetSize
        {
            get
            {
                return ViewState["LastSheetSize"] as CSheetSize;
            }
            set
            {
                ViewState["LastSheetSize"] = value;
            }
        }

        /// <summary>
        /// Overload that first gathers the state from the current controls.
        /// </summary>
        private CSheetSize GatherSheetSize()
        {
            ParamStateSMS paramState = GatherState();
            return GatherSheetSize(paramState);
        }

        /// <summary>
        /// Returns null unless a sheet index within sheetArray and a workbook path are both
        /// present. Otherwise it opens the workbook and fills the first and last column and row of
        /// the sheet through out parameters.
        /// </summary>
        private CSheetSize GatherSheetSize(ParamStateSMS paramState)
        {
            if (paramState.data.selectedSheetIndex >= 0 && paramState.data.sheetArray != null && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length && paramState.data.workbookPath != null)
            {

                String sheetName = paramState.data.sheetArray[paramState.data.selectedSheetIndex];
                CSheetSize sheetSize = new CSheetSize();
                String fileAbsPath = FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName);
                ExcelUtils.GetSheetSize(fileAbsPath, sheetName, out sheetSize.firstCol, out sheetSize.firstRow, out sheetSize.lastCol, out sheetSize.lastRow);

                return sheetSize;
            }

            return null;
        }

        private void MyDataBindPreview()
        {
            ParamStateSMS paramState = GatherState();
            MyDataBindPreview(paramState);
        }

        private void MyDataBindPreview(ParamStateSMS paramState)
        {
            // A preview is shown only when data sending is on and a valid sheet of a known
            // workbook is selected; otherwise the whole panel is hidden.
            if (paramState.data.sendData && paramState.data.selectedSheetIndex >= 0 && paramState.data.sheetArray != null && paramState.data.selectedSheetIndex < paramState.data.sheetArray.Length && paramState.data.workbookPath != null)
            {
                String fileAbsPath = FolderUtils.GetRelFilePathAtAnotherUser(paramState.data.workbookPath, Current.user.UserName);
                // A null result from ExportToHtmlPreview hides the literal and shows
                // LabelPreviewNooLarge instead, while the panel itself stays visible.
                String div = ExcelUtils.ExportToHtmlPreview(fileAbsPath, paramState.data.sheetArray[paramState.data.selectedSheetIndex], paramState.data.rangeFromColumn, paramState.data.rangeFromRow, paramState.data.rangeToColumn, paramState.data.rangeToRow, true, "563px");
                if (div == null)
                {
                    LiteralPreview.Visible = false;
                    LabelPreviewNooLarge.Visible = true;
                }
                else
                {
                    LiteralPreview.Text = div;
                    LiteralPreview.Visible = true;
                    LabelPreviewNooLarge.Visible = false;
                }
                PanelPreview.Visible = true;
            }
            else
            {
                PanelPreview.Visible = false;
            }
        }

        /// <summary>
        /// On a new sheet, the range values still held by the old dropdowns are clamped to the new
        /// sheet by MyDataBindRange before the preview is redrawn.
        /// </summary>
        protected void ddlSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ParamStateSMS paramState = GatherState();
                MyDataBindRange(paramState);
                MyDataBindPreview(paramState);
            }
            catch(Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        /// <summary>
        /// All four lists are cleared first, so they stay empty when the sheet size cannot be read.
        /// The size comes from the current controls through GatherSheetSize(), not from paramState,
        /// and it is cached in LastSheetSize.
        /// </summary>
        private void MyDataBindRange(ParamStateSMS paramState)
        {
            ddlRangeFromColumn.Items.Clear();
            ddlRangeFromRow.Items.Clear();
            ddlRangeToColumn.Items.Clear();
            ddlRangeToRow.Items.Clear();

            CSheetSize sheetSize = GatherSheetSize();
            LastSheetSize = sheetSize;
            if (sheetSize != null && sheetSize.IsSet())
            {
                // Saved bounds are clamped into the sheet, and missing ones default to the sheet's
                // edges. For a sheet with rows 1 to 250, a saved from-row of 300 becomes
                // min(max(300,1),250)=250, and a missing to-row becomes 250.
                int chosenRangeFromRow = paramState.data.rangeFromRow.HasValue ? Math.Min(Math.Max(paramState.data.rangeFromRow.Value, sheetSize.firstRow.Value), sheetSize.lastRow.Value) : sheetSize.firstRow.Value;
                int chosenRangeToRow = paramState.data.rangeToRow.HasValue ? Math.Max(Math.Min(paramState.data.rangeToRow.Value, sheetSize.lastRow.Value), sheetSize.firstRow.Value) : sheetSize.lastRow.Value;
                int chosenRangeFromCol = paramState.data.rangeFromColumn.HasValue ? Math.Min(Math.Max(paramState.data.rangeFromColumn.Value, sheetSize.firstCol.Value), sheetSize.lastCol.Value) : sheetSize.firstCol.Value;
                int chosenRangeToCol = paramState.data.rangeToColumn.HasValue ? Math.Max(Math.Min(paramState.data.rangeToColumn.Value, sheetSize.lastCol.Value), sheetSize.firstCol.Value) : sheetSize.lastCol.Value;
                // Both column lists share one caption array, but each row list is built around its
                // own chosen row, so each one expands the hundred-row group that holds its
                // selection.
                String[] aColumns = GenColumnArray(sheetSize.firstCol.Value, sheetSize.lastCol.Value);
                String[] aChosenRow = GenRowArray(sheetSize.firstRow.Value, sheetSize.lastRow.Value, chosenRangeFromRow);
                String[] aChosenRowRangeTo = GenRowArray(sheetSize.firstRow.Value, sheetSize.lastRow.Value, chosenRangeToRow);

                ddlRangeFromColumn.DataSource = aColumns;
                ddlRangeFromColumn.DataBind();
                ddlRangeFromColumn.SelectedValue = Utils.GenerateExcelColumnCaption(chosenRangeFromCol);

                ddlRangeFromRow.DataSource = aChosenRow;
                ddlRangeFromRow.DataBind();
                ddlRangeFromRow.SelectedValue = chosenRangeFromRow.ToString();

                ddlRangeToColumn.DataSource = aColumns;
                ddlRangeToColumn.DataBind();
                ddlRangeToColumn.SelectedValue = Utils.GenerateExcelColumnCaption(chosenRangeToCol);

                ddlRangeToRow.DataSource = aChosenRowRangeTo;
                ddlRangeToRow.DataBind();
                ddlRangeToRow.SelectedValue = chosenRangeToRow.ToString();
            }
        }

        protected void ddlRangeFromColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changing a column only changes the range, so the row lists stay as they are and
                // just the preview is redrawn.
                MyDataBindPreview();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        /// <summary>
        /// A plain row number needs no change. A value "N+" expands the hundred-row group that
        /// holds N and selects N: for rows 5 to 250, choosing "100+" gives the list "5+", 100 to
        /// 199, "200+".
        /// </summary>
        private void OnDDLRangeRowChange(DropDownList ddl)
        {
            string value = ddl.SelectedValue;
            int v;
            if (int.TryParse(value, out v))
            {
                //it's a number
            }
            else if (value.EndsWith("+") && int.TryParse(value.Substring(0, value.Length - 1), out v))
            {
                //extend the list with some more items
                ddl.Items.Clear();
                // The cached sheet size is reused, and the workbook is opened again only when the
                // cache is empty or incomplete.
                if (LastSheetSize == null || !LastSheetSize.IsSet())
                {
                    LastSheetSize = GatherSheetSize();
                }

                // If the sheet size still cannot be found, the list stays empty after the Clear
                // above.
                if (LastSheetSize != null && LastSheetSize.IsSet())
                {
                    String[] a = GenRowArray(LastSheetSize.firstRow.Value, LastSheetSize.lastRow.Value, v);
                    ddl.DataSource = a;
                    ddl.DataBind();
                    ddl.SelectedValue = v.ToString();
                }
            }
        }

        protected void ddlRangeFromRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any "N+" choice is expanded before the preview is drawn, so GatherState inside
                // MyDataBindPreview reads a plain number that int.Parse accepts.
                OnDDLRangeRowChange(ddlRangeFromRow);
                MyDataBindPreview();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        protected void ddlRangeToColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MyDataBindPreview();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        protected void ddlRangeToRow_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                OnDDLRangeRowChange(ddlRangeToRow);
                MyDataBindPreview();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns one caption for each column number from first to last inclusive, in order, with
        /// an array sized for exactly that span.
        /// </summary>
        private String[] GenColumnArray(int firstColNumber, int lastColNumber)
        {
            String[] a = new String[lastColNumber - firstColNumber + 1];
            int index = 0;
            for (int col = firstColNumber; col <= lastColNumber; col++)
            {
                a[index++] = Utils.GenerateExcelColumnCaption(col);
            }

            return a;
        }

        /// <summary>
        /// Splits the rows into groups of 100 by floor(row/100). Only the group holding
        /// chosenRowNumber is listed row by row, and each other group becomes one "N+" item, where
        /// N is firstRowNumber for the first group and the group's start otherwise. For rows 5 to
        /// 250 with 120 chosen: "5+", 100 to 199, "200+".
        /// </summary>
        private static String[] GenRowArray(int firstRowNumber, int lastRowNumber, int chosenRowNumber)
        {
            int groupOfFirstRow = (int)Math.Floor(((double)firstRowNumber) / 100);
            int groupOfLastRow = (int)Math.Floor(((double)lastRowNumber) / 100);
            int groupsOfChosenRow = (int)Math.Floor(((double)chosenRowNumber) / 100);

            List<String> list = new List<String>();

            for (int i = groupOfFirstRow; i <= groupOfLastRow; i++)
            {
                if (i == groupsOfChosenRow)
                {
                    int min;
                    // The expanded group is cut to firstRowNumber and lastRowNumber at the sheet's
                    // ends; inner groups run from i*100 to (i+1)*100-1.
                    if (i == groupOfFirstRow)
                    {
                        min = firstRowNumber;
                    }
                    else
                    {
                        min = i * 100;
                    }
                    int max;
                    if (i == groupOfLastRow)
                    {
                        max = lastRowNumber;
                    }
                    else
                    {
                        max = (i + 1) * 100 - 1;
                    }

                    for (int j = min; j <= max; j++)
                    {
                        list.Add(j.ToString());
                    }
                }
                else
                {
                    if (i == groupOfFirstRow)
                    {
                        list.Add(string.Format("{0}+", firstRowNumber));
                    }
                    else
                    {
                        // Every "N+" item names a row inside its own group, so
                        // OnDDLRangeRowChange, which takes the group of N, expands exactly that
                        // group.
                        list.Add(string.Format("{0}+", Math.Max(i * 100, 1)));
                    }
                }
            }

            return list.ToArray();
        }
        #endregion
    }
}
