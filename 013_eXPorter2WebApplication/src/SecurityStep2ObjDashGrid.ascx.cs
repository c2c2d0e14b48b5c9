namespace eXPorter2WebApplication {
  using System;

  using eXPorter2WebApplication.WebLogic;
  using eXPorter2Controls;

  /// <summary>
  /// User control for the dashboards security grid
  /// </summary>
  public partial class SecurityStep2ObjDashGrid : eControl {

    /// <summary>
    /// The grid is filled on the client, so there is no server work.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e) {
    }//end Page_Load
  }
}//end namespace
