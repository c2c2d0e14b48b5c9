namespace eXPorter2WebApplication
{
    public partial class InstallStepFinish
    {
        protected global::eXPorter2WebApplication.controls.Header Header1;
        protected global::eXPorter2WebApplication.InstallStepFinishCtrl InstallStepFinish1;
    }
}
