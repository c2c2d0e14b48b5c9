namespace eXPorter2WebApplication
{

  public partial class SecurityStep1EPCtrl
  {
      
      protected global::eXPorter2WebApplication.controls.SecurityStep1Ctrl SecurityStep1Ctrl1;
  }
}
