namespace eXPorter2WebApplication
{
    public partial class LPSchedulerDetails
    {
        protected eXPorter2WebApplication.controls.MenuLPSchedulerDetailsCtrl MenuLPSchedulerDetailsCtrl1;
        protected LPSchedulerDetailsCtrl LPSchedulerDetails1;
    }
}
