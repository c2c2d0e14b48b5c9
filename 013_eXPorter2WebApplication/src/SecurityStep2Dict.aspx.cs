/*
 * Page for the second dictionary security step; it takes its titles from the embedded control, and
 * its URL reuses the step-one parameters so type and group name carry over.
 */
using System;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2Dict : eXPorter2Page<SecurityStep2DictParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep2Dict1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep1DictParams pars)
        {
            return "~/admin/SecurityStep2Dict.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityStep2Dict1.GetMenuTitle();
        }
    }
}
