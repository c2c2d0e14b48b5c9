namespace eXPorter2WebApplication
{
    public partial class SaveReportDepCtrl
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label lblCreateDict;
        protected global::System.Web.UI.WebControls.Panel pnlCreateDict;
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::eXPorter2WebApplication.controls.DictDependencyList DictDependencyList1;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
        protected global::System.Web.UI.WebControls.Button ButtonRepair;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
    }
}
