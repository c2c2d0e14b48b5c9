/*
 * Lists the current user's dashboards in a repeater and sends the user to the one they click,
 * through the history manager. Binding happens only on the first load. On postbacks the repeater
 * items come back from view state, so the click handler can still read the clicked link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuDashboardUserCtrl : eXPorter2Control
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
                MyDataBind();
        }

        private void MyDataBind()
        {
            EDemoInclude demoInclude = Current.GetDemoDashInclude();
            // Which demo dashboards the list includes depends on the demo-include setting read
            // from Current on the line above.
            dsViewDash.ViewDashboardDataTable dt = CManagerDashboard.GetDashboardList(Current.user.UserName, demoInclude);
            RepeaterDashboards.DataSource = dt;
            RepeaterDashboards.DataBind();
        }
        protected void LinkButtonDashboard_Click(object sender, EventArgs e)
        {
            try
            {
                // The visible link text doubles as the dashboard name handed to
                // Dashboard.GetRedirectAddress.
                string nameDashboard = ((LinkButton)sender).Text;

            	eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(Dashboard.GetRedirectAddress(nameDashboard));
            }
            catch (Exception ex)
            {
                string err = MyError.Print(ex);
                WebUtils.Alert(err, "error", sender);
            }
        }
    }

}
