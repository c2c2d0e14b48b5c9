/*
 * Shows the installation-cancelled page. Its title is the application's full name joined to the
 * control's page title with " :: ", set only when that resource exists. The header's auth level is
 * set to anonymous on every load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class InstallCancelled : eXPorter2Controls.ePage
    {
        protected eXPorter2WebApplication.controls.Header Header1;
        protected InstallCancelledCtrl InstallCancelled1;

        protected void Page_Load(object sender, EventArgs e)
        {
            object title = this.InstallCancelled1.GetPageTitle();
            if (title != null)
            {
                this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + title.ToString();
            }
            Header1.AuthLevel = EAuthLevel.Anonymous;
        }

        public static string GetRedirectAddress()
        {
            return "~/installation/InstallCancelled.aspx";
        }
    }
}
