/*
 * Request for the macro names in a workbook; ExecuteClientMethod stores the ExcelClient list in
 * macroNames, which stays null until it has run.
 */
using System.Collections.Generic;

namespace eXPorter2ExcelClient
{
  public class ETP_Macros: AWorkerThreadParams
  {
    public List<string> macroNames;

    public
    ETP_Macros(string relFilepath)
    : base(relFilepath)
    {
    }

    public override string GetName()
    {
      return "Macro names";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      macroNames= excelClient.GetMacroNames(relFilepath);
    }
  }
}
