namespace eXPorter2WebApplication.controls
{

  public partial class SecurityRemoveEPCtrl
  {
      
      protected global::System.Web.UI.WebControls.Image ImageWarning;
      
      protected global::System.Web.UI.WebControls.Label LabelDependencyEPs;
      
      protected global::System.Web.UI.WebControls.Label LabelDependencyOwner;
      
      protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
      
      protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr2;
      
      protected global::System.Web.UI.WebControls.GridView GridViewDep;
  }
}
