namespace eXPorter2WebApplication {
    public partial class DashboardLevel {
        protected global::eXPorter2WebApplication.controls.MenuDashboardLevelCtrl MenuDashboardLevelCtrl1;
        protected DashboardLevelCtrl DashboardLevel1;
    }
}
