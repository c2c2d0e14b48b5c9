namespace eXPorter2WebApplication
{
    public partial class ViewNICsCtrl
    {
        protected global::eXPorter2WebApplication.controls.Licensing Licensing1;
    }
}
