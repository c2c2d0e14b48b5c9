namespace eXPorter2WebApplication
{
    public partial class LPSchedulerCtrl
    {
        protected global::eXPorter2WebApplication.controls.LPSchedulerCtrl LPSchedulerCtrl1;
    }
}
