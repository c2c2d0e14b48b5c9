/*
 * Job that converts a whole workbook to an HTML file on the worker thread and records the outcome
 * in result.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_ExportFileToHtml : AWorkerThreadParams
    {
        public string absDestFilePath;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportFileToHtml(string absFilepath, string absDestFilePath)
            : base(absFilepath)
        {
            this.absDestFilePath = absDestFilePath;
        }

        //***********
        public override string GetName()
        {
            return "Export to HTML";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // result stays null when the call throws. The caller then gets the fatal error as an
            // exception rather than a false result.
            this.result = excelUtils.ExportToHtml(this.absFilepath, this.absDestFilePath);
        }
    }
}
