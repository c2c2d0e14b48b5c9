namespace eXPorter2WebApplication.scorecards
{
    public partial class GridPickBaseEP
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
        protected global::System.Web.UI.WebControls.Label lblEPDependenciesUrlFormat;
    }
}
