namespace eXPorter2WebApplication
{
    public partial class DashboardDetails
    {
        protected global::eXPorter2WebApplication.DashboardDetailsCtrl DashboardDetails1;
    }
}
