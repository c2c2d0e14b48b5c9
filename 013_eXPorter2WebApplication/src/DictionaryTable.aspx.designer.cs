namespace eXPorter2WebApplication
{
    public partial class DictionaryTable
    {
        protected global::eXPorter2WebApplication.DictionaryTableCtrl DictionaryTable1;
    }
}
