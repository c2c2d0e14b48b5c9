namespace eXPorter2WebApplication.controls
{
	public partial class LPLineProcessParamCtrl
	{
		protected global::System.Web.UI.WebControls.Label LabelParamName;
		protected global::eXPorter2Controls.eTextBox TextBoxValue;
		protected global::System.Web.UI.WebControls.Button ButtonBrowse;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
	}
}
