/*
 * Job that renders a rectangular range of one sheet to an image file on the worker thread,
 * recording the outcome in result.
 */
using eXPorter2OfficeServer.reportExport;

namespace eXPorter2ExcelLocal
{
    public class ETP_ExportToImage : AWorkerThreadParams
    {
        public string sheetName;
        /// <summary>
        /// Unlike the PDF and HTML range jobs, these bounds are plain ints, so every export to
        /// image needs all four set.
        /// </summary>
        public int firstCol;
        public int firstRow;
        public int lastCol;
        public int lastRow;
        public string absDestFilePath;

        //output
        public bool? result = null;

        //***********
        public ETP_ExportToImage(string absFilepath, string sheetName, int firstCol, int firstRow,
            int lastCol, int lastRow, string absDestFilePath)
            : base(absFilepath)
        {
            this.sheetName = sheetName;
            this.firstCol = firstCol;
            this.firstRow = firstRow;
            this.lastCol = lastCol;
            this.lastRow = lastRow;
            this.absDestFilePath = absDestFilePath;
        }

        //***********
        public override string GetName()
        {
            return "Export to image";
        }

        //***********
        public override void ExecuteUtilsMethod(ExcelUtils excelUtils)
        {
            // result stays null if ExportToImage throws. ExcelUtilsLocal.ExportToImage returns
            // false for null.
            this.result = excelUtils.ExportToImage(this.absFilepath, this.sheetName, this.firstCol, this.firstRow, this.lastCol, this.lastRow, this.absDestFilePath);
        }
    }
}
