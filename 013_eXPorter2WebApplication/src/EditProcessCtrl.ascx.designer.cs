namespace eXPorter2WebApplication
{
    public partial class EditProcessCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell Td1;
        protected global::System.Web.UI.WebControls.Label lblAddProcess;
        protected global::System.Web.UI.WebControls.Label lblProcessType;
        protected global::eXPorter2Controls.bDropDownList ddlProcessType;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::eXPorter2Controls.eTextBox TextBoxDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorDescription;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDescription;
        protected global::System.Web.UI.WebControls.Label lblProgramName;
        protected global::eXPorter2Controls.eTextBox TextBoxProgramName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorProgramName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderProgramName;
        protected global::System.Web.UI.WebControls.Panel PanelDll;
        protected global::System.Web.UI.WebControls.Label lblClassName;
        protected global::eXPorter2Controls.eTextBox TextBoxClassName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorClassName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderClassName;
        protected global::System.Web.UI.WebControls.Label lblFunctionName;
        protected global::eXPorter2Controls.eTextBox TextBoxFunctionName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorFunctionName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFunctionName;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxCreateDownloadLink;
        protected global::System.Web.UI.WebControls.Panel PanelExe;
        protected global::System.Web.UI.WebControls.Label lblPleaseProvideFullPath;
        protected global::System.Web.UI.WebControls.Panel PanelProcessParams;
        protected global::eXPorter2Controls.RadioGridView GridViewParams;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonDeleteParam;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonDelete;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonDeleteConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmDelete;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
