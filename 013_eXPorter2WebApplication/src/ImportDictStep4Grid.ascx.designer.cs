namespace eXPorter2WebApplication
{
    public partial class ImportDictStep4Grid
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
    }
}
