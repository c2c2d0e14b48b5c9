/*
 * Page for the second drilldown security step; it takes its page and menu titles from the embedded
 * SecurityStep2Drilldown1 control.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class SecurityStep2Drilldown : eXPorter2Page<SecurityStep2DrilldownParams> {

        protected void Page_Load(object sender, EventArgs e) {
            SetTitle(SecurityStep2Drilldown1.GetPageTitle());
        }

        public static string GetRedirectAddress(SecurityStep1DrilldownParams pars) {
            // The address is the admin page path followed by the output of the parameters'
            // Print().
            return "~/admin/SecurityStep2Drilldown.aspx" + pars.Print();
        }

        public override string GetMenuTitle() {
            return SecurityStep2Drilldown1.GetMenuTitle();
        }
    }
}
