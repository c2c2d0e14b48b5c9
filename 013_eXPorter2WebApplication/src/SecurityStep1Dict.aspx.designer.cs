namespace eXPorter2WebApplication
{
    public partial class SecurityStep1Dict
    {
        protected SecurityStep1DictCtrl SecurityStep1Dict1;
    }
}
