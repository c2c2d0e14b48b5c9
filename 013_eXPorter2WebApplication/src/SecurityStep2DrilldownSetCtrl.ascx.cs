/*
 * User control whose only behavior is to supply the fixed title "Drilldown Set Security" for both
 * the menu and the page, with the page title returned as object.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataSources;


namespace eXPorter2WebApplication
{
    public partial class SecurityStep2DrilldownSetCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public string GetMenuTitle()
        {
            return "Drilldown Set Security";
        }
        public object GetPageTitle()
        {
            return "Drilldown Set Security";
        }
    }
}
