namespace eXPorter2WebApplication
{
    public partial class SecurityEPGroup
    {
        protected SecurityEPGroupCtrl SecurityEPGroup1;
    }
}
