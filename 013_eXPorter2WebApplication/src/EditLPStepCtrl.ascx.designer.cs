namespace eXPorter2WebApplication
{
    public partial class EditLPStepCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr_LPName1;
        protected global::System.Web.UI.WebControls.Label lblLPID;
        protected global::eXPorter2Controls.eTextBox TextBoxLPName;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr_LPName2;
        protected global::System.Web.UI.WebControls.Label lblLineType;
        protected global::eXPorter2Controls.eTextBox TextBoxStepType;
        protected global::System.Web.UI.WebControls.Label lblLPLineDescription;
        protected global::eXPorter2Controls.eTextBox TextBoxStepName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorStepName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderStepName;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorStepName;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtenderToAddressStepName;
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel TabParameters;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Excel LPStepProc_Excel1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Copy LPStepProc_Copy1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Email LPStepProc_Email1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Custom LPStepProc_Custom1;
        protected global::eXPorter2WebApplication.controls.AddLPStep_ProcControl AddLPStep_ProcControl1;
        protected global::eXPorter2WebApplication.controls.AddLPStep_Macros AddLPStep_Macros1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_SMS LPStepProc_SMS1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Convert LPStepProc_Convert1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Pdf LPStepProc_Pdf1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_Csv LPStepProc_Csv1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_PrintExcel LPStepProc_PrintExcel1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_FtpFile LPStepProc_FtpFile1;
        protected global::eXPorter2WebApplication.controls.LPStepProc_DownloadFtpFile LPStepProc_DownloadFtpFile1;
        protected global::AjaxControlToolkit.TabPanel TabBranching;
        protected global::System.Web.UI.WebControls.Label lblSuccess;
        protected global::eXPorter2Controls.eDropDownList ddlSuccess;
        protected global::System.Web.UI.WebControls.Label lblFailure;
        protected global::eXPorter2Controls.eDropDownList ddlFailure;
        protected global::System.Web.UI.WebControls.Label lblNoData;
        protected global::eXPorter2Controls.eDropDownList ddlNodata;
        protected global::System.Web.UI.WebControls.LinkButton LinkEPProperties;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonPreview;
        protected global::System.Web.UI.WebControls.Button ButtonOK;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
