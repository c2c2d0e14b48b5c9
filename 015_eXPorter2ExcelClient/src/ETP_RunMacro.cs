/*
 * Request to run one named macro in a workbook via ExcelClient on the worker thread; no result is
 * kept.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_RunMacro: AWorkerThreadParams
  {
    public string macroName;

    public
    ETP_RunMacro(string relFilepath, string macroName)
    : base(relFilepath)
    {
      this.macroName= macroName;
    }

    public override string GetName()
    {
      return "Run macro";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      excelClient.RunMacro(relFilepath, macroName);
    }
  }
}
