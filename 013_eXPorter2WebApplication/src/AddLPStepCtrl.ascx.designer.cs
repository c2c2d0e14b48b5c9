namespace eXPorter2WebApplication
{
    public partial class AddLPStepCtrl
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldTabIndex;
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Panel pnlProperty;
        protected global::System.Web.UI.WebControls.Label lblTitle1;
        protected global::AjaxControlToolkit.TabContainer TabContainer1;
        protected global::AjaxControlToolkit.TabPanel TabEPs;
        protected global::eXPorter2WebApplication.controls.SelectEP SelectEP1;
        protected global::AjaxControlToolkit.TabPanel TabMacros;
        protected global::eXPorter2WebApplication.controls.AddLPStep_Macros AddLPStep_Macros1;
        protected global::AjaxControlToolkit.TabPanel TabSystem;
        protected global::eXPorter2WebApplication.controls.AddLPStep_SysProc AddLPStep_SysProc1;
        protected global::AjaxControlToolkit.TabPanel TabProcessControl;
        protected global::eXPorter2WebApplication.controls.AddLPStep_ProcControl AddLPStep_ProcControl1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.WebControls.TextBox TextBoxHidden;
        protected global::System.Web.UI.WebControls.CustomValidator CustomValidatorAddLPStep;
    }
}
