namespace eXPorter2WebApplication.scorecards
{
    public partial class CreateKPIDone
    {
        protected System.Web.UI.WebControls.Label lblTitle;
        protected EditKPIDoneCtrl EditKPIDoneCtrl1;
        protected System.Web.UI.WebControls.Button btnDone;
    }
}
