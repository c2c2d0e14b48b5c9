namespace eXPorter2WebApplication.controls
{
	public partial class SelectEP
	{
		protected global::System.Web.UI.WebControls.Label lblSelectEPType;
		protected global::eXPorter2Controls.eDropDownList ddlSelectEPType;
		protected global::System.Web.UI.WebControls.TextBox TextBoxSearch;
		protected global::System.Web.UI.WebControls.Label LblSearch;
		protected global::System.Web.UI.WebControls.Label LabelNoEPs;
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchTrigger;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;
		protected global::eXPorter2Controls.RadioGridView GridViewOpenEP;
		protected global::eXPorter2Controls.CheckBoxGridView GridViewLPStep;
		protected global::System.Web.UI.UpdateProgress UpdateProgress1;
		protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
	}
}
