namespace eXPorter2WebApplication.scorecards
{
    public partial class EditKPIDoneCtrl
    {
        protected System.Web.UI.WebControls.Label lblMsgDoneCreated;
        protected System.Web.UI.WebControls.Label lblMsgDoneEdited;
        protected System.Web.UI.WebControls.Label lblMsgDoneFamily;
        protected System.Web.UI.WebControls.Panel pnlInit;
        protected System.Web.UI.WebControls.CheckBox chkInitialize;
        protected System.Web.UI.WebControls.Image imgInfoHelp;
    }
}
