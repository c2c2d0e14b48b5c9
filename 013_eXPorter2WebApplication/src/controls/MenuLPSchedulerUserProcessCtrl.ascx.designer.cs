namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPSchedulerUserProcessCtrl
	{
		protected global::System.Web.UI.WebControls.LinkButton LinkMaintainSchedules;
		protected global::System.Web.UI.WebControls.HyperLink LinkMainLog;
		protected global::System.Web.UI.WebControls.HyperLink LinkDetailedLog;
	}
}
