namespace eXPorter2WebApplication
{
    public partial class SelectDSN
    {
        protected global::eXPorter2WebApplication.SelectDSNCtrl SelectDSN1;
    }
}
