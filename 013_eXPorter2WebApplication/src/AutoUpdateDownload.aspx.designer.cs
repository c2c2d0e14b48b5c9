namespace eXPorter2WebApplication
{
    public partial class AutoUpdateDownload
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;
        protected global::System.Web.UI.HtmlControls.HtmlAnchor lnkDownload;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.Button btnFinish;
    }
}
