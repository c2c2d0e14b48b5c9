/*
 * Request that calls ExcelClient.SelectSheet for one sheet of a workbook on the worker thread; no
 * result is kept, so only exceptions report failure.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_SelectSheet: AWorkerThreadParams
  {
    public string sheetName;

    public
    ETP_SelectSheet(string relFilepath, string sheetName)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
    }

    public override string GetName()
    {
      return "Select sheet";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      excelClient.SelectSheet(relFilepath, sheetName);
    }
  }
}
