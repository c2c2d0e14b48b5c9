/*
 * Handles the installer's update step. The automatic-next button and Proceed both redirect to the
 * finish step. Cancel first tells InstallManager to cancel the installation and then redirects to
 * the cancelled page. Each handler reports an exception as an alert tied to the clicked control.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class InstallStepUpdateCtrl : eControl
    {
        /// <summary>
        /// Nothing is prepared on load; the step's content comes from its markup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }



        protected void btnAutoNext_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(InstallStepFinish.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonProceed_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect(InstallStepFinish.GetRedirectAddress());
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
                // The installation is cancelled before the redirect, so the cancelled page is
                // reached only after InstallManager has been told.
                InstallManager.CancelInstallation();
                Response.Redirect(InstallCancelled.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        // I have to put it here, because from an InstallStepUpdateCtrl instance
        // I cannot know the real runtime-type, so I cannot cast it to the eXPorter2WebAppl.InstallStepUpdate...
        #region implementation of IControlMenu
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
