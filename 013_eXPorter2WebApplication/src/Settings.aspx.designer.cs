namespace eXPorter2WebApplication
{
    public partial class Settings
    {
        protected global::eXPorter2WebApplication.SettingsCtrl Settings1;
    }
}
