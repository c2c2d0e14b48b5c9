/*
 * Fourth step of the installation wizard. On the first load it fills the cancel confirmation text
 * and focuses Next. Its buttons go back to step 3, go on to the finish step, or cancel the
 * installation and show the cancelled page. Each handler catches exceptions and shows them as an
 * error alert tied to the clicked button.
 */
using eXPorter2Configuration;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;

using IOPath = System.IO.Path;

namespace eXPorter2WebApplication
{
    public partial class InstallStep4Ctrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipped on postbacks, so button clicks do not rerun this setup.
            if (!IsPostBack) {
                InstallStep0Ctrl.LoadResourceTexts(LabelConfirmCancel);
                Page.SetFocus(ButtonNext);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try {
                    Response.Redirect(InstallStep3.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e) {
            try {
                Response.Redirect(InstallStepFinish.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                // Cancellation runs before the redirect. If CancelInstallation throws, the user
                // stays on this step and sees an alert instead of reaching the cancelled page.
                InstallManager.CancelInstallation();

                Response.Redirect(InstallCancelled.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #region General SetTitle, Menu and Title

        /// <summary>
        /// Returned as object because a missing resource yields null.
        /// </summary>
        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }

        #endregion
    }
}
