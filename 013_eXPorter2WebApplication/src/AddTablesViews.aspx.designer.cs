namespace eXPorter2WebApplication
{
    public partial class AddTablesViews
    {
        protected global::eXPorter2WebApplication.AddTablesViewsCtrl AddTablesViews1;
    }
}
