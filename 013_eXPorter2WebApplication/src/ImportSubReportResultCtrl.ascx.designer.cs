namespace eXPorter2WebApplication {

  public partial class ImportSubReportResultCtrl {
    protected global::System.Web.UI.WebControls.Label LabelTitle;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.GridView GridViewSubReports;
    protected global::System.Web.UI.WebControls.Button ButtonBack;
  }
}//end namespace
