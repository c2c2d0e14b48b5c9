namespace eXPorter2WebApplication
{
    public partial class RelatedLPs
    {
        protected global::eXPorter2WebApplication.RelatedLPsCtrl RelatedLPs1;
    }
}
