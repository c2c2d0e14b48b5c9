/*
 * Request for a workbook's sheet names; ExecuteClientMethod stores the ExcelClient list in
 * sheetNames, which stays null until then.
 */
using System.Collections.Generic;

namespace eXPorter2ExcelClient
{
  public class ETP_SheetNames: AWorkerThreadParams
  {
    public List<string> sheetNames;

    public
    ETP_SheetNames(string relFilepath)
    : base(relFilepath)
    {
    }

    public override string GetName()
    {
      return "Sheet names";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      sheetNames= excelClient.GetSheetNames(relFilepath);
    }
  }
}
