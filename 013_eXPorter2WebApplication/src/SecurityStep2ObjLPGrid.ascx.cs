namespace eXPorter2WebApplication {
  using System;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;

  using eXPorter2WebApplication.WebLogic;
  using eXPorter2Controls;

  /// <summary>
  /// User control for SecurityObjLP.aspx.cs
  /// </summary>
  public partial class SecurityStep2ObjLPGrid : eControl {

    /// <summary>
    /// The grid is built on the client, so the server has nothing to load.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
    }//end Page_Load   
  }
}//end namespace
