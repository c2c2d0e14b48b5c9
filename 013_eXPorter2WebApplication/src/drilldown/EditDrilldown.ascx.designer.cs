namespace eXPorter2WebApplication.drilldown
{
    public partial class DrilldownSetEditTitle
    {
        protected global::System.Web.UI.WebControls.Label lblEdit;
        protected global::System.Web.UI.WebControls.Label lblCreate;
        protected global::System.Web.UI.WebControls.Label lblCust;
        protected global::System.Web.UI.WebControls.Label lblStep;
        protected global::System.Web.UI.WebControls.Panel plName;
        protected global::System.Web.UI.WebControls.Label lblName;
    }
}
