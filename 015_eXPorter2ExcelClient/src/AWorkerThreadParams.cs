/*
 * Base of each worker request: a workbook path, a display name, and one ExcelClient call to run.
 */
namespace eXPorter2ExcelClient
{
  public abstract class AWorkerThreadParams
  {
    public string relFilepath;
    
    public
    AWorkerThreadParams(string relFilepath)
    {
      this.relFilepath = relFilepath;
    }

    public abstract string GetName();
    public abstract void ExecuteClientMethod(ExcelClient excelClient);
  }
}
