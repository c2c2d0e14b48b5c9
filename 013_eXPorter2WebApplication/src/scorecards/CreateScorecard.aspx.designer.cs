namespace eXPorter2WebApplication.scorecards {
    public partial class CreateScorecard {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected EditScorecardCtrl EditScorecardCtrl1;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnSave;
    }
}
