/*
 * Edits one email step of an LP line list: recipients, sender, SMTP settings, subject, message and
 * a list of attachment paths. Form values are gathered into a ParamStateEmail and kept in a
 * session dictionary under an integer index, so they survive redirects to the file chooser and
 * back. On return, MyDataBind loads that state (or the saved step line, or defaults), writes the
 * chosen path into its attachment slot and refills the controls. GetLine and ApplyUpdate turn the
 * current form into a new step line or write it into an existing one. OnPreRender passes control
 * ids and global defaults to the client-side exp_lpStepParamsEmail script.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls {
    public partial class LPStepProc_Email : eControl, ILPStepControl {
        #region eventHandlers


        /// <summary>
        /// Focus goes to the To box only on the first load, so postbacks keep the user's focus
        /// where it was.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e) {
            if (!IsPostBack) {
                Page.SetFocus(TextBoxToAddress);
            }
        }

        /// <summary>
        /// Saves the form, adds an empty slot to the saved attachment list and redirects back, so
        /// the page rebuilds with one more attachment row.
        /// </summary>
        protected void lnkAttachAnotherFile_Click(Object sender, EventArgs e) {
            try {
                // With no session index yet, SaveState picks a new one; either way the return
                // address carries that index so MyDataBind finds the saved form again.
                int? aindex = Index;
                if (aindex != null) {
                    SaveState((int)aindex);
                } else {
                    aindex = SaveState();
                }
                string redirectAddressForAdd = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, (int)aindex, 0);
                ParamStateEmail state = GetState(aindex, null);
                if (state.data.attachmentList == null) {
                    state.data.attachmentList = new List<String>();
                }
                // A null entry becomes a repeater row with no path, which BrowseAttachment later
                // hands to the file chooser as "no file chosen".
                state.data.attachmentList.Add(null);
                Response.Redirect(redirectAddressForAdd);
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #endregion

        /// <summary>
        /// These four values come from the hosting page, which must implement ILPStepProc or the
        /// cast throws.
        /// </summary>
        private string Path {
            get { return ((ILPStepProc)Page).Path; }
        }

        private int? Index {
            get { return ((ILPStepProc)Page).Index; }
        }

        private int? StepIndex {
            get { return ((ILPStepProc)Page).StepIndex; }
        }

        private int? Sequence {
            get { return ((ILPStepProc)Page).Sequence; }
        }

        #region ILPStepControl Members

        /// <summary>
        /// Builds the form from LocalState, which is session state under Index, else the step line
        /// at StepIndex, else defaults.
        /// </summary>
        public void MyDataBind() {
            try {
                ParamStateEmail localState = LocalState;
                // Path and Sequence are both set only when returning from the file chooser; the
                // chosen path then fills that attachment slot, e.g. Sequence 1 replaces the second
                // entry.
                if (Path != null) {
                    if (Sequence != null) {
                        localState.data.attachmentList[(int)Sequence] = Path;
                    }
                }
                TextBoxToAddress.Text = localState.data.toAddress;
                TextBoxCC.Text = localState.data.ccAddress;
                TextBoxBCC.Text = localState.data.bccAddress;
                TextBoxFrom.Text = localState.data.fromAddress;
                TextBoxSMTP.Text = localState.data.smtpAddress;
                CheckBoxChangeSMTPSettings.Checked = localState.data.changeSMTPSettings;
                TextBoxSMTPUserName.Text = localState.data.smtpUsername;
                // With global settings the password box stays empty, so the stored global password
                // is never written into the page.
                TextBoxSMTPPassword.Text = localState.data.useGlobalSettings ? string.Empty : localState.data.smtpPassword;
                TextBoxSubject.Text = localState.data.subject;
                chkSSL.Checked = localState.data.useSSL;
                TextBoxMessage.Text = localState.data.message;
                TextBoxSMTPPort.Text = localState.data.smtpPort.ToString();
                chkDefault.Checked = localState.data.useGlobalSettings;
                // Each list entry becomes a row carrying its position, e.g. two paths give rows 0
                // and 1, which RemoveAttachment and BrowseAttachment use as list indexes.
                List<CEmailAttachmentData> lstAttachments = new List<CEmailAttachmentData>();
                if (localState.data.attachmentList != null) {
                    for (int i = 0; i < localState.data.attachmentList.Count; i++) {
                        string path = localState.data.attachmentList[i];
                        lstAttachments.Add(new CEmailAttachmentData(i, path));
                    }
                }
                RepeaterAttachments.DataSource = lstAttachments;
                RepeaterAttachments.DataBind();
                // With no attachments only the first-attachment link shows; with one or more only
                // the "another file" link shows.
                lnkAttachFile.Visible = (lstAttachments.Count == 0);
                lnkAttachAnotherFile.Visible = !lnkAttachFile.Visible;
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "errorEmail", this);
            }
        }

        /// <summary>
        /// Saves the form first, so edits typed before clicking remove are kept, then deletes the
        /// entry at that position from the saved list and reloads.
        /// </summary>
        public void RemoveAttachment(int attachmentIndex) {
            int? aindex = Index;
            if (aindex != null) {
                SaveState((int)aindex);
            } else {
                aindex = SaveState();
            }
            string redirectAddressForAdd = ((ILPStepProc)Page).GetRedirectAddressForReturn(0, (int)aindex, 0);
            ParamStateEmail state = GetState(aindex, null);
            state.data.attachmentList.RemoveAt(attachmentIndex);
            Response.Redirect(redirectAddressForAdd);
        }

        /// <summary>
        /// Opens the file chooser for one attachment slot, passing its current path as the starting
        /// point.
        /// </summary>
        public void BrowseAttachment(int attachmentIndex) {
            string filePath = LocalState.data.attachmentList[attachmentIndex];
            // An empty path is treated like null, so the chooser gets no starting file.
            if (filePath != null && filePath.Length == 0) filePath = null;
            int? aindex = Index;
            if (aindex != null) {
                SaveState((int)aindex);
            } else {
                aindex = SaveState();
            }
            // The attachment index goes into the return address so the chosen file comes back to
            // the same slot.
            string redirectAddressForText = ((ILPStepProc)Page).GetRedirectAddressForReturn(attachmentIndex, (int)aindex, 0);
            HistoryManager.Redirect(
                ChooseAnyFile.GetRedirectAddressFS(null, null, filePath, redirectAddressForText));
        }

        private int SaveState() {
            return ActualSaveState(null);
        }

        private void SaveState(int index) {
            ActualSaveState(index);
        }

        /// <summary>
        /// With no index a new integer is drawn; the state is stored under it, and an index already
        /// in the dictionary has its entry replaced.
        /// </summary>
        private int ActualSaveState(int? index) {
            ParamStateEmail state = GatherState();
            if (index == null) {
                index = Utils.random.Next();
            }
            SetStateToSession((int)index, state);
            return (int)index;
        }

        /// <summary>
        /// Reads every form field into a new ParamStateEmail; no state is read from the session
        /// here.
        /// </summary>
        private ParamStateEmail GatherState() {
            string toAddress = TextBoxToAddress.Text.Trim();
            string cc = TextBoxCC.Text.Trim();
            string bcc = TextBoxBCC.Text.Trim();
            string subject = TextBoxSubject.Text;
            string message = TextBoxMessage.Text;
            bool useGlobalSettings = chkDefault.Checked;
            List<string> attachmentList = new List<string>();
            foreach (RepeaterItem item in RepeaterAttachments.Items) {
                // Control index 1 in each repeater row is taken to be the EmailAttachment, so the
                // item template layout must keep it at that position.
                EmailAttachment ea = item.Controls[1] as EmailAttachment;
                attachmentList.Add(ea.GetPath());
            }
            string fromAddress;
            string smtpAddress;
            int port;
            bool ssl;
            bool smtpUseCredentials;
            string smtpUsername;
            string smtpPassword;
            // With global settings the sender and SMTP values come from the stored email settings
            // rather than the form; if none are stored this throws instead of saving half a state.
            if (useGlobalSettings) {
                eXPorter2Common.EmailSettings es = eXPorter2Logic.EmailManager.GetEmailSettings();
                if (es != null) {
                    fromAddress = es.addressFrom;
                    smtpAddress = es.smtpAddress;
                    port = es.port;
                    ssl = es.ssl;
                    smtpUseCredentials = es.smtpUseCredentials;
                    smtpUsername = es.smtpUsername;
                    smtpPassword = es.smtpPassword;
                } else throw new Exception("Global email settings are empty.");
            } else {
                fromAddress = TextBoxFrom.Text.Trim();
                smtpAddress = TextBoxSMTP.Text.Trim();
                // A blank or non-numeric port makes int.Parse throw; "25" gives 25.
                port = int.Parse(TextBoxSMTPPort.Text);
                ssl = chkSSL.Checked;
                smtpUseCredentials = CheckBoxChangeSMTPSettings.Checked;
                // Username and password come from the hidden fields, which OnPreRender fills from
                // the text boxes and the client script keeps in step.
                smtpUsername = HiddenFieldUsername.Value.Trim();
                smtpPassword = HiddenFieldPassword.Value;
            }
            ParamStateEmail state = new ParamStateEmail(toAddress, cc, bcc, fromAddress, smtpAddress, smtpUseCredentials, smtpUsername, smtpPassword, attachmentList, subject, message, port, ssl, useGlobalSettings);
            return state;
        }

        private ParamStateEmail LocalState {
            get { return GetState(Index, StepIndex); }
        }

        /// <summary>
        /// Lookup order: saved session state, then the existing step line if stepIndex is within
        /// 0..Count-1 and is an email line, then a state with the class defaults for port, SSL and
        /// global settings.
        /// </summary>
        private static ParamStateEmail GetState(int? index, int? stepIndex) {
            if (index != null) {
                ParamStateEmail state = GetStateFromSession((int)index);
                if (state != null) return state;
            }
            if (stepIndex != null && stepIndex >= 0 && stepIndex < LPManager.LPLines.Count) {
                LPLineProcessEmail line = LPManager.LPLines.GetLine((int)stepIndex) as LPLineProcessEmail;
                if (line != null) {
                    // A new ParamStateEmail is built from the line's state, so edits on the form
                    // go to the copy until ApplyUpdate stores them.
                    return new ParamStateEmail(line.paramState);
                }
            }
            return new ParamStateEmail(null, null, null, null, null, false, null, null, null, null, null, LPLineProcessEmail.defSmtpPort, LPLineProcessEmail.defUseSSL, LPLineProcessEmail.defUseGlobalSettings);
        }

        /// <summary>
        /// Returns null when the session has no dictionary yet or no entry for this index.
        /// </summary>
        private static ParamStateEmail GetStateFromSession(int index) {
            HttpSessionState Session = HttpContext.Current.Session;
            Dictionary<int, ParamStateEmail> tempParamEmailDict =
                Session[oldWSKeys.LPStepEmail_TempParamEmailDict] as Dictionary<int, ParamStateEmail>;
            if (tempParamEmailDict != null) {
                if (tempParamEmailDict.ContainsKey(index)) {
                    return tempParamEmailDict[index];
                }
            }
            return null;
        }

        /// <summary>
        /// Creates and stores the dictionary on first use, so later calls add to the same session
        /// object.
        /// </summary>
        private static void SetStateToSession(int index, ParamStateEmail paramState) {
            HttpSessionState Session = HttpContext.Current.Session;
            Dictionary<int, ParamStateEmail> tempParamEmailDict =
                Session[oldWSKeys.LPStepEmail_TempParamEmailDict] as Dictionary<int, ParamStateEmail>;
            if (tempParamEmailDict == null) {
                tempParamEmailDict = new Dictionary<int, ParamStateEmail>();
                Session[oldWSKeys.LPStepEmail_TempParamEmailDict] = tempParamEmailDict;
            }
            tempParamEmailDict[index] = paramState;
        }

        /// <summary>
        /// Drops the whole dictionary, clearing saved states for every index, not only this
        /// control's.
        /// </summary>
        public void ClearSessionParamState() {
            Session[oldWSKeys.LPStepEmail_TempParamEmailDict] = null;
        }

        /// <summary>
        /// Runs only for a visible control, so a hidden step emits no script.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            if (Visible) {
                StringBuilder sbScript = new StringBuilder();
                // Copies the typed credentials into the hidden fields that GatherState reads on
                // the next postback.
                HiddenFieldUsername.Value = TextBoxSMTPUserName.Text;
                HiddenFieldPassword.Value = TextBoxSMTPPassword.Text;
                // The password text is escaped for a JavaScript string literal before being set on
                // the client.
                sbScript.Append("document.getElementById('" + TextBoxSMTPPassword.ClientID + "').value = '" + eXPorter2Common.Common.EscapeValueForJavascript(TextBoxSMTPPassword.Text) + "';\r\n");
                eXPorter2Common.EmailSettings es = eXPorter2Logic.EmailManager.GetEmailSettings();
                // Global defaults are sent to the script so it can fill the fields when the
                // default checkbox is toggled; the default password is always sent as an empty
                // string.
                if (es != null) {
                    sbScript.Append(string.Format("exp_lpStepParamsEmail.defFromAddress = '{0}';\r\n", eXPorter2Common.Common.EscapeValueForJavascript(es.addressFrom)));
                    sbScript.Append(string.Format("exp_lpStepParamsEmail.defSmtpAddress = '{0}';\r\n", eXPorter2Common.Common.EscapeValueForJavascript(es.smtpAddress)));
                    sbScript.Append(string.Format("exp_lpStepParamsEmail.defSmtpPort = {0};\r\n", es.port));
                    sbScript.Append(string.Format("exp_lpStepParamsEmail.defSmtpUseCredentials = {0};\r\n", es.smtpUseCredentials ? "true" : "false"));
                    sbScript.Append(string.Format("exp_lpStepParamsEmail.defSmtpUsername = '{0}';\r\n", eXPorter2Common.Common.EscapeValueForJavascript(es.smtpUsername)));
                    sbScript.Append("exp_lpStepParamsEmail.defSmtpPassword = '';\r\n");
                    sbScript.Append(string.Format("exp_lpStepParamsEmail.defSSL = {0};\r\n", es.ssl ? "true" : "false"));
                } else {
                    // Without stored global settings the default option cannot be chosen, which
                    // also keeps GatherState from reaching its exception on this path.
                    chkDefault.Enabled = false;
                    chkDefault.Checked = false;
                }
                sbScript.Append("exp_lpStepParamsEmail.chkDefault_Id = '" + chkDefault.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.TextBoxFrom_Id = '" + TextBoxFrom.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.TextBoxSMTP_Id = '" + TextBoxSMTP.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.TextBoxSMTPPort_Id = '" + TextBoxSMTPPort.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.chkSSL_Id = '" + chkSSL.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.CheckBoxChangeSMTPSettings_Id = '" + CheckBoxChangeSMTPSettings.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.TextBoxSMTPUserName_Id = '" + TextBoxSMTPUserName.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.TextBoxSMTPPassword_Id = '" + TextBoxSMTPPassword.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.HiddenFieldUsername_Id = '" + HiddenFieldUsername.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.HiddenFieldPassword_Id = '" + HiddenFieldPassword.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.ValidatorCalloutExtenderUserName_Id = '" + ValidatorCalloutExtenderUserName.ClientID + "';\r\n");
                // Collects the ids of the validator callouts so the script can work on all of them
                // together.
                sbScript.Append("exp_lpStepParamsEmail.vca_arr = [];\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderToAddress.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderToAddress2.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderCC.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderBCC.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderFrom.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderFrom2.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderSMTP.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderSMTPPort.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.vca_arr.push('" + ValidatorCalloutExtenderUserName.ClientID + "');\r\n");
                sbScript.Append("exp_lpStepParamsEmail.CollapsiblePanelExt_Id = '" + CollapsiblePanelExt.ClientID + "';\r\n");
                sbScript.Append("exp_lpStepParamsEmail.OnLoad();\r\n");
                // Registered under one fixed key, so the script is added to the page only once per
                // request.
                ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", sbScript.ToString(), true);
            }
            base.OnPreRender(e);
        }

        /// <summary>
        /// No check is made here; OK always goes ahead.
        /// </summary>
        public bool OnButtonOKClick() {
            return true;
        }

        public LPLine GetLine() {
            ParamStateEmail state = GatherState();
            return new LPLineProcessEmail(state);
        }

        /// <summary>
        /// Needs StepIndex set and that line to be an email line, otherwise Value or the cast
        /// throws; the new form state replaces the line's state.
        /// </summary>
        public void ApplyUpdate() {
            LPLineProcessEmail line = (LPLineProcessEmail)LPManager.LPLines.GetLine(((ILPStepProc)Page).StepIndex.Value);
            line.paramState = GatherState();
        }

        #endregion
    }
}
