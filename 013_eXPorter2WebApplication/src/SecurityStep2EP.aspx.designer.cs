namespace eXPorter2WebApplication
{
    public partial class SecurityStep2EP
    {
        protected SecurityStep2EPCtrl SecurityStep2EP1;
    }
}
