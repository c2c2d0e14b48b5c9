namespace eXPorter2WebApplication
{
    public partial class DrilldownsUsingEPDelSummary
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Panel pnlDeleted;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater repeater1;
        protected global::System.Web.UI.WebControls.Panel pnlNothingDeleted;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnDone;
    }
}
