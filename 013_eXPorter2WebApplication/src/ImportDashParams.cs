/*
 * Reads the optional path and cancelled values from the request. Gather always succeeds. A blank
 * or missing path stays null, and cancelled is true only for "1", false for any other non-blank
 * value and null when absent.
 */
namespace eXPorter2WebApplication
{
  using System;
  
  public class ImportDashParams : IGather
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
}
