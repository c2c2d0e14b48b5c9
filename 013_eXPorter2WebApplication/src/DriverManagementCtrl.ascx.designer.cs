namespace eXPorter2WebApplication {

  public partial class DriverManagementCtrl {
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
    protected global::System.Web.UI.WebControls.Label LabelTitle;
    protected global::eXPorter2Controls.ArrowGridView GridViewDrivers;
    protected global::System.Web.UI.WebControls.Button ButtonBack;
    protected global::System.Web.UI.UpdateProgress UpdateProgress1;
    protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
  }
}//end namespace
