namespace eXPorter2WebApplication
{

  public partial class ImportVariableResult
  {
      
      protected global::eXPorter2WebApplication.ImportVariableResultCtrl ImportVariableResult1;
  }
}
