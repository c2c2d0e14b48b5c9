namespace eXPorter2WebApplication.scorecards
{
    public partial class GridPickBaseKpi
    {
        protected global::System.Web.UI.WebControls.HyperLink lnkJsonGetBaseKpis;
        protected global::System.Web.UI.WebControls.Label lblKpiHistoryUrlFormat;
        protected global::System.Web.UI.WebControls.Label lblKpiPropertiesUrlFormat;
    }
}
