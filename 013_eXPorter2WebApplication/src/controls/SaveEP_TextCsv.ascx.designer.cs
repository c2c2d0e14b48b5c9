namespace eXPorter2WebApplication.controls
{
    public partial class SaveEP_TextCsv
    {
        protected global::System.Web.UI.WebControls.Panel textPanel;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxText;
        protected global::System.Web.UI.WebControls.Label textlblDestinationFolder;
        protected global::eXPorter2Controls.eTextBox TextBoxTextDestinationFolder;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFolderText;
        protected global::System.Web.UI.WebControls.Label Label33;
        protected global::eXPorter2Controls.eTextBox TextBoxTextFileName;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFileText;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorTextFileName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderTextFileName;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::eXPorter2Controls.eTextBox TextBoxTextFileExt;
        protected global::System.Web.UI.WebControls.Label textlblColDelimiter;
        protected global::eXPorter2Controls.eTextBox TextBoxColDel;
        protected global::System.Web.UI.WebControls.Image Image4;
        protected global::System.Web.UI.WebControls.Label textlblRowDelimiter;
        protected global::eXPorter2Controls.eTextBox TextBoxRowDel;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxTextMakeCopy;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::eXPorter2Controls.eTextBox txtTextCopyFileName;
        protected global::System.Web.UI.WebControls.Image imgArrowVar;
        protected global::System.Web.UI.WebControls.Panel textCSVPanel;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxCsv;
        protected global::System.Web.UI.WebControls.Label textlblCSVDestinationFolder;
        protected global::eXPorter2Controls.eTextBox TextBoxCsvDestinationFolder;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFolderCsv;
        protected global::System.Web.UI.WebControls.Label textlblCSVFileName;
        protected global::eXPorter2Controls.eTextBox TextBoxCsvFileName;
        protected global::System.Web.UI.WebControls.Button ButtonBrowseFileCsv;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorCsvFileName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderCsvFileName;
        protected global::System.Web.UI.WebControls.CheckBox chkCsvIncludeHeaders;
        protected global::System.Web.UI.WebControls.Label lbldd;
        protected global::eXPorter2Controls.eTextBox txtCsvColDelimiter;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxCsvMakeCopy;
        protected global::System.Web.UI.WebControls.Image imgInfoHelp;
        protected global::eXPorter2Controls.eTextBox txtCsvCopyFileName;
        protected global::System.Web.UI.WebControls.Image Image2;
    }
}
