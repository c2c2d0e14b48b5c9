namespace eXPorter2WebApplication {
    public partial class SchedulesSelectLPCtrl {
        protected global::eXPorter2WebApplication.controls.SchedulesSelectLPCtrl SchedulesSelectLPCtrl1;
    }
}
