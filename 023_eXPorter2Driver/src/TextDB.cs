/*
 * Supplies the driver for delimited text and CSV sources. It reads a DSN's registry key into a
 * TextRegistryODBC and turns that key's directory into an OLE DB connection string for the ACE or
 * Jet provider. It then opens a TextConnection on that string. The Data Source is a directory
 * rather than a single file.
 */
using Microsoft.Win32;
using eXPorter2Common;
using eXPorter2DataSources;
using System.Data.OleDb;
using System.Collections.Generic;

namespace eXPorter2Driver
{
  public class TextDB : AccessDB
  {
    protected override string GetConnectionString_ACE(ODBCItem odbcItem, string username, string password)
    {
      TextRegistryODBC te = (TextRegistryODBC)odbcItem.RegistryODBC;
      string dir = te.dir;
      // The directory is escaped because it sits inside single quotes. HDR=yes makes the provider
      // read the first line of each file as column names, and FMT=Delimited splits fields on a
      // delimiter.
      return string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0;Data Source='{0}';Extended Properties=""text;HDR=yes;FMT=Delimited"";", Common.EscapeValueForSqlQuotes(dir));
    }
    protected override string GetConnectionString_JET(ODBCItem odbcItem, string username, string password)
    {
      TextRegistryODBC te = (TextRegistryODBC)odbcItem.RegistryODBC;
      string dir = te.dir;
      return string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source='{0}';Extended Properties=""text;HDR=Yes;FMT=Delimited"";", Common.EscapeValueForSqlQuotes(dir));
    }

    public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
    {
      TextRegistryODBC registryODBC = new TextRegistryODBC();
      // If the key has no non-empty DefaultDir, the result is null rather than an object without a
      // directory.
      if (registryODBC.Read(regKey))
      {
        return registryODBC;
      }
      else
      {
        return null;
      }
    }

    public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
    {
      string connectionString = GetConnectionString(odbcItem, username, password);
      return new TextConnection(new OleDbConnection(connectionString));
    }

    public override string DriverName
    {
      get 
      { 
        return "Text/CSV"; 
      }
    }

    public override List<string> Keywords
    {
      get
      { 
        // A new list is built on every get, so a caller that changes it does not affect later
        // reads.
        List<string> keywords = new List<string>(); 
        keywords.Add("Microsoft Access Text Driver (*.txt, *.csv)");
        keywords.Add("Microsoft Text Driver (*.txt; *.csv)");
        return keywords;
      }
    }

  } 
}
