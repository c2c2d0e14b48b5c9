namespace eXPorter2WebApplication.controls
{
	public partial class SaveEP_Xml
	{
		protected global::System.Web.UI.WebControls.CheckBox CheckBoxXml;
		protected global::System.Web.UI.WebControls.Label xmllblDestinationFolder;
		protected global::eXPorter2Controls.eTextBox TextBoxDestinationFolder;
		protected global::System.Web.UI.WebControls.Button ButtonBrowseFolder;
		protected global::System.Web.UI.WebControls.Label xmllblFileName;
		protected global::eXPorter2Controls.eTextBox TextBoxFileName;
		protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;
		protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorFileName;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderFileName;
		protected global::System.Web.UI.WebControls.CheckBox CheckBoxMakeCopy;
		protected global::System.Web.UI.WebControls.Image imgInfoHelp;
		protected global::eXPorter2Controls.eTextBox txtCopyFileName;
		protected global::System.Web.UI.WebControls.Image imgArrowVar;
	}
}
