namespace eXPorter2WebApplication.controls
{
    public partial class MenuDashboardDesignerCtrl
    {
        protected global::System.Web.UI.WebControls.Panel PanelRefresh;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel pnlRefresh;
        protected global::System.Web.UI.WebControls.LinkButton LinkRefresh;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater RepeaterDashboards;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonConfigure;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonFileManagement;
    }
}
