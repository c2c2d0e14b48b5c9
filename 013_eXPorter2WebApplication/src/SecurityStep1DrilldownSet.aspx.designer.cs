namespace eXPorter2WebApplication
{
    public partial class SecurityStep1DrilldownSet
    {
        protected global::eXPorter2WebApplication.SecurityStep1DrilldownSetCtrl SecurityStep1DrilldownSet1;
    }
}
