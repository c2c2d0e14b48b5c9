namespace eXPorter2WebApplication
{

  public partial class LPStepParamsCsvCtrl
  {
      
      protected global::System.Web.UI.WebControls.Label lblTitle1;
      
      protected global::System.Web.UI.WebControls.Panel Panel1;
      
      protected global::eXPorter2WebApplication.controls.LPStepProc_Csv LPStepProc_Csv1;
      
      protected global::System.Web.UI.UpdatePanel UpdatePanel1;
      
      protected global::System.Web.UI.WebControls.Button ButtonCancel;
      
      protected global::System.Web.UI.WebControls.Button ButtonOK;
      
     
  }
}
