namespace eXPorter2WebApplication.scorecards
{
    public partial class RuntimeVariablesScCtrl
    {
        protected global::eXPorter2WebApplication.controls.RuntimeVariableList RuntimeVariableList1;
    }
}
