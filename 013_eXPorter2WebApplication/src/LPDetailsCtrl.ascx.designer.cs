namespace eXPorter2WebApplication
{
    public partial class LPDetailsCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.Label LabelName;
        protected global::System.Web.UI.WebControls.Label lblLPType;
        protected global::System.Web.UI.WebControls.Label LabelLPType;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.Label LabelDescription;
        protected global::System.Web.UI.WebControls.Label lblOwner;
        protected global::System.Web.UI.WebControls.Label LabelOwner;
        protected global::System.Web.UI.WebControls.Label lblDateCreated;
        protected global::System.Web.UI.WebControls.Label LabelDateCreated;
        protected global::System.Web.UI.UpdatePanel UpdatePanelColumns;
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAdvancedView;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_AjaxColumns;
        protected global::System.Web.UI.WebControls.Panel PanelSteps;
        protected global::System.Web.UI.WebControls.Label lblStepsInLP;
        protected global::System.Web.UI.WebControls.GridView GridViewSteps;
        protected global::System.Web.UI.UpdateProgress UpdateProgressColumns;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtenderColumns;
        protected global::System.Web.UI.WebControls.CheckBox CheckBoxCopyFiles;
        protected global::System.Web.UI.WebControls.Button ButtonRun;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Button ButtonSchedule;
    }
}
