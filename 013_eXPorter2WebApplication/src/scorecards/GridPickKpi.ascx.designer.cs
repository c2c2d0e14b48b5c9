namespace eXPorter2WebApplication.scorecards
{
    public partial class GridPickKpi
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
        protected global::System.Web.UI.WebControls.HiddenField hfRowSelectionInfo;
        protected global::System.Web.UI.WebControls.HiddenField hfAllSelected;
        protected global::System.Web.UI.WebControls.Label lblGridPickKpiUrl;
    }
}
