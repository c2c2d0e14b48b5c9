/*
 * Job that exports one chart of a workbook to an image file on the worker thread. It holds the
 * chart, the destination and an optional width, and it leaves the outcome in result.
 */
using eXPorter2OfficeServer.reportExport;
using eXPorter2Common;


namespace eXPorter2ExcelLocal
{
    public class ETP_ExportChart : AWorkerThreadParams
    {
        public CChart chart;
        public string absDestFilePath;
        public int? forceWidth;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportChart(string absFilepath, CChart chart, string absDestFilePath, int? forceWidth)
            : base(absFilepath)
        {
            this.chart = chart;
            this.absDestFilePath = absDestFilePath;
            this.forceWidth = forceWidth;
        }

        //***********
        public override string GetName()
        {
            return "Export chart";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // result stays null if ExportChart throws. ExcelUtilsLocal.ExportChart turns null into
            // false through HasValue && Value.
            this.result = excelUtils.ExportChart(this.absFilepath, this.chart, this.absDestFilePath, this.forceWidth);
        }
    }
}
