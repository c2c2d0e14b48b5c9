namespace eXPorter2WebApplication.controls
{
	public partial class AddLPStep_SysProc
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;

		protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

		protected global::eXPorter2Controls.RadioGridView GridViewSysProc;

		protected global::System.Web.UI.UpdateProgress UpdateProgress1;

		protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
	}
}
