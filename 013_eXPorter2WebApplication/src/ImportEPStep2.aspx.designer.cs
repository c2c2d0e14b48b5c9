namespace eXPorter2WebApplication
{
    public partial class ImportEPStep2
    {
        protected global::eXPorter2WebApplication.ImportEPStep2Ctrl ImportEPStep2_1;
    }
}
