namespace eXPorter2WebApplication.scorecards {
    public partial class GridPickBaseNonKpiEP {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
    }
}
