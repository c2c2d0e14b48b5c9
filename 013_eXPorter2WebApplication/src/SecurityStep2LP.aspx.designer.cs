namespace eXPorter2WebApplication
{
    public partial class SecurityStep2LP
    {
        protected global::eXPorter2WebApplication.SecurityStep2LPCtrl SecurityStep2LP1;
    }
}
