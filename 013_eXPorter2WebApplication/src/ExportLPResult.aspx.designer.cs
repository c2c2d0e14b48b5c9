namespace eXPorter2WebApplication
{
    public partial class ExportLPResult
    {
        protected global::eXPorter2WebApplication.ExportLPResultCtrl ExportLPResult1;
    }
}
