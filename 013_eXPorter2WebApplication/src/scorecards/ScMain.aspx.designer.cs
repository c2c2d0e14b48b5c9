namespace eXPorter2WebApplication.scorecards {
    public partial class ScMain {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Panel tabs;
        protected GridScorecardList GridScorecardList1;
        protected global::System.Web.UI.WebControls.Button btnCreateScorecard;
        protected GridKpiList GridKpiList1;
        protected global::System.Web.UI.WebControls.Button btnCreateKpi;
        protected global::System.Web.UI.WebControls.Panel pnlIE6NotSupported;
        protected global::System.Web.UI.WebControls.Label lblStartOnKpisTab;
    }
}
