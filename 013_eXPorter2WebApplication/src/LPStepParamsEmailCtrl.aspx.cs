/*
 * User control that edits the parameters of an email step through the embedded LPStepProc_Email1
 * control. The data is bound only on the first request. OK validates, appends the step's line to
 * LPManager.LPLines, clears the step's session state and returns to the designer. Cancel clears
 * the same state and follows the back address when it is local, falling back to the designer
 * otherwise. The ILPStepProc-style properties read the hosting page's parameters, except Tag and
 * IDProcess, which throw.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class LPStepParamsEmailCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without gathered parameters there is no step to edit, so the user goes back to the
            // designer start address.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
            }

            if (!IsPostBack)
            {
                // Bound only on the first request so that values posted back by the user are not
                // overwritten.
                LPStepProc_Email1.MyDataBind();                
            }
        }

        private LPStepParamsEmailParams Parameters
        {
            get { return (this.Page as LPStepParamsEmail).Parameters; }
        }

        /// <summary>
        /// Errors anywhere in the handler are caught and shown as an alert attached to the clicked
        /// button, and the page stays where it is.
        /// </summary>
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (Page.IsValid)
                {
                    // When the embedded control rejects its input it returns false, and nothing is
                    // added or cleared.
                    if (!this.LPStepProc_Email1.OnButtonOKClick())
                        return;

                    // The line is taken from the control and added before the session state is
                    // cleared, and both happen before redirecting away.
                    LPManager.LPLines.Add(LPStepProc_Email1.GetLine());
                    LPStepProc_Email1.ClearSessionParamState();

                    HistoryManager.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                LPStepProc_Email1.ClearSessionParamState();
                HistoryManager.OnCancelButtonClick();                
                // Only a local back address is followed; anything else, including an empty one,
                // falls back to the designer. The original value is passed to Redirect, including
                // a leading ~.
                if (IsLocalUrl(this.Parameters.back))
                    Response.Redirect(this.Parameters.back);
                else
                    Response.Redirect(LPDesigner.GetRedirectAddress(this.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (string.IsNullOrEmpty(url))
                return false;

            // The ~ is stripped only for the checks, so ~/a.aspx is tested as /a.aspx.
            string path = url.StartsWith("~/") ? url.Substring(1) : url;
            // A leading blank or control character is refused outright rather than trimmed, so the
            // prefix checks below see the real first character.
            if (path.Length == 0 || char.IsWhiteSpace(path[0]) || char.IsControl(path[0]))
                return false;
            // Values starting with //, /\ or \ are rejected because browsers can read them as
            // addresses on another host.
            if (path.StartsWith("//") || path.StartsWith("/\\") || path.StartsWith("\\"))
                return false;

            Uri uri;
            // A value is local when it does not parse as an absolute URI, so any scheme such as
            // http: or javascript: makes it non-local.
            return !Uri.TryCreate(path, UriKind.Absolute, out uri);
        }

        #region ILPStepProc

        public int? Index
        {
            get { return this.Parameters.index; }
        }

        public int? StepIndex
        {
            // Always null, since this control has no step index of its own.
            get { return null; }
        }

        public int? Sequence
        {
            get { return this.Parameters.sequence; }
        }

        /// <summary>
        /// Always throws, with the localized TagException message, or an empty message when that
        /// resource is missing.
        /// </summary>
        public int? Tag
        {
            get
            {
                string message = string.Empty;
                object messageObj = this.GetGlobalResourceObject("WebResources", "TagException");
                if (messageObj != null)
                {
                    message = messageObj.ToString();
                }
                throw new Exception(message);
            }
        }

        public string Path
        {
            get { return this.Parameters.path; }
        }

        /// <summary>
        /// Always throws in the same way as Tag, using the IDProcessException resource.
        /// </summary>
        public int IDProcess 
        {
            get
            {
                string message = string.Empty;
                object messageObj = this.GetGlobalResourceObject("WebResources", "IDProcessException");
                if (messageObj != null)
                {
                    message = messageObj.ToString();
                }
                throw new Exception(message);
            }
        }

        #endregion

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object titleObj = GetLocalResourceObject("MenuTitle");
            if (titleObj != null)
            {
                title = titleObj.ToString();
            }

            return title;
        }

        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }

        /// <summary>
        /// Gives callers direct access to the embedded email step control.
        /// </summary>
        public eXPorter2WebApplication.controls.LPStepProc_Email GetCtrl()
        {
            return this.LPStepProc_Email1;
        }
    }
}
