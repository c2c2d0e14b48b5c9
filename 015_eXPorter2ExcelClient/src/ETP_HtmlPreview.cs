/*
 * Request that builds an HTML preview of a sheet range through ExcelClient on the worker thread
 * and keeps the markup in html for the caller.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_HtmlPreview: AWorkerThreadParams
  {
    public string sheetName;
    public int? firstColNullable, firstRowNullable, lastColNullable, lastRowNullable;
    /// <summary>
    /// limit and tableWidth are forwarded as is; their effect lies in ExcelClient.GetHtmlPreview.
    /// </summary>
    public bool limit;
    public string tableWidth;
    /// <summary>
    /// Null until ExecuteClientMethod has run.
    /// </summary>
    public string html;

    public
    ETP_HtmlPreview(string relFilepath, string sheetName, int? firstColNullable, int? firstRowNullable, int? lastColNullable, int? lastRowNullable, bool limit, string tableWidth)
    : base(relFilepath)
    {
      this.sheetName= sheetName;
      this.firstColNullable= firstColNullable;
      this.firstRowNullable= firstRowNullable;
      this.lastColNullable= lastColNullable;
      this.lastRowNullable= lastRowNullable;
      this.limit= limit;
      this.tableWidth= tableWidth;
    }

    public override string GetName()
    {
      return "Html preview";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      html= excelClient.GetHtmlPreview(relFilepath, sheetName, firstColNullable, firstRowNullable, lastColNullable, lastRowNullable, limit, tableWidth);
    }
  }
}
