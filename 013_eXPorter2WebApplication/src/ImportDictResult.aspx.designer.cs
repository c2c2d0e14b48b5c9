namespace eXPorter2WebApplication
{

  public partial class ImportDictResult
  {

      protected global::eXPorter2WebApplication.ImportDictResultCtrl ImportDictResult1;
  }
}
