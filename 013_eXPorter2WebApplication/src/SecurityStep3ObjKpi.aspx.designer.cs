namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjKpi
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblKpiName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected global::eXPorter2WebApplication.controls.SecurityStep3ObjKpiUsersGrid SecurityStep3ObjKpiUsersGrid1;
        protected global::eXPorter2WebApplication.SecurityStep3ObjKpiUserGroupsGrid SecurityStep3ObjKpiUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblJsKpiId;
    }
}
