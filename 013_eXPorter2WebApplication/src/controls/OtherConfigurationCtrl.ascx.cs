/*
 * Edits application settings through a form: timeouts, log limits, Active Directory access, driver
 * options and session timeout. OtherConfFVM is the snapshot passed between form and configuration.
 * MyDataBind writes a snapshot into the controls, and GatherData checks the controls and builds
 * one. HasSthChanged compares a snapshot with the live AppConfiguration, and Save writes it into
 * web.config and IIS under impersonation. Reset loads the defaults into the form without saving
 * and sets hfResetted, so that GatherData can tell whether a default password is a change. The
 * Reset and Save handlers end by refilling the password control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Configuration;
using eXPorter2Logic;
using Flan.Controls;
using System.Text;
using eXPorter2Common;


namespace eXPorter2WebApplication.controls
{
    public class OtherConfigurationCtrl : eXPorter2Controls.eControl
    {
        #region Members

        protected UpdatePanel UpdatePanel1;
        protected HtmlTable TableMain;
        protected Label lbl1;
        protected TextBox txtCommandTimeout;
        protected Label Label2;
        protected TextBox txtMaxLogSizeKB;
        protected Label Label3;
        protected TextBox txtMaxLogFileCount;
        protected Label Label4;
        protected TextBox txtLogTrimDelayHours;
        protected Label Label5;
        protected CheckBox chkAllowLPStepFileCopyToFileSystem;
        protected Label Label6;
        protected CheckBox chkDateFormatWithTime;
        protected Label Label7;
        protected TextBox txtSiteActiveDirectory;
        protected Label Label8;
        protected TextBox txtActiveDirectoryUserName;
        protected Label Label9;
        /// <summary>
        /// The Active Directory password goes through this control's own bind, gather, change-check
        /// and save calls instead of a plain TextBox.
        /// </summary>
        protected SafePassword SafePassword1;
        protected Label Label10;
        protected CheckBox chkUseMSAccessDriverJet;
        protected Label Label12;
        protected TextBox txtAS400DescriptionLimit;
        protected Label Label1;
        protected TextBox txtSessionTimeout;
        protected Label Label13;
        protected CheckBox chkAllowRemoteConfig;
        protected Label Label11;
        protected Label lblError;
        protected Label lblMessage;
        protected Button btnCancel;
        protected Button btnReset;
        protected Button btnSave;
        /// <summary>
        /// Set to "1" by btnReset_Click and read by GatherData; nothing in this file sets it back.
        /// </summary>
        protected HiddenField hfResetted;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        #endregion

        #region Page_Load

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
            else
            {
                // On every postback, old error and message texts are cleared before a handler
                // runs, so only the current action's outcome is shown.
                ShowError(null);
            }
        }

        #endregion

        #region private void MyDataBind

        /// <summary>
        /// First-load binding uses the live configuration; the session timeout is the IIS-derived
        /// value from GetCurrentSessionTimeoutMins.
        /// </summary>
        private void MyDataBind()
        {

            OtherConfFVM otherConfFVM = OtherConfFVM.CreateFromCurrentSettings();
            this.MyDataBind(otherConfFVM);
        }

        #endregion

        #region private void MyDataBind (parametrized)

        private void MyDataBind(OtherConfFVM otherConfFVM)
        {
            this.txtCommandTimeout.Text = otherConfFVM.commandTimeout.ToString();
            this.txtMaxLogSizeKB.Text = otherConfFVM.maxLogSizeKB.ToString();
            this.txtMaxLogFileCount.Text = otherConfFVM.maxLogFileCount.ToString();
            this.txtLogTrimDelayHours.Text = otherConfFVM.logTrimDelayHours.ToString();
            this.chkAllowLPStepFileCopyToFileSystem.Checked = otherConfFVM.allowLPStepFileCopyToFileSystem;
            this.chkDateFormatWithTime.Checked = otherConfFVM.dateFormatWithTime;
            this.txtSiteActiveDirectory.Text = otherConfFVM.siteActiveDirectory;
            this.txtActiveDirectoryUserName.Text = otherConfFVM.activeDirectoryUserName;
            this.chkUseMSAccessDriverJet.Checked = otherConfFVM.useMSAccessDriverJet;
            this.txtAS400DescriptionLimit.Text = otherConfFVM.as400DescriptionLimit.ToString();
            // A null timeout shows as an empty box, which GatherData reads back as null, so an
            // untouched field round-trips unchanged.
            this.txtSessionTimeout.Text = otherConfFVM.sessionTimeoutMins.HasValue ? otherConfFVM.sessionTimeoutMins.Value.ToString() : "";
            this.chkAllowRemoteConfig.Checked = otherConfFVM.allowRemoteConfig;
            // The password is handed to its control rather than written into a text field.
            this.SafePassword1.MyDataBind(otherConfFVM.activeDirectoryPassword);
        }

        #endregion

        #region private OtherConfFVM GatherData

        /// <summary>
        /// Collects every validation message first and then throws one exception with all of them,
        /// so the user sees each bad field at once. Each integer must parse and be greater than 0;
        /// for the command timeout, "0", "-5" and "abc" all add the message. The exception is
        /// raised before any password-change logic runs.
        /// </summary>
        private OtherConfFVM GatherData()
        {
            StringBuilder error = new StringBuilder();

            // commandTimeout
            string strCommandTimeout = this.txtCommandTimeout.Text.Trim();
            int commandTimeout;
            if (!int.TryParse(strCommandTimeout, out commandTimeout) || commandTimeout <= 0)
                error.AppendLine("Please provide a valid database command timeout.");

            // maxLogSizeKB
            string strMaxLogSizeKB = this.txtMaxLogSizeKB.Text.Trim();
            int maxLogSizeKB;
            if (!int.TryParse(strMaxLogSizeKB, out maxLogSizeKB) || maxLogSizeKB <= 0)
                error.AppendLine("Please provide a valid maximum log file size.");
         
            // maxLogFileCount
            string strMaxLogFileCount = this.txtMaxLogFileCount.Text.Trim();
            int maxLogFileCount;
            if (!int.TryParse(strMaxLogFileCount, out maxLogFileCount) || maxLogFileCount <= 0)
                error.AppendLine("Please provide a valid maximum log file count.");

            // logTrimDelayHours
            string strLogTrimDelayHours = this.txtLogTrimDelayHours.Text.Trim();
            int logTrimDelayHours;
            if (!int.TryParse(strLogTrimDelayHours, out logTrimDelayHours) || logTrimDelayHours <= 0)
                error.AppendLine("Please provide a valid minimum time between log file trimmings.");

            // allowLPStepFileCopyToFileSystem
            bool allowLPStepFileCopyToFileSystem = this.chkAllowLPStepFileCopyToFileSystem.Checked;

            // dateFormatWithTime
            bool dateFormatWithTime = this.chkDateFormatWithTime.Checked;

            // siteActiveDirectory
            string siteActiveDirectory = this.txtSiteActiveDirectory.Text.Trim();

            // activeDirectoryUserName
            string activeDirectoryUserName = this.txtActiveDirectoryUserName.Text.Trim();

            // activeDirectoryPassword
            string activeDirectoryPassword = this.SafePassword1.GatherData();

            // useMSAccessDriverJet
            bool useMSAccessDriverJet = this.chkUseMSAccessDriverJet.Checked;

            // as400DescriptionLimit
            string strAS400DescriptionLimit = this.txtAS400DescriptionLimit.Text.Trim();
            int as400DescriptionLimit;
            if (!int.TryParse(strAS400DescriptionLimit, out as400DescriptionLimit) || as400DescriptionLimit <= 0)
                error.AppendLine("Please provide a valid maximum description length in AS400 databases.");

            // sessionTimeoutMins
            int? sessionTimeoutMins = null;
            string strSessionTimeout = this.txtSessionTimeout.Text.Trim();
            // An empty box is allowed and means null, so the timeout is left as is: "" gives null,
            // "30" gives 30, "0" gives an error.
            if (strSessionTimeout.Length > 0)
            {
                int tmpSessionTimeoutMins;
                if (!int.TryParse(strSessionTimeout, out tmpSessionTimeoutMins) || tmpSessionTimeoutMins <= 0)
                    error.AppendLine("Please provide a valid session timeout.");
                else
                    sessionTimeoutMins = tmpSessionTimeoutMins;
            }

            // allowRemoteConfig
            bool allowRemoteConfig = this.chkAllowRemoteConfig.Checked;

            // StringBuilder messages are joined by AppendLine, which ShowError turns into line
            // breaks.
            if (error.Length > 0)
                throw new Exception(error.ToString());

            // The password counts as changed when the user typed a new one. It also counts as
            // changed when Reset was pressed and the default differs from the current password; in
            // that case the default gets saved. Otherwise HasSthChanged and Save ignore the
            // gathered password.
            bool activeDirectoryPasswordChanged = false;
            if (this.SafePassword1.IsPasswordChanged())
                activeDirectoryPasswordChanged = true;
            else if (this.hfResetted.Value == "1" && AppConfiguration.DefActiveDirectoryPassword != AppConfiguration.ActiveDirectoryPassword)
                activeDirectoryPasswordChanged = true;

            // Argument order must match the constructor exactly; many neighbours share a type, so
            // a swap would still compile.
            OtherConfFVM res = new OtherConfFVM(commandTimeout, maxLogSizeKB, 
                maxLogFileCount, logTrimDelayHours, allowLPStepFileCopyToFileSystem, 
                dateFormatWithTime, siteActiveDirectory, activeDirectoryUserName, activeDirectoryPassword,
                activeDirectoryPasswordChanged, useMSAccessDriverJet, as400DescriptionLimit,
                sessionTimeoutMins, allowRemoteConfig
                );

            return res;
        }

        #endregion

        #region private void ShowError

        /// <summary>
        /// AppendLine ends each message with Environment.NewLine, which is "\r\n" on Windows; this
        /// turns those into HTML breaks. Only one of error and message is shown at a time.
        /// </summary>
        private void ShowError(string msg)
        {
            this.lblError.Text = msg == null ? "" : msg.Replace("\r\n", "<br />");
            this.lblMessage.Text = null;
        }

        #endregion

        #region private void ShowMessage

        /// <summary>
        /// Mirror of ShowError: shows an informational text and empties the error label.
        /// </summary>
        private void ShowMessage(string msg)
        {
            this.lblMessage.Text = msg == null ? "" : msg.Replace("\r\n", "<br />");
            this.lblError.Text = null;
        }

        #endregion

        #region btnCancel_Click

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves without saving; edits on the form are dropped.
            this.Response.Redirect(GlobalSettings.GetRedirectAddress(GlobalSettings.ETab.other));
        }

        #endregion

        #region btnReset_Click

        /// <summary>
        /// Puts the defaults on the form only; nothing is written until Save succeeds.
        /// </summary>
        protected void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                OtherConfFVM otherConfFVM = OtherConfFVM.CreateFromDefaultSettings();

                // The flag is set before binding so that it is in place on the next Save postback,
                // whatever the binding does.
                this.hfResetted.Value = "1";
                this.MyDataBind(otherConfFVM);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

            // Runs even after an error, so the password control is refilled on every Reset.
            this.SafePassword1.FillActiveDirectoryPassword(sender as Button);
        }

        #endregion

        #region btnSave_Click

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Runs outside the try block, so an exception here is not caught by this handler's
            // error display.
            this.SafePassword1.Save();
            try
            {
                OtherConfFVM otherConfFVM = this.GatherData();

                // Nothing is written when the gathered values equal the live ones; the user just
                // gets a note.
                bool hasSthChanged = otherConfFVM.HasSthChanged();

                if (hasSthChanged)
                {
                    // Save returns null on success, otherwise the text to display.
                    string error = otherConfFVM.Save();
                    if (error != null)
                    {
                        ShowError(error);
                    }
                    else
                    {
                        // After a successful save the user is sent to the login page.
                        this.Response.Redirect(Login.GetRedirectAddress());
                    }
                }
                else
                {
                    ShowMessage("No changes have been made.");
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

            // Refilled on every path out of Save, including validation failures.
            this.SafePassword1.FillActiveDirectoryPassword(sender as Button);
        }
        #endregion
    }

    #region class OtherConfFVM
    /// <summary>
    /// Read-only snapshot of the edited settings; its setters are private and only the constructor
    /// assigns them. It is built from the form, the live configuration or the defaults.
    /// </summary>
    internal class OtherConfFVM
    {
        #region Properties
        public int commandTimeout { get; private set; }
        public int maxLogSizeKB { get; private set; }
        public int maxLogFileCount { get; private set; }
        public int logTrimDelayHours { get; private set; }
        public bool allowLPStepFileCopyToFileSystem { get; private set; }
        public bool dateFormatWithTime { get; private set; }
        public string siteActiveDirectory { get; private set; }
        public string activeDirectoryUserName { get; private set; }
        public string activeDirectoryPassword { get; private set; }
        public bool activeDirectoryPasswordChanged { get; private set; }
        public bool useMSAccessDriverJet { get; private set; }
        public int as400DescriptionLimit { get; private set; }
        public int? sessionTimeoutMins { get; private set; }
        public bool allowRemoteConfig { get; private set; }

        #endregion

        #region constructor

        public OtherConfFVM(int commandTimeout, int maxLogSizeKB, int maxLogFileCount, int logTrimDelayHours, bool allowLPStepFileCopyToFileSystem, bool dateFormatWithTime, string siteActiveDirectory, string activeDirectoryUserName, string activeDirectoryPassword, bool activeDirectoryPasswordChanged, bool useMSAccessDriverJet, int as400DescriptionLimit, int? sessionTimeoutMins, bool allowRemoteConfig)
        {
            this.commandTimeout = commandTimeout;
            this.maxLogSizeKB = maxLogSizeKB;
            this.maxLogFileCount = maxLogFileCount;
            this.logTrimDelayHours = logTrimDelayHours;
            this.allowLPStepFileCopyToFileSystem = allowLPStepFileCopyToFileSystem;
            this.dateFormatWithTime = dateFormatWithTime;
            this.siteActiveDirectory = siteActiveDirectory;
            this.activeDirectoryUserName = activeDirectoryUserName;
            this.activeDirectoryPassword = activeDirectoryPassword;
            this.activeDirectoryPasswordChanged = activeDirectoryPasswordChanged;
            this.useMSAccessDriverJet = useMSAccessDriverJet;
            this.as400DescriptionLimit = as400DescriptionLimit;
            this.sessionTimeoutMins = sessionTimeoutMins;
            this.allowRemoteConfig = allowRemoteConfig;
        }

        #endregion

        public static OtherConfFVM CreateFromCurrentSettings()
        {
            int? sessionTimeoutMins = GetCurrentSessionTimeoutMins();
            // The password-changed flag is false, because the live password is, by definition,
            // unchanged.
            OtherConfFVM res = new OtherConfFVM(AppConfiguration.CommandTimeout, AppConfiguration.MaxLogSizeKB, AppConfiguration.MaxLogFileCount, AppConfiguration.LogTrimDelayHours, AppConfiguration.AllowLPStepFileCopyToFileSystem, AppConfiguration.DateFormatWithTime, AppConfiguration.SiteActiveDirectory, AppConfiguration.ActiveDirectoryUserName, AppConfiguration.ActiveDirectoryPassword, false, AppConfiguration.UseMSAccessDriverJet, AppConfiguration.AS400DescriptionLimit, sessionTimeoutMins, AppConfiguration.AllowRemoteConfig);
            return res;
        }

        public static OtherConfFVM CreateFromDefaultSettings()
        {
            // True when the live password differs from the default. Only the snapshot bound to the
            // form carries this flag; GatherData works out its own flag from hfResetted.
            bool activeDirectoryPasswordChanged = (AppConfiguration.ActiveDirectoryPassword != AppConfiguration.DefActiveDirectoryPassword);
            OtherConfFVM res = new OtherConfFVM(AppConfiguration.DefCommandTimeout, AppConfiguration.DefMaxLogSizeKB, AppConfiguration.DefMaxLogFileCount, AppConfiguration.DefLogTrimDelayHours, AppConfiguration.DefAllowLPStepFileCopyToFileSystem, AppConfiguration.DefDateFormatWithTime, AppConfiguration.DefSiteActiveDirectory, AppConfiguration.DefActiveDirectoryUserName, AppConfiguration.DefActiveDirectoryPassword, activeDirectoryPasswordChanged, AppConfiguration.DefUseMSAccessDriverJet, AppConfiguration.DefAS400DescriptionLimit, AppConfiguration.defSessionTimeoutMins, AppConfiguration.DefAllowRemoteConfig);
            return res;
        }

        /// <summary>
        /// Reads the application pool idle timeout under impersonation and returns it only when it
        /// equals AppConfiguration.SessionTimeoutMins. Example: IIS 20 and config 20 give 20; IIS
        /// 20 and config 30 give null; an exception while reading also gives null. Null shows as an
        /// empty box on the form.
        /// </summary>
        private static int? GetCurrentSessionTimeoutMins()
        {
            int? res = null;

            try
            {
                using (Impersonator impersonator = new Impersonator())
                {
                    res = IISUtils.GetAppPoolIdleTimeout();
                    int mem = AppConfiguration.SessionTimeoutMins;
                    if (res != null && res.Value != mem)
                        res = null;
                }
            }
            catch
            {
            }

            return res;
        }

        /// <summary>
        /// Returns true if any field differs from the live configuration. The password is compared
        /// only when flagged as changed. The session timeout is compared with the same IIS-derived
        /// value the form was filled from, so null against null counts as unchanged.
        /// </summary>
        public bool HasSthChanged()
        {
            int? sessionTimeoutMins = GetCurrentSessionTimeoutMins();

            // compare object to current configuration
            if (this.commandTimeout == AppConfiguration.CommandTimeout
                && this.maxLogSizeKB == AppConfiguration.MaxLogSizeKB
                && this.maxLogFileCount == AppConfiguration.MaxLogFileCount
                && this.logTrimDelayHours == AppConfiguration.LogTrimDelayHours
                && this.allowLPStepFileCopyToFileSystem == AppConfiguration.AllowLPStepFileCopyToFileSystem
                && this.dateFormatWithTime == AppConfiguration.DateFormatWithTime
                && this.siteActiveDirectory == AppConfiguration.SiteActiveDirectory
                && this.activeDirectoryUserName == AppConfiguration.ActiveDirectoryUserName
                && (!this.activeDirectoryPasswordChanged || this.activeDirectoryPassword == AppConfiguration.ActiveDirectoryPassword)
                && this.useMSAccessDriverJet == AppConfiguration.UseMSAccessDriverJet
                && this.as400DescriptionLimit == AppConfiguration.AS400DescriptionLimit
                && this.sessionTimeoutMins == sessionTimeoutMins
                && this.allowRemoteConfig == AppConfiguration.AllowRemoteConfig)
                return false;

            return true;
        }

        /// <summary>
        /// Builds a settings set, writes it and the session timeout to web.config, and rewrites the
        /// connection string by passing the old value under the new key. It then applies these and,
        /// if a timeout is given, sets the IIS idle timeout. The result is null on success, the IIS
        /// call's message, or the printed exception.
        /// </summary>
        public string Save()
        {
            using (Impersonator impersonator = new Impersonator())
            {
                try
                {
                    ForceSettingsSet confSet = new ForceSettingsSet();

                    confSet.Add(AppConfiguration.EConfigKey.NameCommandTimeout, this.commandTimeout);
                    confSet.Add(AppConfiguration.EConfigKey.NameMaxLogSizeKB, this.maxLogSizeKB);
                    confSet.Add(AppConfiguration.EConfigKey.NameMaxLogFileCount, this.maxLogFileCount);
                    confSet.Add(AppConfiguration.EConfigKey.NameLogTrimDelayHours, this.logTrimDelayHours);
                    // Booleans are stored as 1 or 0.
                    confSet.Add(AppConfiguration.EConfigKey.NameAllowLPStepFileCopyToFileSystem, this.allowLPStepFileCopyToFileSystem ? 1 : 0);
                    confSet.Add(AppConfiguration.EConfigKey.NameDateFormatWithTime, this.dateFormatWithTime ? 1 : 0);

                    confSet.Add(AppConfiguration.EConfigKey.NameSiteActiveDirectory, this.siteActiveDirectory);
                    confSet.Add(AppConfiguration.EConfigKey.NameActiveDirectoryUserName, this.activeDirectoryUserName);
                    // An unchanged password is left out of the set.
                    if (this.activeDirectoryPasswordChanged)
                        confSet.Add(AppConfiguration.EConfigKey.NameActiveDirectoryPassword, this.activeDirectoryPassword);

                    confSet.Add(AppConfiguration.EConfigKey.NameUseMSAccessDriverJet, this.useMSAccessDriverJet ? 1 : 0);
                    confSet.Add(AppConfiguration.EConfigKey.NameAS400DescriptionLimit, this.as400DescriptionLimit);
                    confSet.Add(AppConfiguration.EConfigKey.NameAllowRemoteConfig, this.allowRemoteConfig ? 1 : 0);

                    // save in web.config
                    InstallManagerWebConfig wcfg = new InstallManagerWebConfig();
                    wcfg.SetSettings(confSet, this.sessionTimeoutMins);

                    // save in web.config
                    wcfg.SetConnectionString(InstallManagerSqlServer.GetOldConnectionString_webconfig(), ConnectionStrings.newKey);

                    // Writes the collected web.config changes in one step, before IIS is touched.
                    wcfg.Apply();

                    // save session timeout in IIS
                    string msg = null;
                    // With no session timeout, IIS is left unchanged and msg stays null.
                    if (this.sessionTimeoutMins.HasValue)
                        msg = IISUtils.SetAppPoolIdleTimeout(this.sessionTimeoutMins.Value);

                    return msg;
                }
                catch (Exception ex)
                {
                    // Returning the error text instead of throwing lets btnSave_Click show it with
                    // ShowError.
                    return MyError.Print(ex);
                }
            }
        }
    }
    #endregion
}
