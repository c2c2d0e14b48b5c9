namespace eXPorter2WebApplication
{
    public partial class RuntimeVariablesUserProcess
    {
        protected global::eXPorter2WebApplication.RuntimeVariablesUserProcessCtrl RuntimeVariablesUserProcess1;
    }
}
