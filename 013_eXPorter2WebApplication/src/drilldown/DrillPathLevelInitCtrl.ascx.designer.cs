namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathLevelInitCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblSrcChart;
        protected global::System.Web.UI.WebControls.Label lblDestChart;
        protected global::System.Web.UI.WebControls.Label lblSrcRotation;
        protected global::System.Web.UI.WebControls.Label lblDestRotation;
        protected global::System.Web.UI.WebControls.Label lblSrcLegend;
        protected global::System.Web.UI.WebControls.Label lblDestLegend;
        protected global::System.Web.UI.WebControls.Label lblSrcDataLabels;
        protected global::System.Web.UI.WebControls.Label lblDestDataLabels;
    }
}
