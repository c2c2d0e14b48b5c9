/*
 * Job that exports part of one sheet to a PDF file on the worker thread. It carries nullable range
 * bounds and the destination path, and it calls the range overload of ExcelUtils.ExportToPdf.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_ExportRangeToPdf : AWorkerThreadParams
    {
        public string sheetName;
        /// <summary>
        /// The four bounds may be null and reach ExcelUtils unchanged, so ExcelUtils decides what a
        /// missing bound means.
        /// </summary>
        public int? firstColNullable;
        public int? firstRowNullable;
        public int? lastColNullable;
        public int? lastRowNullable;
        public string absDestFilePath;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportRangeToPdf(string absFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string absDestFilePath)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.firstColNullable = firstColNullable;
            this.firstRowNullable = firstRowNullable;
            this.lastColNullable = lastColNullable;
            this.lastRowNullable = lastRowNullable;
            this.absDestFilePath = absDestFilePath;
        }

        //***********
        public override string GetName()
        {
            // Uses the same name as ETP_ExportFileToPdf, so thread names and log entries don't
            // tell a range export from a whole-file export.
            return "Export to PDF";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // result stays null if this throws. ExcelUtilsLocal.ExportRangeToPdf reads null as
            // false.
            this.result = excelUtils.ExportToPdf(this.absFilepath, this.sheetName, this.firstColNullable, this.firstRowNullable, this.lastColNullable, this.lastRowNullable, this.absDestFilePath);
        }
    }
}
