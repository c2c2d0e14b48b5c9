namespace eXPorter2WebApplication.controls
{
    public partial class KpiLPWeeklyDefGrid
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
    }
}
