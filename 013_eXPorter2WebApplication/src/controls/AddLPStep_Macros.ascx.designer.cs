namespace eXPorter2WebApplication.controls
{
    public partial class AddLPStep_Macros
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblFilePath;
        protected global::eXPorter2Controls.eTextBox TextBoxFilePath;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorFilePath;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFilePath;
        protected global::System.Web.UI.WebControls.Button ButtonBrowse;
        protected global::System.Web.UI.WebControls.ImageButton ButtonClear;
        protected global::System.Web.UI.WebControls.Button ButtonLoadMacros;
        protected global::System.Web.UI.WebControls.Label lblMacro;
        protected global::eXPorter2Controls.eDropDownList ddlMacros;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorMacro;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderMacro;
        protected global::System.Web.UI.WebControls.Label LabelMessage;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
