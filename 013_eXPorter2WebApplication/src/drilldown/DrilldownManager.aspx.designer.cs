namespace eXPorter2WebApplication.drilldown
{
    public partial class DrilldownManager
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
