namespace eXPorter2WebApplication {

  public partial class ImportUserProcessResultCtrl {
    protected global::System.Web.UI.WebControls.Label LabelTitle;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.GridView GridViewUserProcess;
    protected global::System.Web.UI.WebControls.Button ButtonBack;
  }
}//end namespace
