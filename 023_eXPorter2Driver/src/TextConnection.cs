/*
 * Creates commands for text-file connections, reusing the Access connection but returning
 * TextCommand so readers apply text schema mapping.
 */
using eXPorter2DataSources;
using eXPorter2Driver;
using System.Data.OleDb;

namespace eXPorter2Driver
{
  public class TextConnection : AccessConnection
  {
    public TextConnection(OleDbConnection oleDbConnection)
      : base(oleDbConnection)
    {
    }

    public override IAnyCommand CreateCommand(string sql)
    {
      TextCommand dbCommand = new TextCommand(this.oleDbConnection);
      // The command joins the connection's open transaction, if there is one; otherwise it runs
      // without a transaction.
      if (this.transaction != null)
      {
        dbCommand.SetTransaction(this.transaction);
      }
      IAnyCommand retCmd = (IAnyCommand)dbCommand;
      retCmd.CommandTimeout = AnyDB.commandTimeout;
      retCmd.CommandText = sql;
      return retCmd;
    }
  }
}
