namespace eXPorter2WebApplication
{
    public partial class ImportLPStep2
    {
        protected ImportLPStep2Ctrl ImportLPStep2_1;
    }
}
