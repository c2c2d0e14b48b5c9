namespace eXPorter2WebApplication {
	public partial class EPFileCopyVarGrid {
		protected global::System.Web.UI.HtmlControls.HtmlTable grid;

		protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
	}
}
