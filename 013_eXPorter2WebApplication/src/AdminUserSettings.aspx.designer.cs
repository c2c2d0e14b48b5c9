namespace eXPorter2WebApplication
{
    public partial class AdminUserSettings
    {
        protected global::eXPorter2WebApplication.controls.SettingsCtrl SettingsCtrl1;
    }
}
