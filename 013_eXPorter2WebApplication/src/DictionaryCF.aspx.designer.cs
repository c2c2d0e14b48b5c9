namespace eXPorter2WebApplication
{
    public partial class DictionaryCF
    {
        protected DictionaryCFCtrl DictionaryCF1;
    }
}
