namespace eXPorter2WebApplication
{
	public partial class RunningDashCtrl
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl processingDiv;
		protected global::System.Web.UI.WebControls.Literal LiteralExporting;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanPercent;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl spanDots;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl divSteps;
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton RefreshTrigger;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton CancelTrigger;
	}
}
