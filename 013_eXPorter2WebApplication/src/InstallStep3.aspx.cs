/*
 * Code-behind for the third installation step; it builds the page title and lets the step open
 * without a password.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class InstallStep3 : eXPorter2Controls.ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The title is set only when the step control returns one, giving "<app full name> ::
            // <step title>".
            object pageTitle = this.InstallStep3_1.GetPageTitle();
            if (pageTitle != null)
            {
                this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + pageTitle.ToString();
            }

            Header1.AuthLevel = eXPorter2Common.EAuthLevel.NoPassword;
        }

        public static string GetRedirectAddress()
        {
            return "~/installation/InstallStep3.aspx";
        }

    }
}
