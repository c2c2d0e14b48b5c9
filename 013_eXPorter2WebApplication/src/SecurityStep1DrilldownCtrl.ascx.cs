/*
 * User control that hosts SecurityStep1Ctrl1 for drilldown security; Page_Load does nothing, and
 * both the menu and page titles are the fixed text "Drilldown Security".
 */
using System;
using eXPorter2Common;

namespace eXPorter2WebApplication {
    public partial class SecurityStep1DrilldownCtrl : eXPorter2Controls.eControl {

        protected void Page_Load(object sender, EventArgs e) {

        }

        #region IMenu Members

        public string GetMenuTitle() {
            return "Drilldown Security";
        }
        public object GetPageTitle() {
            return "Drilldown Security";
        }
        #endregion
    }
}
