using System;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// Security step page for dashboard groups; title and menu text come from the embedded control.
    /// </summary>
    public class SecurityDashGroup : eXPorter2Page<SecurityDashGroupParams>
    {
        protected SecurityDashGroupCtrl SecurityDashGroup1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityDashGroup1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep1DashParams pars)
        {
            return "~/admin/SecurityDashGroup.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            return SecurityDashGroup1.GetMenuTitle();
        }
    }

    public class SecurityDashGroupParams : SecurityStep1DashParams
    {
    }
}
