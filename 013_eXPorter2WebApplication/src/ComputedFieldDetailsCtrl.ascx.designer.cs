namespace eXPorter2WebApplication
{
	public partial class ComputedFieldDetailsCtrl
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
		protected global::System.Web.UI.WebControls.Label LabelTitle;
		protected global::System.Web.UI.WebControls.Label lblName;
		protected global::eXPorter2Controls.eTextBox TextBoxName;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
		protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
		protected global::System.Web.UI.WebControls.CustomValidator CustomValidator1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
		protected global::System.Web.UI.WebControls.Label lblDescription;
		protected global::eXPorter2Controls.eTextBox TextBoxDescription;
		protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorCFDesc;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender5;
		protected global::System.Web.UI.WebControls.Label lblDataType;
		protected global::eXPorter2Controls.bDropDownList ddlDataType;
		protected global::System.Web.UI.WebControls.CheckBox CheckBoxForceDataType;
		protected global::System.Web.UI.WebControls.CheckBox CheckBoxReplaceNull;
		protected global::System.Web.UI.WebControls.TreeView TreeReport;
		protected global::System.Web.UI.WebControls.TreeView TreeFunctions;
		protected global::System.Web.UI.WebControls.TreeView TreeOperators;
		protected global::System.Web.UI.WebControls.Label lblFormula;
		protected global::System.Web.UI.WebControls.TextBox TextBoxFormula;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
		protected global::System.Web.UI.WebControls.Button ButtonClose;
		protected global::System.Web.UI.WebControls.Button ButtonValidate;
		protected global::System.Web.UI.UpdatePanel UpdatePanel1;
		protected global::System.Web.UI.WebControls.Button ButtonOK;
		protected global::System.Web.UI.HtmlControls.HtmlTableRow trAS400;
		protected global::System.Web.UI.UpdateProgress UpdateProgress1;
		protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
		protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;
		protected global::System.Web.UI.WebControls.Panel PanelPreview;
		protected global::System.Web.UI.WebControls.Panel PanelTitle;
		protected global::System.Web.UI.WebControls.Panel PanelBody;
		protected global::System.Web.UI.UpdatePanel UpdatePanelPreview;
		protected global::System.Web.UI.WebControls.Panel PanelPreviewContents;
		protected global::System.Web.UI.HtmlControls.HtmlInputButton ButtonPreviewTrigger;
		protected global::System.Web.UI.WebControls.Label lblError;
		protected global::eXPorter2WebApplication.controls.PreviewCtrl Preview1;
		protected global::System.Web.UI.WebControls.Button ButtonInvisible;
		protected global::System.Web.UI.WebControls.Button ButtonClosePreview;
	}
}
