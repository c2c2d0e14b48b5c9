namespace eXPorter2WebApplication
{
    public partial class ExportDashResult
    {
        protected global::eXPorter2WebApplication.ExportDashResultCtrl ExportDashResult1;
    }
}
