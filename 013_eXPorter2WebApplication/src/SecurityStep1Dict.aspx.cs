/*
 * Page hosting the dictionary security step-one control; its title and menu title come from that
 * control, and two static helpers give the page URL with or without a query string.
 */
using System;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1Dict : eXPorter2Page<SecurityStep1DictParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep1Dict1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/SecurityStep1Dict.aspx";
        }

        public static string GetRedirectAddress(SecurityStep1DictParams pars)
        {
            // The query string is exactly what pars.Print returns.
            return "~/admin/SecurityStep1Dict.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityStep1Dict1.GetMenuTitle();
        }

    }
}
