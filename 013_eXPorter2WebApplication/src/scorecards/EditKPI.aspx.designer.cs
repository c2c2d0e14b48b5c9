namespace eXPorter2WebApplication.scorecards {
    public partial class EditKPI {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected EditKpiCtrl EditKpiCtrl1;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
