namespace eXPorter2WebApplication
{
    public partial class DashboardCtrl
    {
        protected global::eXPorter2WebApplication.controls.DashboardCtrl DashboardCtrl1;
    }
}
