namespace eXPorter2WebApplication.lpDesigner
{
    public partial class PredefinedVariablesGrid
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
    }
}
