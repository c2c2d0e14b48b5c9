namespace eXPorter2WebApplication
{
    public partial class DashTypes
    {
        protected DashTypesCtrl DashTypes1;
    }
}
