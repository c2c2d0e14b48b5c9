namespace eXPorter2WebApplication
{
    public partial class RuntimeVariablesDashboards
    {
        protected global::eXPorter2WebApplication.RuntimeVariablesDashboardsCtrl RuntimeVariablesDashboards1;
    }
}
