namespace eXPorter2WebApplication
{
    public partial class ImportUserMapping
    {
        protected global::eXPorter2WebApplication.ImportUserMappingCtrl ImportUserMapping1;
    }
}
