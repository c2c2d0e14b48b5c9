/*
 * Puts an IDbCommand created from an OdbcConnection behind IAnyCommand, passing timeout, text,
 * execution, cancellation, transaction and disposal straight through. ExecuteReader wraps the ODBC
 * reader in a FoxProDataReader so results reach callers as IAnyDataReader. Dispose releases only
 * the command, not the connection it came from.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class FoxProCommand : IAnyCommand, IDisposable
    {
        private IDbCommand cmd;

        public FoxProCommand(OdbcConnection oleDbConnection)
        {
            this.cmd = oleDbConnection.CreateCommand();
        }

        public int CommandTimeout
        {
            get { return cmd.CommandTimeout; }
            set { cmd.CommandTimeout = value; }
        }

        public string CommandText
        {
            get { return cmd.CommandText; }
            set { cmd.CommandText = value; }
        }

        public object ExecuteScalar()
        {
            return (cmd.ExecuteScalar());
        }

        public IAnyDataReader ExecuteReader()
        {
            return (new FoxProDataReader(cmd.ExecuteReader()));
        }

        public void Cancel()
        {
            cmd.Cancel();
        }

        public void Dispose()
        {
            cmd.Dispose();
        }

        public void SetTransaction(IDbTransaction transaction)
        {
            cmd.Transaction = transaction;
        }
    }
}
