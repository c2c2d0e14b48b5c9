namespace eXPorter2WebApplication
{
    public partial class EditProcess
    {
        protected global::eXPorter2WebApplication.EditProcessCtrl EditProcess1;
    }
}
