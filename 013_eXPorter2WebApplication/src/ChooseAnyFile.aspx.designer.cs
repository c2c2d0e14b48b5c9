namespace eXPorter2WebApplication
{
    public partial class ChooseAnyFile
    {
        protected global::eXPorter2WebApplication.ChooseAnyFileCtrl ChooseAnyFile1;
    }
}
