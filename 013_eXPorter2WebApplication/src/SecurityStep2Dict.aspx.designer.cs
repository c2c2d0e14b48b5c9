namespace eXPorter2WebApplication
{
    public partial class SecurityStep2Dict
    {
        protected SecurityStep2DictCtrl SecurityStep2Dict1;
    }
}
