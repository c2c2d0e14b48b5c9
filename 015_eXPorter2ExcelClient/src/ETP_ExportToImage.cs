/*
 * Request to render a cell range of one sheet to an image file through ExcelClient on the worker
 * thread.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_ExportToImage: AWorkerThreadParams
  {
    public string sheetName;
    /// <summary>
    /// Unlike the range exports to HTML and PDF, all four bounds are required here.
    /// </summary>
    public int firstCol, firstRow, lastCol, lastRow;
    public string relDestFilePath;
    /// <summary>
    /// Null until the call returns; the caller reads null as false.
    /// </summary>
    public bool? result= null;

    public
    ETP_ExportToImage(string relFilepath, string sheetName, int firstCol, int firstRow, int lastCol, int lastRow, string relDestFilePath)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
      this.firstCol= firstCol;
      this.firstRow= firstRow;
      this.lastCol= lastCol;
      this.lastRow= lastRow;
      this.relDestFilePath= relDestFilePath;
    }

    public override string GetName()
    {
      return "Export to image";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      result= excelClient.ExportToImage(relFilepath, sheetName, firstCol, firstRow, lastCol, lastRow, relDestFilePath);
    }
  }
}
