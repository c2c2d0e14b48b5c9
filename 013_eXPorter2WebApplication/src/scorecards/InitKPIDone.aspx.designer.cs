namespace eXPorter2WebApplication.scorecards
{
	public partial class InitKPIDone
	{
		protected global::System.Web.UI.WebControls.Label lblTitle;
		protected global::System.Web.UI.WebControls.Label lblName;
		protected global::System.Web.UI.WebControls.Label lblMsg;
		protected global::System.Web.UI.WebControls.Panel pnlError;
		protected global::System.Web.UI.WebControls.Label lblError;
		protected global::System.Web.UI.WebControls.Button btnBack;
		protected global::System.Web.UI.WebControls.HiddenField hfBaseEPReportId;
	}
}
