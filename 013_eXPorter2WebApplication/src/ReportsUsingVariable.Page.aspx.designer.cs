namespace eXPorter2WebApplication
{
    public partial class ReportsUsingVariable
    {
        protected global::eXPorter2WebApplication.ReportsUsingVariableCtrl ReportsUsingVariable1;
    }
}
