namespace eXPorter2WebApplication
{
    public partial class InstallStep2Ctrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected global::System.Web.UI.WebControls.Label lblChangeDefDict;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.CheckBox chkDefault;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.RadioButton rbSelect;
        protected global::eXPorter2Controls.eDropDownList ddlServer;
        protected global::System.Web.UI.WebControls.ImageButton ImgButtonRefreshServers;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSelectServer;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSelectServer;
        protected global::System.Web.UI.WebControls.RadioButton rbSpecify;
        protected global::eXPorter2Controls.eTextBox TextBoxSpecify;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSpecifyServer;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSpecifyServer;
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
