namespace eXPorter2WebApplication
{
    public partial class LPStepParams
    {
        protected global::eXPorter2WebApplication.LPStepParamsCtrl LPStepParams1;
    }
}
