/*
 * Job that converts a whole workbook to a PDF file on the worker thread and records the outcome in
 * result.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_ExportFileToPdf : AWorkerThreadParams
    {
        public string absDestFilePath;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportFileToPdf(string absFilepath, string absDestFilePath)
            : base(absFilepath)
        {
            this.absDestFilePath = absDestFilePath;
        }

        //***********
        public override string GetName()
        {
            return "Export to PDF";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // Calls the two-path ExportToPdf overload. A null result is read as false by
            // ExcelUtilsLocal.ExportToPdf.
            this.result = excelUtils.ExportToPdf(this.absFilepath, this.absDestFilePath);
        }
    }
}
