/*
 * Reads an ODBC data source's description, database and server name from its registry key, and
 * reports whether both database and server were found.
 */
using System.Windows.Forms;
using Microsoft.Win32;

using eXPorter2Common;

namespace eXPorter2Driver { 
  public class PostgreRegistryODBC : IRegistryODBC
  {   
    public string database, server;

    string _description;

    public bool Read(RegistryKey regkey) {
      object obj = regkey.GetValue("Description");
      // A missing, non-string or empty value is skipped, so the field keeps whatever it held
      // before.
      if (obj != null && obj is string && (obj as string).Length > 0) {
        _description = obj as string;
      }
      
      obj = regkey.GetValue("Database");
      if (obj != null && obj is string && (obj as string).Length > 0) {
        database = obj as string;
      }

      obj = regkey.GetValue("Servername");
      if (obj != null && obj is string && (obj as string).Length > 0) {
        server = obj as string;
      }

      return database != null && server != null;      
    }
  }
}
