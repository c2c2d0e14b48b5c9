/*
 * Hosts the license key control, titles the page the same way the other pages do, and sets the
 * header's auth level to Basic on every load.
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
    public class EnterLicenseKey : eXPorter2Controls.ePage
    {
        protected controls.Header Header1;
        protected EnterLicenseKeyCtrl EnterLicenseKey1;

        protected void Page_Load(object sender, EventArgs e)
        {
            object title = this.EnterLicenseKey1.GetPageTitle();
            if (title != null)
            {
                this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + title.ToString();
            }
            this.Header1.AuthLevel = EAuthLevel.Basic;
        }

        /// <summary>
        /// A fixed address under admin; unlike the other pages, it carries no query values.
        /// </summary>
        public static string GetRedirectAddress()
        {
            return "~/admin/EnterLicenseKey.aspx";
        }
    }
}
