namespace eXPorter2WebApplication.controls
{
    public partial class Dashboard3Cols
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrHeader;
        protected global::System.Web.UI.WebControls.Label LabelHead1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdHead2;
        protected global::System.Web.UI.WebControls.Label LabelHead2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdHead3;
        protected global::System.Web.UI.WebControls.Label LabelHead3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdHead2Empty;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdHead3Empty;
        protected global::System.Web.UI.WebControls.Label LabelSummary1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdSummary2;
        protected global::System.Web.UI.WebControls.Label LabelSummary2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdSummary3;
        protected global::System.Web.UI.WebControls.Label LabelSummary3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdSummary2Empty;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdSummary3Empty;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdImage2;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton2;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdImage3;
        protected global::System.Web.UI.WebControls.ImageButton ImageButton3;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdImage2Empty;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdImage3Empty;
        protected global::System.Web.UI.WebControls.Label lblLastUpdated1;
        protected global::System.Web.UI.WebControls.Label LabelLastUpdated1;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdLastUpdated2;
        protected global::System.Web.UI.WebControls.Label lblLastUpdated2;
        protected global::System.Web.UI.WebControls.Label LabelLastUpdated2;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdLastUpdated3;
        protected global::System.Web.UI.WebControls.Label lblLastUpdated3;
        protected global::System.Web.UI.WebControls.Label LabelLastUpdated3;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdLastUpdated2Empty;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell TdLastUpdated3Empty;
    }
}
