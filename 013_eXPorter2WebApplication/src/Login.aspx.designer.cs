namespace eXPorter2WebApplication
{
    public partial class Login
    {
        protected global::eXPorter2WebApplication.controls.Header Header1;
        protected global::eXPorter2WebApplication.LoginCtrl Login1;
    }
}
