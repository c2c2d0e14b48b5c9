namespace eXPorter2WebApplication
{
    public partial class EPDetails
    {
        protected global::eXPorter2WebApplication.EPDetailsCtrl EPDetails1;
    }
}
