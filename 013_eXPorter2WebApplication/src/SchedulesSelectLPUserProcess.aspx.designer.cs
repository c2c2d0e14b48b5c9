namespace eXPorter2WebApplication
{
    public partial class SchedulesSelectLPUserProcess
    {
        protected global::eXPorter2WebApplication.SchedulesSelectLPUserProcessCtrl SchedulesSelectLPUserProcess1;
    }
}
