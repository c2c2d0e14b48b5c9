/*
 * Request to export a whole workbook to an HTML file at relDestFilePath, run on the worker thread
 * through ExcelClient.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_ExportFileToHtml: AWorkerThreadParams
  {
    public string relDestFilePath;
    /// <summary>
    /// Stays null until ExecuteClientMethod has run; the caller reads null as false.
    /// </summary>
    public bool? result= null;

    public
    ETP_ExportFileToHtml(string relFilepath, string relDestFilePath)
    : base(relFilepath)
    {
      this.relDestFilePath= relDestFilePath;
    }

    public override string GetName()
    {
      return "Export to HTML";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      result= excelClient.ExportFileToHtml(relFilepath, relDestFilePath);
    }
  }
}
