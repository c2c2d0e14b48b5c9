namespace eXPorter2WebApplication.drilldown
{
	public partial class DisplayDrilldown
	{
		protected global::System.Web.UI.WebControls.PlaceHolder phCSSJS;
		protected global::eXPorter2WebApplication.controls.DisplayDrilldownToolMenu DisplayDrilldownToolMenu1;
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Repeater RepeaterCharts;
		protected global::System.Web.UI.WebControls.Label lblIdDrilldownSet;
		protected global::System.Web.UI.WebControls.Label lblSaveCustUrl;
		protected global::System.Web.UI.WebControls.Label lblSaveSerieVisibilityUrl;
		protected global::System.Web.UI.WebControls.Label lblSaveSerieColorUrl;
		protected global::System.Web.UI.WebControls.Label lblSaveLegendVisibilityUrl;
		protected global::System.Web.UI.WebControls.Label lblResetCustUrl;
		protected global::System.Web.UI.HtmlControls.HtmlForm form1;
	}
}
