namespace eXPorter2WebApplication
{
    public partial class LPResultUserProcess
    {
        protected global::eXPorter2WebApplication.LPResultUserProcessCtrl LPResultUserProcess1;
    }
}
