namespace eXPorter2WebApplication.controls
{
    public partial class LPExportResultsCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable TableMain;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblExport;
        protected global::System.Web.UI.WebControls.Label LabelLink;
        protected global::System.Web.UI.WebControls.Repeater RepeaterResults;
        protected global::System.Web.UI.WebControls.Button ButtonClose;
    }
}
