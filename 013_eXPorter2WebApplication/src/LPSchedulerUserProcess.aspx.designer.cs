namespace eXPorter2WebApplication
{
    public partial class LPSchedulerUserProcess
    {
        protected global::eXPorter2WebApplication.controls.MenuLPSchedulerUserProcessCtrl MenuLPSchedulerUserProcessCtrl1;

        protected LPSchedulerUserProcessCtrl LPSchedulerUserProcess1;
    }
}
