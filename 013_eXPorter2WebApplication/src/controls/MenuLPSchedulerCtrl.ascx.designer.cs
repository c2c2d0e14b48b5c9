namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPSchedulerCtrl
	{
		protected global::System.Web.UI.WebControls.HyperLink LinkMainLog;
		protected global::System.Web.UI.WebControls.HyperLink LinkDetailedLog;
	}
}
