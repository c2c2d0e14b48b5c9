/*
 * Sets the result page's title from its embedded control and builds its address. The server
 * address is app-relative with "~/", the JavaScript one is plain relative, and both pass the
 * import type as an integer.
 */
namespace eXPorter2WebApplication
{
  using System;
  using eXPorter2Common;
   
  public partial class ImportVariableResult : ImportPage<ImportParams>
  {
    protected void Page_Load(object sender, EventArgs e)
    {
      SetTitle(ImportVariableResult1.GetPageTitle());
    }
    
    public static string GetRedirectAddress(int index, EImportType importType)
    {
      return string.Format("~/admin/ImportVariableResult.aspx?index={0}&importType={1}", index, (int)importType);
    }    
    public static string GetRedirectAddressForJavascript(int index, EImportType importType)
    {
      return string.Format("ImportVariableResult.aspx?index={0}&importType={1}", index, (int)importType);
    }    
  }
}
