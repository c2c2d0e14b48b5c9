namespace eXPorter2WebApplication {
    public partial class SecurityStep2Drilldown {
        protected global::eXPorter2WebApplication.SecurityStep2DrilldownCtrl SecurityStep2Drilldown1;
    }
}
