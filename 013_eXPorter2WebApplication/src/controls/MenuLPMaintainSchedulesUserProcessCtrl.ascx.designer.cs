namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPMaintainSchedulesUserProcessCtrl
	{
		protected global::System.Web.UI.WebControls.LinkButton LinkScheduler;
		protected global::System.Web.UI.WebControls.HyperLink LinkMainLog;
		protected global::System.Web.UI.WebControls.HyperLink LinkDetailedLog;
	}
}
