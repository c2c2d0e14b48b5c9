namespace eXPorter2WebApplication
{
    public partial class LPsUsingEP
    {
        protected LPsUsingEPCtrl LPsUsingEP1;
    }
}
