using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjDrilldownSet
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblDrilldownSetName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected SecurityStep3ObjDrilldownSetUsersGrid SecurityStep3ObjDrilldownSetUsersGrid1;
        protected SecurityStep3ObjDrilldownSetUserGroupsGrid SecurityStep3ObjDrilldownSetUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblJsDrilldownSetId;
    }
}
