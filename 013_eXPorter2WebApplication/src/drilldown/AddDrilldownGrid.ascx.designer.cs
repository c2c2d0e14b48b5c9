namespace eXPorter2WebApplication.drilldown
{
    public partial class AddDrilldownGrid
    {
        protected System.Web.UI.HtmlControls.HtmlTable grid;
        protected System.Web.UI.HtmlControls.HtmlGenericControl pager;
    }
}
