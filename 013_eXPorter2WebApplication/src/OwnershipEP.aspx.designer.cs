namespace eXPorter2WebApplication
{
    public partial class OwnershipEP
    {
        protected global::eXPorter2WebApplication.OwnershipEPCtrl OwnershipEP1;
    }
}
