/*
 * Page wrapper for the drilldown security first step. Its page and menu titles come from the
 * embedded SecurityStep1Drilldown1 control, and it offers two addresses: the bare page, and the
 * page with the parameters' Print() output appended.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1Drilldown : eXPorter2Page<SecurityStep1DrilldownParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(SecurityStep1Drilldown1.GetPageTitle());
        }

        #region common functions done per page

        #region Redirect
        public static string GetRedirectAddress()
        {
            return "~/admin/SecurityStep1Drilldown.aspx";
        }
        public static string GetRedirectAddress(SecurityStep1DrilldownParams pars)
        {
            // pars.Print() is appended directly, so pars must not be null.
            return "~/admin/SecurityStep1Drilldown.aspx" + pars.Print();
        }
        #endregion

        #region IMenuItem
        public override string GetMenuTitle()
        {
            return SecurityStep1Drilldown1.GetMenuTitle();
        }
        #endregion
        #endregion
    }
}
