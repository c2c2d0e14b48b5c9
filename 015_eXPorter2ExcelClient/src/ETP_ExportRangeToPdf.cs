/*
 * Request to export a range of one sheet to a PDF file; the four bounds and both paths are passed
 * unchanged to ExcelClient.ExportRangeToPdf on the worker thread.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_ExportRangeToPdf: AWorkerThreadParams
  {
    public string sheetName;
    /// <summary>
    /// Any bound may be null; how a null bound is resolved is decided inside ExcelClient, not here.
    /// </summary>
    public int? firstColNullable= null, firstRowNullable= null, lastColNullable= null, lastRowNullable= null;
    public string relDestFilePath;
    /// <summary>
    /// Null until the call returns; the caller maps null to false.
    /// </summary>
    public bool? result= null;

    public
    ETP_ExportRangeToPdf(string relFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, string relDestFilePath)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
      this.firstColNullable= firstColNullable;
      this.firstRowNullable= firstRowNullable;
      this.lastColNullable= lastColNullable;
      this.lastRowNullable= lastRowNullable;
      this.relDestFilePath= relDestFilePath;
    }

    public override string GetName()
    {
      return "Export to PDF";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      result= excelClient.ExportRangeToPdf(relFilepath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, relDestFilePath);
    }
  }
}
