namespace eXPorter2WebApplication.controls
{
	public partial class LPStepProc_Excel
	{
		protected global::eXPorter2Controls.eTextBox TextBoxFilePath;
		protected global::eXPorter2Controls.eDropDownList ddlSheet;
	}
}
