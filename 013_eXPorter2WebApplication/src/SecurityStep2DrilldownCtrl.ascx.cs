/*
 * Control wrapping a SecurityStep2Ctrl for drilldown security; its menu and page titles are the
 * fixed text "Drilldown Security" rather than resource lookups.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public class SecurityStep2DrilldownCtrl : eControl
    {
        protected SecurityStep2Ctrl SecurityStep2Ctrl1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public string GetMenuTitle()
        {
            return "Drilldown Security";
        }
        public object GetPageTitle()
        {
            return "Drilldown Security";
        }
    }
}
