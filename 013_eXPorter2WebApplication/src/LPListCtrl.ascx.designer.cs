namespace eXPorter2WebApplication
{
    public partial class LPListCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblSelectTables;

        protected global::System.Web.UI.WebControls.Label lblNoOfRows;

        protected global::eXPorter2Controls.bDropDownList ddlNoRows;

        protected global::System.Web.UI.WebControls.Label lblSelectLPType;

        protected global::eXPorter2Controls.eDropDownList ddlSelectLPType;

        protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;

        protected global::System.Web.UI.WebControls.Label LblSearch;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

        protected global::eXPorter2Controls.ArrowGridView GridViewLPs;

        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected global::System.Web.UI.UpdatePanel UpdatePanelColumns;

        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSelectColumns;

        protected global::System.Web.UI.WebControls.Label lblSortResult;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_AjaxColumns;

        protected global::System.Web.UI.WebControls.Panel PanelColumns;

        protected global::System.Web.UI.WebControls.CheckBoxList ChkListColumns;

        protected global::System.Web.UI.WebControls.LinkButton LinkButtonSave;

        protected global::System.Web.UI.WebControls.LinkButton LinkButtonCancel;

        protected global::System.Web.UI.UpdateProgress UpdateProgressColumns;

        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderColumns;
    }
}
