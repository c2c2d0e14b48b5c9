using System.Data.Odbc;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    /// <summary>
    /// AS400 reached straight through an ODBC DSN: the ODBC connection of ProgressConnection, with
    /// commands whose readers are AS400DsnDataReader.
    /// </summary>
    public class AS400DsnConnection : ProgressConnection
    {
        public AS400DsnConnection(OdbcConnection odbcConnection) : base(odbcConnection)
        {
        }
        public override IAnyCommand CreateCommand(string sql)
        {
            AS400DsnCommand cmd = new AS400DsnCommand(odbcConnection);
            if (transaction != null)
            {
                cmd.SetTransaction(transaction);
            }
            IAnyCommand retCommand = cmd;
            retCommand.CommandTimeout = AnyDB.commandTimeout;
            retCommand.CommandText = sql;
            return retCommand;
        }
    }
}
