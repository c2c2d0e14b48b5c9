namespace eXPorter2WebApplication.controls
{
    public partial class LPStepProc_FtpFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::eXPorter2Controls.eTextBox TextBoxSource;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorSource;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSource;
        protected global::System.Web.UI.WebControls.Button ButtonBrowse;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.eTextBox TextBoxDestination;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorPath;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderPath;
        protected global::System.Web.UI.WebControls.CheckBox chkAnonymousAccess;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.Label lblPassword;
        protected global::eXPorter2Controls.eTextBox TextBoxUserName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorUserName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderUserName;
        protected global::eXPorter2Controls.eTextBox TextBoxPassword;
        protected global::System.Web.UI.WebControls.CheckBox chkUseSSL;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonTest;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
