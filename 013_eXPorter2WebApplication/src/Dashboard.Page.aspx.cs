/*
 * Hosts the dashboard control as a page, taking its page and menu titles from that control, and
 * builds the addresses that open a dashboard. The parameterless, parameters-object and name
 * overloads all end in the string overload, which URL-encodes the name into the dash query value.
 * The parameterless one uses the current user's default dashboard. Running-dashboard parameters
 * instead print their own query text after the page path.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class Dashboard : eXPorter2Page<DashboardParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(Dashboard1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDashboard); 
        }

        public static string GetRedirectAddress(DashboardParams pars)
        {
            return GetRedirectAddress(pars.dash);
        }

        public static string GetRedirectAddress(string dashboardName)
        {
            // The name is URL-encoded so that characters such as '&' or spaces stay inside the
            // dash value; an unencoded "Sales & Costs" would split at the '&'.
            return string.Format("~/dashboards/Dashboard.aspx?dash={0}", eXPorter2Utils.Utils.UrlEncode(dashboardName));
        }

        public static string GetRedirectAddress(RunningDashParams pars)
        {
            return string.Format("~/dashboards/Dashboard.aspx{0}",pars.Print());
        }

        public MenuDashboardDesignerCtrl GetMenu()
        {
            // The menu belongs to the eXPorter2Dashboard master page, and the 'as' cast gives null
            // when that menu is not a MenuDashboardDesignerCtrl.
            MenuDashboardDesignerCtrl res = ((eXPorter2Dashboard)this.Master).GetMenu() as MenuDashboardDesignerCtrl;
            return res;
        }

        public override string GetMenuTitle()
        {
            return Dashboard1.GetMenuTitle();
        }
    }
}
