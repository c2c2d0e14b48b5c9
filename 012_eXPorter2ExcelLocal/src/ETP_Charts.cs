/*
 * Job that reads a workbook's charts on the worker thread. ExecuteUtilsMethod stores the list in
 * charts, and ExcelUtilsLocal.GetCharts reads it once polling reports the job done.
 */
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_Charts : AWorkerThreadParams
    {
        //output
        public List<CChart> charts;

        //***********
        public ETP_Charts(string absFilepath)
            : base(absFilepath)
        {
        }

        //***********
        public override string GetName()
        {
            return "Charts";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            this.charts = excelUtils.GetCharts(this.absFilepath);
        }
    }
}
