namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPSchedulerDetailsCtrl
	{
		protected global::System.Web.UI.WebControls.LinkButton LinkGoToDesignLP;
		protected global::System.Web.UI.WebControls.HyperLink LinkMainLog;
		protected global::System.Web.UI.WebControls.HyperLink LinkDetailedLog;
	}
}
