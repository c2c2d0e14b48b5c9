/*
 * Hosts the DashTypes control as a page: page and menu titles come from that control, and a static
 * helper builds the address that opens the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class DashTypes : eXPorter2Page<DashTypesParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(DashTypes1.GetPageTitle());
        }

        public static string GetRedirectAddress(DashboardDetailsParams pars, int dashBoardIndex)
        {
           // The dashboard index is passed to pars.Print as the text dashBoardIndex=N, and Print's
           // result is appended to the page path.
           return "~/dashboards/DashTypes.aspx" + pars.Print(string.Format("dashBoardIndex={0}", dashBoardIndex));
        }

        public override string GetMenuTitle()
        {
            return DashTypes1.GetMenuTitle();
        }
    }
}
