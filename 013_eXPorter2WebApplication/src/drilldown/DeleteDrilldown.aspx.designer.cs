namespace eXPorter2WebApplication.drilldown
{
    public partial class DeleteDrilldown
    {
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.Label lblCreator;
        protected global::System.Web.UI.WebControls.Label lblSummary;
        protected global::System.Web.UI.WebControls.Panel pnlDrilldownSets;
        protected global::System.Web.UI.WebControls.Repeater repeaterDrilldownSets;
        protected global::System.Web.UI.WebControls.Panel pnlError;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
