namespace eXPorter2WebApplication
{
    public partial class SelectTables
    {
        protected SelectTablesCtrl SelectTables1;
    }
}
