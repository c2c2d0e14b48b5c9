namespace eXPorter2WebApplication
{
    public partial class SecurityStep1Drilldown
    {
        protected global::eXPorter2WebApplication.SecurityStep1DrilldownCtrl SecurityStep1Drilldown1;
    }
}
