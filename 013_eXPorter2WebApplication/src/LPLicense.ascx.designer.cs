namespace eXPorter2WebApplication
{
    public partial class LicenseCtrl
    {
        protected global::eXPorter2WebApplication.controls.Licensing Licensing1;
    }
}
