namespace eXPorter2WebApplication
{
    public partial class SecurityStep2EPCtrl
    {
        protected global::eXPorter2WebApplication.controls.SecurityStep2Ctrl SecurityStep2Ctrl1;
    }
}
