namespace eXPorter2WebApplication.controls
{
	public partial class SaveEP_Html
	{
		protected global::System.Web.UI.WebControls.CheckBox CheckBoxHtml;
		protected global::System.Web.UI.WebControls.Label htmllblDestinationFolder;
		protected global::eXPorter2Controls.eTextBox TextBoxDestinationFolder;
		protected global::System.Web.UI.WebControls.Button ButtonBrowseFolder;
		protected global::System.Web.UI.WebControls.Label htmllblFileName;
		protected global::eXPorter2Controls.eTextBox TextBoxFileName;
		protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;
		protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorFileName;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFileName;
	}
}
