namespace eXPorter2WebApplication.controls
{
    public partial class RuntimeVariableValue
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label LabelDesc;
        protected global::System.Web.UI.WebControls.Label LabelName1;
        protected global::System.Web.UI.WebControls.Label LabelName;
        protected global::System.Web.UI.WebControls.Label LabelName2;
        protected global::System.Web.UI.WebControls.Label LabelCopy;
        protected global::eXPorter2Controls.eDropDownList ddlUseValueFromGroup;
        protected global::eXPorter2Controls.bListBox ListBoxItems;
        protected global::System.Web.UI.WebControls.DropDownList ddlItem;
        protected global::eXPorter2Controls.eTextBox TextBoxValue;
        protected global::System.Web.UI.WebControls.Image ImagePickDateForValue;
        protected global::eXPorter2WebApplication.RuntimeVariableValueListByHand RuntimeVariableValueListByHand1;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxIgnore;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorListBox;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderListBox;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorDDL;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderDDL;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorTextBox;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTextBox;
        protected global::System.Web.UI.WebControls.Label LabelType;
    }
}
