namespace eXPorter2WebApplication
{
    public partial class RuntimeVariablesUserProcessCtrl
    {
        protected global::eXPorter2WebApplication.controls.RuntimeVariableList RuntimeVariableList1;
    }
}
