namespace eXPorter2WebApplication.controls
{
    public partial class SMSConfigurationCtrl
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldTelNumber;
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.Label LabelFrom;
        protected global::eXPorter2Controls.eTextBox TextBoxFrom;
        protected global::System.Web.UI.WebControls.Label LabelSMTP;
        protected global::eXPorter2Controls.eTextBox TextBoxSMTP;
        protected global::System.Web.UI.WebControls.Label LabelPort;
        protected global::eXPorter2Controls.eTextBox TextBoxPort;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender ftbe;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxChangeSMTPSettings;
        protected global::System.Web.UI.WebControls.Label lblSMTPUserName;
        protected global::System.Web.UI.WebControls.Label lblSMTPPassword;
        protected global::eXPorter2Controls.eTextBox TextBoxSMTPUserName;
        protected global::eXPorter2Controls.eTextBox TextBoxSMTPPassword;
        protected global::System.Web.UI.WebControls.Label LabelSSL;
        protected global::System.Web.UI.WebControls.CheckBox chkSSL;
        protected global::System.Web.UI.WebControls.Label LabelTo;
        protected global::eXPorter2Controls.eTextBox TextBoxTo;
        protected global::System.Web.UI.WebControls.Label LabelPassword;
        protected global::eXPorter2Controls.eTextBox TextBoxPassword;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonClear;
        protected global::System.Web.UI.WebControls.Button ButtonValidate;
        protected global::System.Web.UI.WebControls.Button ButtonSave;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorFrom;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFrom;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorFrom;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFrom2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorSMTP;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSMTP;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorPort;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderPort;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorTo;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTo;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorTo;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTo2;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorUserName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderUserName;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonClearConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtenderClear;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmClear;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmClearDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmClearBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmClear;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmClearOK;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmClearCancel;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonResetConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtenderReset;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmReset;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmResetDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmResetBody;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmResetOK;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmResetCancel;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
