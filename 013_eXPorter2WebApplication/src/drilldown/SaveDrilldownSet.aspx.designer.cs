namespace eXPorter2WebApplication.drilldown
{
    public partial class SaveDrilldownSet
    {
        protected DrilldownSetEditTitle DrilldownSetEditTitle1;
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.TextBox txtName;
        protected System.Web.UI.WebControls.Label lblSummary;
        protected System.Web.UI.WebControls.TextBox txtSummary;
        protected System.Web.UI.WebControls.Label lblTheme;
        protected System.Web.UI.WebControls.DropDownList ddlTheme;
        protected System.Web.UI.WebControls.CheckBox chkResetCust;
        protected System.Web.UI.WebControls.CheckBox chkAllowModify;
        protected System.Web.UI.WebControls.Panel pnlError;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button btnBack;
        protected System.Web.UI.WebControls.Button btnSave;
    }
}
