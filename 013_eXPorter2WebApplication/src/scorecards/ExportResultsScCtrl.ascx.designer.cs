namespace eXPorter2WebApplication.scorecards
{
    public partial class ExportResultsScCtrl
    {
        protected global::eXPorter2WebApplication.controls.EPExportResultsCtrl EPExportResultsCtrl1;
    }
}
