namespace eXPorter2WebApplication
{
    public partial class ExportResultsUserProcessCtrl
    {
        protected global::eXPorter2WebApplication.controls.EPExportResultsCtrl EPExportResultsCtrl1;
    }
}
