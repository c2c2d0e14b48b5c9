namespace eXPorter2WebApplication
{
    public partial class VariableValueListByHand
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldValues;
        protected global::System.Web.UI.WebControls.Label lblDefaultValue;
        protected global::eXPorter2Controls.eTextBox TextBoxValue;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorAdd;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.Image ImagePickDateForValue;
        protected global::System.Web.UI.HtmlControls.HtmlButton ButtonJSAdd;
        protected global::System.Web.UI.HtmlControls.HtmlButton ButtonJSDel;
        protected global::eXPorter2Controls.bListBox ListBoxValues;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorList;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderList;
    }
}
