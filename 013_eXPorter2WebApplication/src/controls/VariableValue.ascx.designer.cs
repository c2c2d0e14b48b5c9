namespace eXPorter2WebApplication.controls
{
    public partial class VariableValue
    {
        protected global::System.Web.UI.WebControls.HiddenField HFListBoxVisibility;
        protected global::System.Web.UI.WebControls.HiddenField HFDDLVisibility;
        protected global::System.Web.UI.WebControls.HiddenField HFTextBoxVisibility;
        protected global::System.Web.UI.WebControls.Label LabelDesc;
        protected global::System.Web.UI.WebControls.Label LabelName0;
        protected global::System.Web.UI.WebControls.Label LabelName;
        protected global::System.Web.UI.WebControls.Label LabelName2;
        protected global::eXPorter2Controls.bListBox ListBoxItems;
        protected global::eXPorter2Controls.bDropDownList ddlItem;
        protected global::eXPorter2Controls.eTextBox TextBoxValue;
        protected global::System.Web.UI.WebControls.Image ImagePickDateForValue;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorListBox;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorTextBox;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::eXPorter2WebApplication.VariableValueListByHand VariableValueListByHand1;
        protected global::System.Web.UI.WebControls.Label LabelType;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxIgnore;
        protected global::System.Web.UI.WebControls.Label LabelUsedInCF;
        protected global::System.Web.UI.WebControls.Label LabelUsedInView;
        protected global::System.Web.UI.WebControls.Label LabelUsedInUserQuery;
    }
}
