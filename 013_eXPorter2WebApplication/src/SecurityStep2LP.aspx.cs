using System;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2LP : eXPorter2Page<SecurityStep2LPParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityStep2LP1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep1LPParams pars)
        {
            return "~/admin/SecurityStep2LP.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityStep2LP1.GetMenuTitle();
        }
    }

    public class SecurityStep2LPParams : SecurityStep1LPParams
    {
    }
}
