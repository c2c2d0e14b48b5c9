/*
 * Request to export a whole workbook to a PDF file at relDestFilePath, run on the worker thread
 * through ExcelClient.
 */
namespace eXPorter2ExcelClient
{
  public class ETP_ExportFileToPdf: AWorkerThreadParams
  {
    public string relDestFilePath;
    /// <summary>
    /// Stays null until ExecuteClientMethod has run; the caller reads null as false.
    /// </summary>
    public bool? result= null;

    public
    ETP_ExportFileToPdf(string relFilepath, string relDestFilePath)
    : base(relFilepath)
    {
      this.relDestFilePath= relDestFilePath;
    }

    public override string GetName()
    {
      return "Export to PDF";
    }

    public override
    void ExecuteClientMethod(ExcelClient excelClient)
    {
      result= excelClient.ExportFileToPdf(relFilepath, relDestFilePath);
    }
  }
}
