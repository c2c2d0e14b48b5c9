using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjDash
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblDashName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected SecurityStep3ObjDashUsersGrid SecurityStep3ObjDashUsersGrid1;
        protected SecurityStep3ObjDashUserGroupsGrid SecurityStep3ObjDashUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblJsDashName;
    }
}
