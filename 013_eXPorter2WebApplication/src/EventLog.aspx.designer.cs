namespace eXPorter2WebApplication {

    public partial class EventLog {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DetailsView LogEntryDetails;
        protected global::System.Web.UI.WebControls.SqlDataSource EventLogDetailsDataSource;
        protected global::System.Web.UI.WebControls.GridView GridViewEventLog;
        protected global::System.Web.UI.WebControls.SqlDataSource EventLogDataSource;
    }

}
