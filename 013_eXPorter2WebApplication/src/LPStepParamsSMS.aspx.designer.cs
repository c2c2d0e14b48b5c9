namespace eXPorter2WebApplication
{
    public partial class LPStepParamsSMS
    {
        protected LPStepParamsSMSCtrl LPStepParamsSMS1;
    }
}
