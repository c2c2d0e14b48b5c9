namespace eXPorter2WebApplication.drilldown
{
    public partial class DeleteDrilldownCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblName;

        protected global::System.Web.UI.WebControls.Label lblCreator;
    }
}
