namespace eXPorter2WebApplication
{
    public partial class GlobalSettings
    {
        protected global::eXPorter2WebApplication.GlobalSettingsCtrl GlobalSettings1;
    }
}
