namespace eXPorter2WebApplication.controls
{
    public partial class MaintainSchedulesCtrl
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldStartDate;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldEndDate;
        protected global::System.Web.UI.WebControls.Label lblChangeDefDict;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label34;
        protected global::eXPorter2Controls.eTextBox TextBoxLPName;
        protected global::System.Web.UI.WebControls.Button ButtonOpenLP;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxStartDate;
        protected global::eXPorter2Controls.eTextBox TextBoxStartDate;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorStart;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderStart;
        protected global::System.Web.UI.WebControls.Image ImagePickDateStart;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxEndDate;
        protected global::eXPorter2Controls.eTextBox TextBoxEndDate;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorEnd;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderEnd;
        protected global::System.Web.UI.WebControls.Image ImagePickDateEnd;
        protected global::System.Web.UI.WebControls.Label Labelmm;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
    }
}
