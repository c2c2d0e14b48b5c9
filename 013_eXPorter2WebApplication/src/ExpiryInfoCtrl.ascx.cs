/*
 * Shows the "days" request value and, on Continue, asks the CommonMaster to switch to the current
 * user's last role. A visitor with no current user is sent to the login address first.
 */
using System;
using System.Web;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class ExpiryInfoCtrl : eXPorter2Controls.eControl
    {
        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (eXPorter2Logic.Current.user == null)
            {
                HistoryManager.Redirect(Login.GetRedirectAddress());
            }

            if (!IsPostBack)
            {
                MyDataBind();
                this.Page.SetFocus(ButtonContinue);
            }
        }

        #endregion

        #region Public Methods

        private void MyDataBind()
        {
            // The value comes straight from the request, so it is HTML-encoded before display.
            LabelDays.Text = HttpUtility.HtmlEncode(Request["days"]);
        }
        #endregion


        protected void ButtonContinue_Click(object sender, EventArgs e)
        {
            try
            {
                if (eXPorter2Logic.Current.user != null)
                {
                    (this.Page.Master as CommonMaster).ChangeRole(eXPorter2Logic.Current.user.LastRole);
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Reads the "PageTitle" entry from this control's local resources.
        /// </summary>
        public object GetPageTitle()
        {
            return base.GetLocalResourceObject("PageTitle");
        }
    }
}
