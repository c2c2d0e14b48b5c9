/*
 * Job that reads a rectangular range of one sheet as space-delimited text on the worker thread. It
 * returns the text itself in text instead of writing a file.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_ExportToSpaceDelimitedText : AWorkerThreadParams
    {
        public string sheetName;
        public int firstCol;
        public int firstRow;
        public int lastCol;
        public int lastRow;

        //output
        public string text;

        //***********
        public ETP_ExportToSpaceDelimitedText(string absFilepath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.firstCol = firstCol;
            this.firstRow = firstRow;
            this.lastCol = lastCol;
            this.lastRow = lastRow;
        }

        //***********
        public override string GetName()
        {
            return "Export to space delimited text";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // text stays null if the call throws. In that case ExecThread throws the fatal error,
            // so the caller never sees the null.
            this.text = excelUtils.ExportToSpaceDelimitedText(this.absFilepath, this.sheetName, this.firstCol, this.firstRow, this.lastCol, this.lastRow);
        }
    }
}
