namespace eXPorter2WebApplication
{
    public partial class ProposeTablesSummaryGrid
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
    }
}
