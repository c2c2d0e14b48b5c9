namespace eXPorter2WebApplication
{
    public partial class ImportUserProcessResult
    {
        protected global::eXPorter2WebApplication.ImportUserProcessResultCtrl ImportUserProcessResult1;
    }
}
