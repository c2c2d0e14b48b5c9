namespace eXPorter2WebApplication.drilldown
{
    public partial class SaveDrilldown
    {
        protected global::eXPorter2WebApplication.drilldown.DrilldownEditTitle DrilldownEditTitle1;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblSummary;
        protected global::System.Web.UI.WebControls.TextBox txtSummary;
        protected global::System.Web.UI.WebControls.Label lblTheme;
        protected global::System.Web.UI.WebControls.DropDownList ddlTheme;
        protected global::System.Web.UI.WebControls.RadioButton rbNoSet;
        protected global::System.Web.UI.WebControls.RadioButton rbNewSet;
        protected global::System.Web.UI.WebControls.RadioButton rbAddToSet;
        protected global::System.Web.UI.WebControls.DropDownList ddlAddToSet;
        protected global::System.Web.UI.WebControls.CheckBox chkResetCust;
        protected global::System.Web.UI.WebControls.CheckBox chkAllowModify;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
