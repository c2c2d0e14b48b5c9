namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjDrilldown
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblDrilldownName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected SecurityStep3ObjDrilldownUsersGrid SecurityStep3ObjDrilldownUsersGrid1;
        protected SecurityStep3ObjDrilldownUserGroupsGrid SecurityStep3ObjDrilldownUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblJsDrilldownId;
    }
}
