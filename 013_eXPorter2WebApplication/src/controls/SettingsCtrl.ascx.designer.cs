namespace eXPorter2WebApplication.controls
{
    public partial class SettingsCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblNumPreviewRecs;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNumPreviewRecs;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidatorTextBoxNumPreviewRecs;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
        protected global::System.Web.UI.WebControls.Label lblNumRuntimeVar;
        protected global::System.Web.UI.WebControls.TextBox TextBoxNumRuntimeVar;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtenderNumRuntimeVar;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidatorNumRuntimeVar;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
        protected global::System.Web.UI.WebControls.Label lblDefaultBook;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDefaultBook;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorWorkbookName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
        protected global::System.Web.UI.WebControls.Label lblDefaultSheet;
        protected global::System.Web.UI.WebControls.TextBox TextBoxDefaultSheet;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorSheetName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_SheetName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSheet2;
        protected global::System.Web.UI.WebControls.Label lblTransLang;
        protected global::eXPorter2Controls.bDropDownList ddlTransLang;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.CheckBox chkCountAllRowsInPreview;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.CheckBox chkDisplayDemoDashboards;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.CheckBox chkDisplayDemoDrilldowns;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.CheckBox chkDisplayDemoKpis;
        protected global::System.Web.UI.WebControls.Label LabelDefOptions;
        protected global::System.Web.UI.WebControls.CheckBox chkReplaceNullColumns;
        protected global::System.Web.UI.WebControls.CheckBox chkTrimColumns;
        protected global::System.Web.UI.WebControls.CheckBox chkCriteriasCI;
        protected global::System.Web.UI.WebControls.CheckBox chkTrimCriterias;
        protected global::System.Web.UI.WebControls.Label LabelNote;
        protected global::System.Web.UI.WebControls.Button ButtonReset;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
