namespace eXPorter2WebApplication
{
    public partial class InstallStep3Ctrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.WebControls.Label lblChangeDefDict;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.CheckBox chkDefault;
        protected global::System.Web.UI.WebControls.Label sqllblSecurity;
        protected global::System.Web.UI.WebControls.RadioButton rbUseeXant;
        protected global::System.Web.UI.WebControls.Panel PanelCollapseHeader;
        protected global::System.Web.UI.WebControls.Label LabelCollapsePanel;
        protected global::System.Web.UI.WebControls.Label LabelShowDetails;
        protected global::System.Web.UI.WebControls.ImageButton ImageCollapse;
        protected global::System.Web.UI.WebControls.Panel PanelCollapseBody;
        protected global::System.Web.UI.WebControls.RadioButton rbDefUser;
        protected global::System.Web.UI.WebControls.RadioButton rbLocalUser;
        protected global::System.Web.UI.WebControls.Label sqllblUserID;
        protected global::eXPorter2Controls.eTextBox TextBoxUserID;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorUserID;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderUserID;
        protected global::System.Web.UI.WebControls.Label sqllblPassword;
        protected global::eXPorter2Controls.eTextBox TextBoxPassword;
        protected global::AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExt;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.RadioButton rbDBSelect;
        protected global::eXPorter2Controls.eDropDownList ddlDatabase;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorDatabase;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSelectDatabase;
        protected global::System.Web.UI.WebControls.RadioButton rbDBSpecify;
        protected global::eXPorter2Controls.eTextBox TextBoxDBSpecify;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorDatabase2;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSpecifyDatabase;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Button ButtonNext;
        protected global::AjaxControlToolkit.ConfirmButtonExtender ButtonCancelConfirm;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
        protected global::System.Web.UI.WebControls.Panel PanelConfirm;
        protected global::System.Web.UI.WebControls.Panel PanelDrag;
        protected global::System.Web.UI.WebControls.Panel PanelConfirmBody;
        protected global::System.Web.UI.WebControls.Label LabelConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmCancel;
        protected global::System.Web.UI.WebControls.Button ButtonConfirmOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
