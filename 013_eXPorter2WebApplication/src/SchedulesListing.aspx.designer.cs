namespace eXPorter2WebApplication
{
    public partial class SchedulesListing
    {
        protected eXPorter2WebApplication.controls.MenuLPMaintainSchedulesCtrl MenuLPMaintainSchedulesCtrl1;
        protected SchedulesListingCtrl SchedulesListing1;
    }
}
