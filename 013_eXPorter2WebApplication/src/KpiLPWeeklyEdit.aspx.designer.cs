namespace eXPorter2WebApplication
{
	public partial class KpiLPWeeklyEdit
	{
		protected global::System.Web.UI.WebControls.Label lblTitleNew;
		protected global::System.Web.UI.WebControls.Label lblTitleEdit;
		protected global::System.Web.UI.WebControls.Label lbl1;
		protected global::eXPorter2Controls.bDropDownList ddlHours;
		protected global::eXPorter2Controls.bDropDownList ddlMin;
		protected global::eXPorter2Controls.bDropDownList ddlAMPM;
		protected global::System.Web.UI.WebControls.Label lbl2;
		protected global::eXPorter2Controls.bDropDownList ddlDayOfWeek;
		protected global::System.Web.UI.WebControls.CheckBox chkIsDefault;
		protected global::System.Web.UI.WebControls.Button btnBack;
		protected global::System.Web.UI.WebControls.Button btnSave;
		protected global::System.Web.UI.WebControls.Panel pnlError;
		protected global::System.Web.UI.WebControls.Label lblError;
	}
}
