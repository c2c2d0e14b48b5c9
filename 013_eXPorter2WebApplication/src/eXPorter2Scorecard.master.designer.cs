namespace eXPorter2WebApplication
{
    public partial class eXPorter2Scorecard
    {
        protected global::eXPorter2WebApplication.controls.HeaderDrilldown HeaderDrilldown1;
    }
}
