namespace eXPorter2WebApplication
{
    public partial class ExportLPResultCtrl
    {
        protected global::System.Web.UI.WebControls.Label lblSelectDSN;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Repeater RepeaterEPs;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.HyperLink HyperLinkImg;
        protected global::System.Web.UI.WebControls.Image ImageDownload;
        protected global::System.Web.UI.WebControls.HyperLink LinkDownload;
        protected global::System.Web.UI.WebControls.Button ButtonBack;
    }
}
