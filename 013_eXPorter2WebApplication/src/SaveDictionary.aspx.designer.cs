namespace eXPorter2WebApplication
{
    public partial class SaveDictionary
    {
        protected global::eXPorter2WebApplication.SaveDictionaryCtrl SaveDictionary1;
    }
}
