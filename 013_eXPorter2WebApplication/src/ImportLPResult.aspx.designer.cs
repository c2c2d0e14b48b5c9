namespace eXPorter2WebApplication
{
    public partial class ImportLPResult
    {
        protected global::eXPorter2WebApplication.ImportLPResultCtrl ImportLPResult1;
    }
}
