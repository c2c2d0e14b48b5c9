namespace eXPorter2WebApplication.controls
{
    public partial class SchedulesSelectLPCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblListOfLps;
        protected SelectLP SelectLP1;
        protected global::System.Web.UI.WebControls.Button ButtonCancel;
        protected global::System.Web.UI.WebControls.Button ButtonSelect;
    }
}
