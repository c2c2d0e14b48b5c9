namespace eXPorter2WebApplication
{
    public partial class LPSchedulerDetailsCtrl
    {
        protected global::eXPorter2WebApplication.controls.LPSchedulerDetailsCtrl LPSchedulerDetailsCtrl1;
    }
}
