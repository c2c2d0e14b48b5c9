/*
 * Request for a workbook's chart list: ExecuteClientMethod runs on the worker thread and stores
 * the ExcelClient result in charts for the caller.
 */
using System.Collections.Generic;

using eXPorter2Common;

namespace eXPorter2ExcelClient
{
  public class ETP_Charts: AWorkerThreadParams
  {
    public List<CChart> charts;

    public
    ETP_Charts(string relFilepath)
    : base(relFilepath)
    {
    }

    public override string GetName()
    {
      return "Charts";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      charts= excelClient.GetCharts(relFilepath);
    }
  }
}
