namespace eXPorter2WebApplication
{
    public partial class DashTypesCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblSelectTables;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::eXPorter2Controls.ArrowGridView GridViewDashTypes;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmDelete;
        protected global::System.Web.UI.WebControls.Label LabelConfirmDelete;
        protected global::System.Web.UI.WebControls.Button ButtonDeleteYes;
        protected global::System.Web.UI.WebControls.Button ButtonDeleteNo;
        protected global::System.Web.UI.WebControls.Panel PanelAdd;
        protected global::System.Web.UI.WebControls.Label LabelAdd;
        protected global::eXPorter2Controls.eTextBox TextBoxAdd;
        protected global::System.Web.UI.WebControls.Button ButtonAddOK;
        protected global::System.Web.UI.WebControls.Button ButtonAddCancel;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_Add;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator_Add;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_Add;
        protected global::System.Web.UI.WebControls.Panel PanelEdit;
        protected global::System.Web.UI.WebControls.Label LabelEdit;
        protected global::eXPorter2Controls.eTextBox TextBoxEdit;
        protected global::System.Web.UI.WebControls.Button ButtonEditOK;
        protected global::System.Web.UI.WebControls.Button ButtonEditCancel;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_Edit;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator_Edit;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator_Edit;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
