namespace eXPorter2WebApplication.controls
{
    public partial class ReportCriteria_CriteriaBasic
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButtonAdvView;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel PanelAjax;
        protected global::eXPorter2Controls.CheckBoxGridView GridViewCriterias;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected global::System.Web.UI.WebControls.Button ButtonUp;
        protected global::System.Web.UI.WebControls.Button ButtonDown;
        protected global::System.Web.UI.WebControls.Button ButtonEdit;
        protected global::System.Web.UI.WebControls.Button ButtonAdd;
        protected global::System.Web.UI.WebControls.Button ButtonRemove;
    }
}
