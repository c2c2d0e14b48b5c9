namespace eXPorter2WebApplication
{
    public partial class InstallStep3
    {
        protected global::eXPorter2WebApplication.controls.Header Header1;

        protected global::eXPorter2WebApplication.InstallStep3Ctrl InstallStep3_1;
    }
}
