namespace eXPorter2WebApplication
{
    public partial class SettingsUserProcessCtrl
    {
        protected global::eXPorter2WebApplication.controls.SettingsCtrl SettingsCtrl1;
    }
}
