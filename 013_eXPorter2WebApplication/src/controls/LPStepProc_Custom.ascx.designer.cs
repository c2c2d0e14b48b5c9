namespace eXPorter2WebApplication.controls
{
	public partial class LPStepProc_Custom
	{
		protected global::System.Web.UI.WebControls.Repeater RepeaterParams;
	}
}
