namespace eXPorter2WebApplication
{
	public partial class LicenceLimitations
	{
		protected global::System.Web.UI.WebControls.Panel pnlClientName;
		protected global::System.Web.UI.WebControls.Label lblClientName;
		protected global::System.Web.UI.WebControls.Panel pnlBuildVer;
		protected global::System.Web.UI.WebControls.Label lblBuildVer;
		protected global::eXPorter2Controls.EmptyGridView GridViewLimits;
	}
}
