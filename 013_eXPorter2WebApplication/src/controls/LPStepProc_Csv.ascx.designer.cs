namespace eXPorter2WebApplication.controls
{
	public partial class LPStepProc_Csv
	{
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
		protected global::System.Web.UI.WebControls.Panel PanelSheetToCsv;
		protected global::System.Web.UI.WebControls.Label Label16;
		protected global::eXPorter2Controls.eTextBox TextBoxSrc;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorTextBoxSrc;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxSrc;
		protected global::System.Web.UI.WebControls.Button ButtonBrowse;
		protected global::System.Web.UI.WebControls.Label Label17;
		protected global::eXPorter2Controls.eDropDownList ddlSheets;
		protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorddlSheets;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderddlSheets;
		protected global::System.Web.UI.WebControls.Label Label18;
		protected global::eXPorter2Controls.eTextBox TextBoxDest;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorTextBoxDest;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxDest;
		protected global::System.Web.UI.WebControls.Button ButtonBrowseDestFolder;
		protected global::System.Web.UI.WebControls.Label Label22;
		protected global::eXPorter2Controls.eTextBox TextBoxFilename;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorTextBoxFilename;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTextBoxFilename;
		protected global::System.Web.UI.WebControls.Button ButtonBrowseDestFile;
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::eXPorter2Controls.eTextBox TextBoxColDelimiter;
		protected global::System.Web.UI.WebControls.Image Image4;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.RadioButton rbEscapeOn;
		protected global::System.Web.UI.WebControls.RadioButton rbEscapeNonEmptyOnly;
		protected global::System.Web.UI.WebControls.RadioButton rbEscapeOff;
		protected global::System.Web.UI.UpdateProgress UpdateProgress1;
		protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
	}
}
