namespace eXPorter2WebApplication
{
    public partial class PageVisitLog
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DetailsView LogEntryDetails;
        protected System.Web.UI.WebControls.SqlDataSource EventLogDetailsDataSource;
        protected System.Web.UI.WebControls.GridView GridViewLog;
        protected System.Web.UI.WebControls.SqlDataSource EventLogDataSource;
    }
}
