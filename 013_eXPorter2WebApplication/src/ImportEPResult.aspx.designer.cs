namespace eXPorter2WebApplication
{
    public partial class ImportEPResult
    {
        protected ImportEPResultCtrl ImportEPResult1;
    }
}
