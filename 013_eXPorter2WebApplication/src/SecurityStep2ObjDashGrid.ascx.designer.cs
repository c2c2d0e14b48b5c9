namespace eXPorter2WebApplication {

  public partial class SecurityStep2ObjDashGrid {
    protected global::System.Web.UI.HtmlControls.HtmlTable grid;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
  }
}//end namespace
