namespace eXPorter2WebApplication {

    public partial class PreviewDashboardCtrl {

        protected global::System.Web.UI.WebControls.Panel PanelMain;

        protected global::eXPorter2WebApplication.controls.DashboardCtrl DashboardCtrl1;
    }
}
