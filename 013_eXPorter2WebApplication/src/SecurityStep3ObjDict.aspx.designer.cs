namespace eXPorter2WebApplication {
    public partial class SecurityStep3ObjDict {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblDictName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected global::eXPorter2WebApplication.SecurityStep3ObjDictUsersGrid SecurityStep3ObjDictUsersGrid1;
        protected global::eXPorter2WebApplication.SecurityStep3ObjDictUserGroupsGrid SecurityStep3ObjDictUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblJsDictName;
    }
}
