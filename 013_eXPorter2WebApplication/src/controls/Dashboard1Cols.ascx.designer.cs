namespace eXPorter2WebApplication.controls
{
	public partial class Dashboard1Cols
	{
		protected global::System.Web.UI.HtmlControls.HtmlTableRow TrHeader;
		protected global::System.Web.UI.WebControls.Label LabelHead1;
		protected global::System.Web.UI.WebControls.Label LabelSummary1;
		protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
		protected global::System.Web.UI.WebControls.Image Image1;
		protected global::System.Web.UI.WebControls.Label lblLastUpdated1;
		protected global::System.Web.UI.WebControls.Label LabelLastUpdated1;
	}
}
