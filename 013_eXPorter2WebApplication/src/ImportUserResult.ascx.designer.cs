namespace eXPorter2WebApplication
{
    public partial class ImportUserResultCtrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;

        protected global::System.Web.UI.WebControls.Label LabelSuccess;

        protected global::System.Web.UI.WebControls.Label LabelFailed;

        protected global::System.Web.UI.WebControls.GridView GridViewUsers;

        protected global::System.Web.UI.WebControls.GridView GridViewUsergroups;

        protected global::System.Web.UI.WebControls.Button ButtonBack;

        protected global::System.Web.UI.WebControls.Button ButtonDone;
    }
}
