/*
 * Request that reads a fixed cell range of one sheet as space-delimited text; the text comes back
 * in a field rather than a file.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_ExportToSpaceDelimitedText: AWorkerThreadParams
  {
    public string sheetName;
    public int firstCol, firstRow, lastCol, lastRow;
    /// <summary>
    /// Holds the ExcelClient result once ExecuteClientMethod has run; null before that.
    /// </summary>
    public string text;

    public
    ETP_ExportToSpaceDelimitedText(string relFilepath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
      this.firstCol= firstCol;
      this.firstRow= firstRow;
      this.lastCol= lastCol;
      this.lastRow= lastRow;
    }

    public override string GetName()
    {
      return "Export to space delimited text";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      text= excelClient.ExportToSpaceDelimitedText(relFilepath, sheetName, firstCol, firstRow, lastCol, lastRow);
    }
  }
}
