namespace eXPorter2WebApplication
{
    public partial class ImportDashResult
    {
        protected global::eXPorter2WebApplication.ImportDashResultCtrl ImportDashResult1;
    }
}
