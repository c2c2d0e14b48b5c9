/*
 * Hosts the SecurityStep1Dash1 control on a page and takes the page and menu titles from it. The
 * static methods build this page's address, with or without the text that pars.Print() returns.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Controls;
    using System;
    using System.Web.UI;
    using System.Web;

    public class SecurityStep1Dash : eXPorter2Page<SecurityStep1DashParams>
    {
        protected eXPorter2WebApplication.SecurityStep1DashCtrl SecurityStep1Dash1;

        protected void Page_Load(object sender, EventArgs e)
        {
            base.SetTitle(this.SecurityStep1Dash1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/SecurityStep1Dash.aspx";
        }

        public static string GetRedirectAddress(SecurityStep1DashParams pars)
        {
            // The printed parameters are appended directly, so any query-string separator must
            // come from Print().
            return "~/admin/SecurityStep1Dash.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return this.SecurityStep1Dash1.GetMenuTitle();
        }
    }
}
