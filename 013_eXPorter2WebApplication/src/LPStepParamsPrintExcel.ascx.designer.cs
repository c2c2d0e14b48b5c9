namespace eXPorter2WebApplication
{
	public partial class LPStepParamsPrintExcelCtrl
	{
		protected global::System.Web.UI.WebControls.Label lblTitle1;
		protected global::System.Web.UI.WebControls.Panel Panel1;
		protected global::eXPorter2WebApplication.controls.LPStepProc_PrintExcel LPStepProc_PrintExcel1;
		protected global::System.Web.UI.WebControls.Button ButtonCancel;
		protected global::System.Web.UI.WebControls.Button ButtonOK;
	}
}
