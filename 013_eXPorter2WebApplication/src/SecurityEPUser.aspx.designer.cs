namespace eXPorter2WebApplication
{
    public partial class SecurityEPUser
    {
        protected global::eXPorter2WebApplication.SecurityEPUserCtrl SecurityEPUser1;
    }
}
