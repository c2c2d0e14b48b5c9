namespace eXPorter2WebApplication.controls
{
    public partial class SecurityStep2Ctrl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;

        protected global::eXPorter2Controls.ArrowGridView GridViewUsers;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
