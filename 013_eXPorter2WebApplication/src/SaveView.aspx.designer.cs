namespace eXPorter2WebApplication
{
    public partial class SaveView
    {
        protected global::eXPorter2WebApplication.SaveViewCtrl SaveView1;
    }
}
