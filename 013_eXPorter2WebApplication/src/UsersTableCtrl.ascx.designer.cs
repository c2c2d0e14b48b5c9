namespace eXPorter2WebApplication
{
    public partial class UsersTableCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblSelectTables;

        protected global::System.Web.UI.WebControls.Label lblSelectUserState;

        protected global::System.Web.UI.WebControls.DropDownList ddlSelectUserState;

        protected global::System.Web.UI.WebControls.Label LblSearch;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;

        protected global::eXPorter2Controls.ArrowGridView GridViewUsers;

        protected global::System.Web.UI.WebControls.Button ButtonBack;

        protected global::System.Web.UI.WebControls.Button ButtonNewUser;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
