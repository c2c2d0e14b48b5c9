namespace eXPorter2WebApplication
{
    public partial class MaintainSchedulesUserProcess
    {
        protected global::eXPorter2WebApplication.controls.MenuLPMaintainSchedulesUserProcessCtrl MenuLPMaintainSchedulesUserProcessCtrl1;
        protected global::eXPorter2WebApplication.MaintainSchedulesUserProcessCtrl MaintainSchedulesUserProcess1;
    }
}
