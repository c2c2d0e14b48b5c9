/*
 * Holds the import page's request parameters: path and cancelled, read as in ImportDashParams,
 * with Gather always true. The page takes its title and menu title from the embedded ImportEP1
 * control.
 */
namespace eXPorter2WebApplication
{
  using System;

  public class ImportEPParams : IGather
  {

    public string path = null;
    public bool? cancelled = null;
    
    public bool Gather()
    {
      string p = WebUtils.Request("path");
      if (p != null && p.Trim() != String.Empty)
      {
        path = p;
      }
      
      string c = WebUtils.Request("cancelled");
      if (c != null && c.Trim() != String.Empty)
      {
        cancelled = (c == "1");
      }
      
      return true;
    }    
  }

  public class ImportEP : eXPorter2Page<ImportEPParams>
  {
    protected ImportEPCtrl ImportEP1;

    protected void Page_Load(object sender, EventArgs e)
    {
      SetTitle(ImportEP1.GetPageTitle());
    }

    public static string GetRedirectAddress()
    {
      // App-relative address without a query string, for server-side redirects.
      return "~/admin/ImportEP.aspx";
    }

    public override string GetMenuTitle()
    {
      return ImportEP1.GetMenuTitle();
    }
  }
}
