namespace eXPorter2WebApplication
{
    public partial class SchedulesListingCtrl
    {
        protected global::eXPorter2WebApplication.controls.SchedulesListingCtrl SchedulesListingCtrl1;
    }
}
