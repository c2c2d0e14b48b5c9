/*
 * Runs the query on the inherited OLE DB command and wraps its reader in TextDataReader, so
 * results use the text schema rules.
 */
using eXPorter2Common;
using eXPorter2DataSources;
using eXPorter2Driver;
using System.Data.OleDb;

namespace eXPorter2Driver
{
  public class TextCommand : AccessCommand
  {
    public TextCommand(OleDbConnection oleDbConnection)
      : base(oleDbConnection)
    {
    }

    public override IAnyDataReader ExecuteReader()
    {
      return new TextDataReader(cmd.ExecuteReader());
    }
  }
}
