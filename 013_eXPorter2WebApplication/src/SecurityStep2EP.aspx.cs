/*
 * Page for the second EP security step, titled by its embedded control; its URL carries the
 * step-one EP parameters exactly as their Print method writes them.
 */
using System;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2EP : eXPorter2Page<SecurityStep2EPParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep2EP1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep1EPParams pars)
        {
            return "~/admin/SecurityStep2EP.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityStep2EP1.GetMenuTitle();
        }
    }
}
