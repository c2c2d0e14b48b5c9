namespace eXPorter2WebApplication
{
    public partial class DashboardListCtrl
    {
        protected global::eXPorter2Controls.eDropDownList ddlSelectDashType;
        protected global::System.Web.UI.WebControls.Label LabelCount;
        protected global::eXPorter2Controls.RadioGridView GridViewEditDash;
        protected global::System.Web.UI.WebControls.Button ButtonNew;
        protected global::System.Web.UI.WebControls.Button ButtonNewBasedOn;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
    }
}
