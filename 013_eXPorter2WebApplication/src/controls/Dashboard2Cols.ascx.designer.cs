namespace eXPorter2WebApplication.controls
{
    public partial class Dashboard2Cols
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrHeader;
        protected global::System.Web.UI.WebControls.Label LabelHead1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdHead2;
        protected global::System.Web.UI.WebControls.Label LabelHead2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdHead2Empty;
        protected global::System.Web.UI.WebControls.Label LabelSummary1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdSummary2;
        protected global::System.Web.UI.WebControls.Label LabelSummary2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdSummary2Empty;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdImage2;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdImage2Empty;
        protected global::System.Web.UI.WebControls.Label lblLastUpdated1;
        protected global::System.Web.UI.WebControls.Label LabelLastUpdated1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdLastUpdated2;
        protected global::System.Web.UI.WebControls.Label lblLastUpdated2;
        protected global::System.Web.UI.WebControls.Label LabelLastUpdated2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdLastUpdated2Empty;
    }
}
