namespace eXPorter2WebApplication
{
    public partial class SaveReportDep
    {
        protected global::eXPorter2WebApplication.SaveReportDepCtrl SaveReportDep1;
    }
}
