/*
 * Page control around a SecurityStep1Ctrl. It gives the page its menu title and page title from
 * local resources, with an empty string for a missing menu title.
 */
namespace eXPorter2WebApplication
{
  using System;

  
  public partial class SecurityStep1EPCtrl : eXPorter2Controls.eControl
  {
    protected void Page_Load(object sender, EventArgs e)
    {

    }

    public string GetMenuTitle()
    {
      string s = string.Empty;
      
      object obj = GetLocalResourceObject("MenuTitle");
      if (obj != null)
      {
        s = obj.ToString();
      }
      
      return s;
    }
    
    public object GetPageTitle()
    {
      return GetLocalResourceObject("PageTitle");
    }
  }
}
