namespace eXPorter2WebApplication.controls {

    public partial class LPStepProc_Email {

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldUsername;

        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldPassword;

        protected global::System.Web.UI.WebControls.CheckBox chkDefault;

        protected global::System.Web.UI.WebControls.Panel PanelCollapseHeader;

        protected global::System.Web.UI.WebControls.Label LabelCollapsePanel;

        protected global::System.Web.UI.WebControls.Label LabelShowDetails;

        protected global::System.Web.UI.WebControls.ImageButton ImageCollapse;

        protected global::System.Web.UI.WebControls.Panel PanelCollapseBody;

        protected global::System.Web.UI.WebControls.Label lblFrom;

        protected global::eXPorter2Controls.eTextBox TextBoxFrom;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorFrom;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFrom;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorFrom1;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFrom2;

        protected global::System.Web.UI.WebControls.Label lblSMTPServer;

        protected global::eXPorter2Controls.eTextBox TextBoxSMTP;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSMTP;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSMTP;

        protected global::System.Web.UI.WebControls.Label lblSMTPPort;

        protected global::eXPorter2Controls.eTextBox TextBoxSMTPPort;

        protected global::AjaxControlToolkit.FilteredTextBoxExtender ftbe;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSMTPPort;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSMTPPort;

        protected global::System.Web.UI.WebControls.CheckBox CheckBoxChangeSMTPSettings;

        protected global::System.Web.UI.WebControls.Label lblSMTPUserName;

        protected global::System.Web.UI.WebControls.Label lblSMTPPassword;

        protected global::eXPorter2Controls.eTextBox TextBoxSMTPUserName;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorUserName;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderUserName;

        protected global::eXPorter2Controls.eTextBox TextBoxSMTPPassword;

        protected global::System.Web.UI.WebControls.Label lblSSL;

        protected global::System.Web.UI.WebControls.CheckBox chkSSL;

        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExt;

        protected global::System.Web.UI.WebControls.Label lblTo;

        protected global::eXPorter2Controls.eTextBox TextBoxToAddress;

        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorToAddress;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderToAddress;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorToAddress;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderToAddress2;

        protected global::System.Web.UI.WebControls.Label lblCC;

        protected global::eXPorter2Controls.eTextBox TextBoxCC;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorCC;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderCC;

        protected global::System.Web.UI.WebControls.Label lblBCC;

        protected global::eXPorter2Controls.eTextBox TextBoxBCC;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorBCC;

        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderBCC;

        protected global::System.Web.UI.WebControls.Repeater RepeaterAttachments;

        protected global::System.Web.UI.WebControls.LinkButton lnkAttachFile;

        protected global::System.Web.UI.WebControls.LinkButton lnkAttachAnotherFile;

        protected global::System.Web.UI.WebControls.Label lblSubject;

        protected global::eXPorter2Controls.eTextBox TextBoxSubject;

        protected global::System.Web.UI.WebControls.Label LabelMessage;

        protected global::System.Web.UI.WebControls.TextBox TextBoxMessage;
    }
}
