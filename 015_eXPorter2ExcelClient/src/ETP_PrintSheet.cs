/*
 * Request to print one sheet to a named printer through ExcelClient; it keeps no result, so the
 * caller learns of failure only through an exception raised by ExcelClient.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_PrintSheet: AWorkerThreadParams
  {
    public string sheetName;
    public string printerName;

    public
    ETP_PrintSheet(string relFilepath, string sheetName, string printerName)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
      this.printerName= printerName;
    }

    public override string GetName()
    {
      return "Print sheet";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      excelClient.PrintSheet(relFilepath, sheetName, printerName);
    }
  }
}
