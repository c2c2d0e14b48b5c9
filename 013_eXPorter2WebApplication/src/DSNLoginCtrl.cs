/*
 * Collects a user name and password for a data source and tests a connection with them. On success
 * it stores the database object and the credentials in the current logic context and moves on to
 * table selection. The page parameters supply the DSN and driver names, and the driver decides
 * whether a user name is accepted at all. An error kept in session under DSNError is shown on
 * first load, while a failed test shows its own message in place.
 */
namespace eXPorter2WebApplication
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2DataSources;
    using eXPorter2Utils;
    using eXPorter2WebApplication.WebLogic;
    using eXPorter2Worker;
    using System.Text;

    public class DSNLoginCtrl : eControl
    {
        protected eTextBox TextBoxUserName;
        protected CustomValidator CustomFieldValidator1;
        protected eTextBox TextBoxPassword;
        protected Button ButtonCancel;
        protected Button ButtonOK;
        protected HtmlTableRow TRErrorMsgHide;
        protected Label LabelErrorMessage;
        protected ValidationSummary ValidationSummary1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                this.LabelErrorMessage.Text = null;
                if (ErrorMsg != null)
                {
                    // A stored session error is shown as hideable and stays in session until
                    // CleanUp or the setter clears it.
                    this.ShowErrorMessage(ErrorMsg, true);
                }
                else
                {
                    this.TRErrorMsgHide.Visible = false;
                }
                // The driver is found by the parameters' driver name; when its database type takes
                // no user name, the user name box is disabled and focus starts on the password.
                Driver drv = eXPorter2Worker.DriverManager.Instance.GetDriverByName(this.Parameters.driverName);
                AnyDB adb = drv.anyDB;
                if (!adb.supportsUsername)
                {
                    this.TextBoxUserName.Enabled = false;
                    this.Page.SetFocus(this.TextBoxPassword);
                }
                else
                {
                    this.Page.SetFocus(this.TextBoxUserName);
                }
            }
        }
        /// <summary>
        /// Kept in session rather than in the control, so it can be set before this control loads;
        /// being static, it goes through HttpContext.Current and needs a request with session
        /// state.
        /// </summary>
        public static string ErrorMsg
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[oldWSKeys.DSNError] as string;
            }
            set
            {
                HttpSessionState session = HttpContext.Current.Session;
                session[oldWSKeys.DSNError] = value;
            }
        }
        private DSNLoginParams Parameters
        {
            get { return (this.Page as DSNLogin).Parameters; }
        }
        /// <summary>
        /// The message is HTML-encoded first. The flag moves two settings in opposite ways: true
        /// renders the row but starts the label with CSS visibility hidden; false drops the row
        /// from output and makes the label visible.
        /// </summary>
        private void ShowErrorMessage(string message, bool hideable)
        {
            this.LabelErrorMessage.Text = Server.HtmlEncode(message);
            this.TRErrorMsgHide.Visible = hideable;
            this.LabelErrorMessage.Style["visibility"] = hideable ? "hidden" : "visible";
        }
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page.IsValid && this.Parameters != null)
                {
                    string userName = Server.HtmlDecode(this.TextBoxUserName.Text);
                    // An empty password box becomes null rather than an empty string, and that
                    // null is what is tested and later stored.
                    string passWord = this.TextBoxPassword.Text != string.Empty ? Server.HtmlDecode(this.TextBoxPassword.Text) : null;
                    MyError errorReport;
                    // TestConnection returns null on failure and fills errorReport; the result
                    // goes into the shared context before it is checked.
                    eXPorter2Logic.Current.anyDB = CDBManager.TestConnection(this.Parameters.dsnName, this.Parameters.driverName, userName, passWord, out errorReport);
                    if (eXPorter2Logic.Current.anyDB != null)
                    {
                        SelectTablesCtrl.CleanUp();
                        eXPorter2Logic.Current.credentials.username = userName;
                        eXPorter2Logic.Current.credentials.password = passWord;
                        // The current URL is recorded under the SelectTables key before
                        // redirecting, so that page can return here.
                        History.AddItem(typeof(SelectTables).ToString(),this.Request.RawUrl);
                        HistoryManager.Redirect(SelectTables.GetRedirectAddress(this.Parameters,true));
                    }
                    else
                    {
                        string msg = string.Empty;
                        object ret = this.GetLocalResourceObject("LoginFailedMessage");
                        if (ret != null)
                        {
                            msg = ret.ToString();
                        }
                        // The localized text takes {0} as the user name and {1} as the error text;
                        // with no resource the message is empty.
                        this.ShowErrorMessage(string.Format(msg, userName, errorReport.Msg), false);
                        this.TextBoxUserName.Text = userName;
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonOK);
            }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                // Goes back to the address recorded under the DSNLogin key when history has one,
                // otherwise to the database-type selection built from the DSN name and driver.
                if (History.HasItem(typeof(DSNLogin).ToString()))
                {
                    Response.Redirect(History.GetItem(typeof(DSNLogin).ToString()),true);
                }
                else
                {
                    Response.Redirect(SelectDBType.GetRedirectAddress(this.Parameters.dsnName, this.Parameters.dsnDriver));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCancel);
            }
        }
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder clientIDs = new StringBuilder();
            clientIDs.AppendLine(string.Format("exp_DSNLogin.LabelErrorMessage_Id = '{0}';", this.LabelErrorMessage.ClientID));
            clientIDs.AppendLine(string.Format("exp_DSNLogin.TextBoxUserName_Id = '{0}';", this.TextBoxUserName.ClientID));
            clientIDs.AppendLine(string.Format("exp_DSNLogin.TextBoxPassword_Id = '{0}';", this.TextBoxPassword.ClientID));
            clientIDs.AppendLine("exp_DSNLogin.OnLoad();");
            // The type and key identify this script, so registering it again in the same request
            // emits it only once.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_startValues", clientIDs.ToString(), true);

            base.OnPreRender(e);
        }
        public static void CleanUp()
        {
            ErrorMsg = null;
        }
        /// <summary>
        /// Returns an empty string when the resource is missing, whereas GetPageTitle returns the
        /// raw resource, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string menuItemTitle = string.Empty;
            object ret = this.GetLocalResourceObject("MenuTitle");
            if (ret != null)
            {
                menuItemTitle = ret.ToString();
            }
            return menuItemTitle;
        }
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
