namespace eXPorter2WebApplication.controls
{
    public partial class SysLPConfigurationCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.Label lbl1;
        protected KpiLPDailyDefGrid KpiLPDailyDefGrid1;
        protected global::System.Web.UI.WebControls.HyperLink lnkAddDaily;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected KpiLPWeeklyDefGrid KpiLPWeeklyDefGrid1;
        protected global::System.Web.UI.WebControls.HyperLink lnkAddWeekly;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected KpiLPMonthlyDefGrid KpiLPMonthlyDefGrid1;
        protected global::System.Web.UI.WebControls.HyperLink lnkAddMonthly;
        protected global::System.Web.UI.WebControls.Label lblDailyEditUrl;
        protected global::System.Web.UI.WebControls.Label lblWeeklyEditUrl;
        protected global::System.Web.UI.WebControls.Label lblMonthlyEditUrl;
        protected global::System.Web.UI.WebControls.Label lblDailyEPsUrl;
        protected global::System.Web.UI.WebControls.Label lblWeeklyEPsUrl;
        protected global::System.Web.UI.WebControls.Label lblMonthlyEPsUrl;
    }
}
