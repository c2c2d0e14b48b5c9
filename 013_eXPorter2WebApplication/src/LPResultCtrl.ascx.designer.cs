namespace eXPorter2WebApplication {
	public partial class LPResultCtrl {
		protected global::eXPorter2WebApplication.controls.LPExportResultsCtrl LPExportResultsCtrl1;
	}
}
