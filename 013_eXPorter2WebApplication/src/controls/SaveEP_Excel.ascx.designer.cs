namespace eXPorter2WebApplication.controls
{
    public partial class SaveEP_Excel
    {
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxExcel;
        protected global::System.Web.UI.WebControls.Label excellblDestinationFolder;
        protected global::eXPorter2Controls.eTextBox TextBoxExcelDestFolder;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFolder;
        protected global::System.Web.UI.WebControls.Label excellblWorkbookName;
        protected global::eXPorter2Controls.eTextBox TextBoxExcelWorkbookName;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFile;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorWorkbook;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderWorkbook;
        protected global::System.Web.UI.WebControls.Label LabelExcelSheetName;
        protected global::eXPorter2Controls.eTextBox TextBoxExcelSheetName;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorSheet;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSheet;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator_SheetName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderSheet2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.eTextBox TextBoxCell;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorCell;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderCell;
        protected global::System.Web.UI.WebControls.Label excellblBehave;
        protected global::System.Web.UI.WebControls.Panel PanelExcelReplace;
        protected global::System.Web.UI.WebControls.RadioButton rbExcelReplace1;
        protected global::System.Web.UI.WebControls.RadioButton rbExcelReplace2;
        protected global::System.Web.UI.WebControls.RadioButton rbExcelReplace3;
        protected global::System.Web.UI.WebControls.RadioButton rbExcelReplace4;
        protected global::System.Web.UI.WebControls.Label excellblNumOfRecToExp;
        protected global::eXPorter2Controls.eTextBox TextBoxExcelNumOfRecs;
        protected global::AjaxControlToolkit.FilteredTextBoxExtender FilteredTextBoxExtender1;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorNumOfRecs;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderNumOfRecs;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxExcelSuppress;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxNoDataUpdating;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp3;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxAllowMacros;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxUseStyles;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxClearFormatting;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp2;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxMakeCopy;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp;
        protected global::eXPorter2Controls.eTextBox txtCopyFileName;
        protected global::System.Web.UI.WebControls.Image imgArrowVar;
    }
}
