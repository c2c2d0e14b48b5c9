namespace eXPorter2WebApplication
{
    public partial class VariableValueAssignCtrl
    {
        protected global::eXPorter2WebApplication.controls.VariableValueList VariableValueList1;
    }
}
