/*
 * Reads a text DSN's description and default directory from its registry key.
 */
using eXPorter2Common;
using Microsoft.Win32;

namespace eXPorter2Driver
{
  public class TextRegistryODBC : IRegistryODBC 
  {
    public string dir;
    public string _description;
    /// <summary>
    /// Description is optional and stays unchanged when it is missing or empty. The result is true
    /// only when DefaultDir is a non-empty string, which then fills dir.
    /// </summary>
    public bool Read(RegistryKey regkey)
    {
      object o;
      o = regkey.GetValue("Description");
      if (o != null && o is string && (o as string).Length > 0)
      {
        _description = (o as string);
      }
      o = regkey.GetValue("DefaultDir");
      if (o != null && o is string && (o as string).Length > 0)
      {
        dir = (o as string);
        return true;
      }
      else
      {
        return false;
      }
    }
  }
}
