namespace eXPorter2WebApplication
{
    public partial class SecurityStep3ObjScorecard
    {
        protected global::System.Web.UI.WebControls.Label lblJsScorecardId;
        protected global::System.Web.UI.WebControls.Label lblScorecardName;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected global::eXPorter2WebApplication.SecurityStep3ObjScorecardUsersGrid SecurityStep3ObjScorecardUsersGrid1;
        protected global::eXPorter2WebApplication.SecurityStep3ObjScorecardUserGroupsGrid SecurityStep3ObjScorecardUserGroupsGrid1;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
