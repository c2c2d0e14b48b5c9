namespace eXPorter2WebApplication
{
    public partial class LPStepParamsPdf
    {
        protected global::eXPorter2WebApplication.LPStepParamsPdfCtrl LPStepParamsPdf1;
    }
}
