/*
 * Page for one level of a dashboard. It takes its page title and menu title from the embedded
 * DashboardLevel1 control. It builds its own URL from the dashboard parameters plus a dashlet
 * index and a level. GetMenu casts the master page to eXPorter2Dashboard and returns null when
 * that menu is not a MenuDashboardLevelCtrl.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace eXPorter2WebApplication {
    public partial class DashboardLevel : eXPorter2Page<DashboardLevelParams> {
        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(DashboardLevel1.GetPageTitle());
        }

        public static string GetRedirectAddress(DashboardParams pars, int dashletIndex, int level) {
            return string.Format(
                "~/dashboards/DashboardLevel.aspx{0}",
                pars.Print(string.Format("dashletIndex={0}&level={1}", dashletIndex, level))
            );
        }

        public controls.MenuDashboardLevelCtrl GetMenu() {
            controls.MenuDashboardLevelCtrl retVal = ((eXPorter2Dashboard)Master).GetMenu() as controls.MenuDashboardLevelCtrl;
            return retVal;
        }

        public override string GetMenuTitle() {
            return DashboardLevel1.GetMenuTitle();
        }
    }
}
