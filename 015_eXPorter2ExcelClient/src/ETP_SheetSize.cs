/*
 * Request for the first and last column and row of one sheet; ExcelClient fills the four nullable
 * fields through out parameters on the worker thread.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_SheetSize: AWorkerThreadParams
  {
    public string sheetName;
    /// <summary>
    /// Overwritten by the out arguments; the nullable type lets a bound come back null.
    /// </summary>
    public int? firstCol= null, firstRow= null, lastCol= null, lastRow= null;

    public
    ETP_SheetSize(string relFilepath, string sheetName)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
    }

    public override string GetName()
    {
      return "Sheet size";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      excelClient.GetSheetSize(relFilepath, sheetName, out firstCol, out firstRow, out lastCol, out lastRow);
    }
  }
}
