namespace eXPorter2WebApplication
{
    public partial class SettingsCtrl
    {
        protected global::eXPorter2WebApplication.controls.SettingsCtrl SettingsCtrl1;
    }
}
