namespace eXPorter2WebApplication
{
    public partial class VariableValueAssign
    {
        protected global::eXPorter2WebApplication.VariableValueAssignCtrl VariableValueAssign1;
    }
}
