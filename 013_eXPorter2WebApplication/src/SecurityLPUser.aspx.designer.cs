namespace eXPorter2WebApplication
{
    public partial class SecurityLPUser
    {
        protected global::eXPorter2WebApplication.SecurityLPUserCtrl SecurityLPUser1;
    }
}
