namespace eXPorter2WebApplication
{
    public partial class LPFileManagement
    {
        protected global::eXPorter2WebApplication.LPFileManagementCtrl LPFileManagement1;
    }
}
