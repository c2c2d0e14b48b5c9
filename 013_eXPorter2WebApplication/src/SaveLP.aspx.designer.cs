namespace eXPorter2WebApplication
{
    public partial class SaveLP
    {
        protected global::eXPorter2WebApplication.SaveLPCtrl SaveLP1;
    }
}
