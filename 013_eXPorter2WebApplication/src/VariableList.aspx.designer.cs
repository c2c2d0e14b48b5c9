namespace eXPorter2WebApplication
{
    public partial class VariableList
    {
        protected global::eXPorter2WebApplication.VariableListCtrl VariableList1;
    }
}
