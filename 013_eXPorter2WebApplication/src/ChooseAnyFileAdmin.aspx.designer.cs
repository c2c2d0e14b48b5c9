namespace eXPorter2WebApplication
{
    public partial class ChooseAnyFileAdmin
    {
        protected global::eXPorter2WebApplication.ChooseAnyFileAdminCtrl ChooseAnyFileAdmin1;
    }
}
