/*
 * Hosts the second installation step control. On each load it sets the browser title to the
 * application name and the control's page title, joined by " :: ", when the control supplies a
 * title, and it marks the header for installation-level access.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.controls;
using eXPorter2Common;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class InstallStep2 : ePage
    {
        protected eXPorter2WebApplication.controls.Header Header1;
        protected InstallStep2Ctrl InstallStep2_1;

        protected void Page_Load(object sender, EventArgs e)
        {
            object pageTitle = InstallStep2_1.GetPageTitle();
            if(pageTitle != null)
            {
                this.Page.Title = Common.GetAppFullName() + " :: " + pageTitle.ToString();
            }

            this.Header1.AuthLevel = EAuthLevel.installation;
        }

        public static string GetRedirectAddress()
        {
            return "~/installation/InstallStep2.aspx";
        }
    }

}
