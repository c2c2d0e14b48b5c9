/*
 * Job that writes one sheet to a CSV file on the worker thread. The caller chooses the column
 * delimiter and the escaping mode, and the outcome is left in result.
 */
using eXPorter2Common;
using eXPorter2OfficeServer.reportExport;


namespace eXPorter2ExcelLocal
{
    public class ETP_ExportSheetToCsv : AWorkerThreadParams
    {
        public string sheetName;
        public string absDestFilePath;
        /// <summary>
        /// Passed as a string rather than a char, so a multi-character delimiter reaches ExcelUtils
        /// unchanged.
        /// </summary>
        public string colDelimiter;
        public ECsvEscapeType csvEscapeType;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportSheetToCsv(string absFilepath, string sheetName, string absDestFilePath, string colDelimiter, ECsvEscapeType csvEscapeType)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.absDestFilePath = absDestFilePath;
            this.colDelimiter = colDelimiter;
            this.csvEscapeType = csvEscapeType;
        }

        //***********
        public override string GetName()
        {
            return "Export to CSV";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // result stays null when ExportToCsv throws. ExcelUtilsLocal.ExportSheetToCsv turns
            // that into false.
            this.result = excelUtils.ExportToCsv(this.absFilepath, this.sheetName, this.absDestFilePath, this.colDelimiter, this.csvEscapeType);
        }
    }
}
