namespace eXPorter2WebApplication.scorecards {
    public partial class InitKPI {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.Panel pnlNoInit;
        protected global::System.Web.UI.WebControls.Label lblInitNotPossible;
        protected global::System.Web.UI.WebControls.Panel pnlInitKpi;
        protected global::System.Web.UI.WebControls.Label lblKpiName;
        protected global::System.Web.UI.WebControls.HyperLink lnkProperties;
        protected global::System.Web.UI.WebControls.Panel pnlInitKpiBasedKpi;
        protected global::System.Web.UI.WebControls.Label lblBaseKpiName;
        protected global::System.Web.UI.WebControls.Panel pnlInitEPBasedKpi;
        protected GridPickInitEP GridPickInitEP1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtBaseEPDisplay;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnInit;
        protected global::System.Web.UI.WebControls.HiddenField hfBaseEPReportId;
    }
}
