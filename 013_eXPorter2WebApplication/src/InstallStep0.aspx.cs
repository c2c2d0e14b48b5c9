/*
 * Installation start page that sets its own title and opens its header to every auth level. On a
 * first load, it finishes a pending application restart and then sends the user to the login page.
 */
using System;
using System.Web.UI;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class InstallStep0 : eXPorter2Controls.ePage
    {
        protected eXPorter2WebApplication.controls.Header Header1;
        protected InstallStep0Ctrl InstallStep0_1;

        protected void Page_Load(object sender, EventArgs e)
        {
            object pageTitle = this.InstallStep0_1.GetPageTitle();
            if (pageTitle != null)
            {
                // The title is set only when the control supplies one: the application's full
                // name, then " :: ", then that text.
                this.Page.Title = Common.GetAppFullName() + " :: " + pageTitle.ToString();
            }

            Header1.AuthLevel = EAuthLevel.Unlimited;

            if(!IsPostBack)
            {
                if(InstallManager.appIsRestarting)
                {
                    // The flag is cleared before the restart, so a later request to this page does
                    // not restart the application again.
                    InstallManager.appIsRestarting = false;
                    InstallManager.RestartApplication();
                    Response.Redirect(Login.GetRedirectAddress());
                }
            }

        }

        public static string GetRedirectAddress()
        {
            return "~/installation/InstallStep0.aspx";
        }

    }
}
