namespace eXPorter2WebApplication
{
    public partial class KpiLPEPs
    {
        protected global::System.Web.UI.WebControls.Label lblTitleDaily;
        protected global::System.Web.UI.WebControls.Label lblTitleWeekly;
        protected global::System.Web.UI.WebControls.Label lblTitleMonthly;
        protected global::eXPorter2WebApplication.KpiLPEPsGrid KpiLPEPsGrid1;
        protected global::System.Web.UI.WebControls.Label lbl1;
        protected global::System.Web.UI.WebControls.DropDownList ddlKPILPs;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblKpiLPFilterValue;
        protected global::System.Web.UI.WebControls.Label lblGridUrl;
        protected global::System.Web.UI.WebControls.Label lblAssignUrl;
    }
}
