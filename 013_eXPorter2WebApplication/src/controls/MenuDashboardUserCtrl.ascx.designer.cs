namespace eXPorter2WebApplication.controls
{
    public partial class MenuDashboardUserCtrl
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater RepeaterDashboards;
    }
}
