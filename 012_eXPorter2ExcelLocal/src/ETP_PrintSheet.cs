/*
 * Job that prints one sheet on the worker thread. The printer name is passed straight to
 * ExcelUtils.PrintSheet.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_PrintSheet : AWorkerThreadParams
    {
        public string sheetName;
        public string printerName;

        //***********
        public ETP_PrintSheet(string absFilepath, string sheetName, string printerName)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.printerName = printerName;
        }

        //***********
        public override string GetName()
        {
            return "Print sheet";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // There is no output field, so failure reaches the caller only as the exception
            // ExecThread raises from the fatal error.
            excelUtils.PrintSheet(this.absFilepath, this.sheetName, this.printerName);
        }
    }
}
