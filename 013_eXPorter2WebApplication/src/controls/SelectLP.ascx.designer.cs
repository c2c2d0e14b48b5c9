namespace eXPorter2WebApplication.controls
{
    public partial class SelectLP
    {
        protected global::System.Web.UI.WebControls.Label lblSelectLPType;
        protected global::eXPorter2Controls.eDropDownList ddlSelectLPType;
        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
        protected global::System.Web.UI.WebControls.Label LblSearch;
        protected global::System.Web.UI.WebControls.Label LabelNoLPs;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
        protected global::eXPorter2Controls.RadioGridView GridViewOpenLP;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
