namespace eXPorter2WebApplication
{
    public partial class SecurityDictUser
    {
        protected global::eXPorter2WebApplication.SecurityDictUserCtrl SecurityDictUser1;
    }
}
