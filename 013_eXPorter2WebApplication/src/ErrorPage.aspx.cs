/*
 * Shows an unhandled request error to the user and lets them mail its details, go back to the
 * failing URL or restart the application. GetRedirectAddress builds a CError from the raised
 * event, parks it in the current request's Items and returns this page's path. Page_Load reads
 * that error on the first load and copies it into ViewState, because Items lasts only for one
 * request while the button postbacks need the same error again. All three buttons show any
 * exception as an alert instead of letting it escape.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Management;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Worker;



namespace eXPorter2WebApplication
{
    public partial class ErrorPage : ePage
    {
    #region Properties
        /// <summary>
        /// Per-request slot: it holds a value only for the request that set it, so it is empty on
        /// any later request or postback.
        /// </summary>
        private static CError LastError_Context
        {
            get
            {
                return HttpContext.Current.Items[CKeys.LastWebBasedEvent] as CError;
            }
            set
            {
                HttpContext.Current.Items[CKeys.LastWebBasedEvent] = value;
            }
        }

        /// <summary>
        /// Keeps the error across postbacks of this page, which is why CError is marked
        /// Serializable.
        /// </summary>
        private CError LastError_Viewstate
        {
            get
            {
                return ViewState["LastWebBaseEvent"] as CError;
            }
            set
            {
                ViewState["LastWebBaseEvent"] = value;
            }
        }
    #endregion

    #region Event handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            //Load page title
            object title = GetLocalResourceObject("PageTitle");
            // The title becomes the application name, " :: ", then the localized title; without
            // the resource the default title stays.
            if (title != null)
                this.Page.Title = Common.GetAppFullName() + " :: " + title.ToString();

            if (!IsPostBack)
            {
                // On a first load with no stored error, the message and mail text stay empty and
                // the Send and Back buttons do nothing.
                CError error = LastError_Context;
                LastError_Viewstate = error;
                if (error != null)
                {
                    LabelMessage.Text = error.message;
                    TextBoxMailContents.Text = GetErrorBody(error);
                }
            }
        }
    #endregion

        public static string GetRedirectAddress(WebBaseEvent raisedEvent)
        {
            LastError_Context = new CError(raisedEvent, HttpContext.Current.Request.Url.ToString());
            return "~/ErrorPage.aspx";
        }

        private static string GetErrorBody(CError error)
        {
            // Puts the application version on its own first line, so the mailed text matches what
            // the text box shows.
            return String.Format("Application version: {0} \r\n{1}", InstallManager.appVersion, error.body);
        }

        protected void LinkButtonSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                CError error = LastError_Viewstate;
                if (error != null)
                {
                    string errMsg = EmailEventProvider.SendMail(GetErrorBody(error));
                    // SendMail returns null on success and an error message otherwise.
                    if (errMsg != null)
                        WebUtils.Alert(errMsg, "ErrorSending", LinkButtonSendMail);
                    else
                    {
                        string msg = String.Empty;
                        object title = GetLocalResourceObject("MailSentSuccessfullyMessage");
                        // A missing resource leaves the success message empty, but the alert is
                        // still shown.
                        if (title != null)
                            msg = title.ToString();
                        WebUtils.Alert(msg, "SentOK", LinkButtonSendMail);
                    }
                }
            }
            catch(Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void LinkButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                CError error = LastError_Viewstate;
                if (error != null)
                    GoBack(error.url);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        private void GoBack(string url)
        {
            Response.Redirect(url);
        }

        protected void LinkRestart_Click(object sender, EventArgs e)
        {
            try
            {
                InstallManager.RestartApplication();
                // After the restart the user goes to the login page rather than back to the
                // failing URL.
                Response.Redirect(Login.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
    }

    [Serializable]
    internal class CError
    {
        public string message;
        public string body;
        public string url;

        /// <summary>
        /// The message prefers the inner exception's text for request error events, and falls back
        /// to the event's own message when the event is another kind or carries no exception.
        /// </summary>
        public CError(WebBaseEvent raisedEvent, string url)
        {
            message = null;
            if (raisedEvent is WebRequestErrorEvent)
            {
                Exception ex = (raisedEvent as WebRequestErrorEvent).ErrorException;
                if (ex != null)
                    message = ex.Message;
            }

            if (message == null)
                message = raisedEvent.Message;

            // The username is left empty when no user is signed in.
            body = String.Format("{0}\r\nUsername: {1}", raisedEvent.ToString(), Current.user != null ? Current.user.UserName : String.Empty);
            this.url = url;
        }
    }
}
