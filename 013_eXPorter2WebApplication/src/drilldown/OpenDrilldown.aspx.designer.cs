namespace eXPorter2WebApplication.drilldown
{
    public partial class OpenDrilldown
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected DrilldownSetGrid DrilldownSetGrid1;
        protected global::System.Web.UI.WebControls.Button btnCreateDrilldownSet;
        protected DrilldownGrid DrilldownGrid1;
        protected global::System.Web.UI.WebControls.Button btnCreateDrilldown;
        protected global::System.Web.UI.WebControls.Label lblSelectedTab;
    }
}
