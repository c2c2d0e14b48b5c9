namespace eXPorter2WebApplication
{
    public partial class VariableDetailsCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.WebControls.Panel pnlAddVariable;
        protected global::System.Web.UI.WebControls.Label lblVariable;
        protected global::eXPorter2WebApplication.controls.NoteVarsOfOtherUser NoteVarsOfOtherUser1;
        protected global::System.Web.UI.WebControls.Panel pnlVariableType;
        protected global::System.Web.UI.WebControls.RadioButton rbRuntime;
        protected global::System.Web.UI.WebControls.RadioButton rbPredefined;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::eXPorter2Controls.eTextBox TextBoxName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::eXPorter2Controls.eTextBox TextBoxDescription;
        protected global::System.Web.UI.WebControls.Label lblDataType;
        protected global::eXPorter2Controls.bDropDownList ddlDataType;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrValue;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;
        protected global::System.Web.UI.WebControls.Label lblValue;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td2;
        protected global::eXPorter2Controls.eTextBox TextBoxValue;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidator2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td3;
        protected global::System.Web.UI.WebControls.Image ImagePickDateForValue;
        protected global::System.Web.UI.WebControls.Panel PanelButtonsRuntime;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonRuntimeAdvanced;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonDeleteConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmDelete;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonShowReports;
        protected global::eXPorter2WebApplication.controls.NoteWhyCanIEditVar NoteWhyCanIEditVar1;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
