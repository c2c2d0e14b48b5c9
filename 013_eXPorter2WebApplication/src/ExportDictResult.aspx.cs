namespace eXPorter2WebApplication
{
  using System;

  public class ExportDictResultParams: IGather
  {

    public int index = 0;
    
    /// <summary>
    /// Succeeds only when "index" parses as an Int32: "12" gives 12, while "abc" or a blank value
    /// return false and leave index at 0.
    /// </summary>
    public bool Gather()
    {
      string i = WebUtils.Request("index");
      
      int j;
      if (i != null && i.Trim() != String.Empty && Int32.TryParse(i, out j))
      {
        index = j;
        return true;
      }
        
      return false;
    }    
  }
  public partial class ExportDictResult : eXPorter2Page<ExportDictResultParams>
  {
    /// <summary>
    /// Relative address of the page showing the export of the given index, for JavaScript.
    /// </summary>
    public static string GetRedirectAddressForJS(int index)
    {
      return string.Format("ExportDictResult.aspx?index={0}", index);
    }
  }
}
