namespace eXPorter2WebApplication
{
    public partial class Dashboard
    {
        protected DashboardCtrl Dashboard1;
    }
}
