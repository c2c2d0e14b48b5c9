namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjEP
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblEPName;
        protected global::System.Web.UI.WebControls.Label lblDictName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected global::eXPorter2WebApplication.SecurityStep3ObjEPUsersGrid SecurityStep3ObjEPUsersGrid1;
        protected global::eXPorter2WebApplication.SecurityStep3ObjEPUserGroupsGrid SecurityStep3ObjEPUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Label lblIdReport;
    }
}
