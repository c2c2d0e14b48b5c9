/*
 * Wraps an ODBC command behind IAnyCommand so callers outside the driver use it only through that
 * interface, with every member forwarding to the inner command created from the connection.
 * ExecuteReader wraps its result in MySqlDataReader, and the owning connection calls
 * SetTransaction before handing the command out whenever it holds an open transaction.
 */
using System;
using System.Data;
using System.Data.Odbc;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class MySqlCommand : IAnyCommand, IDisposable
    {
        private IDbCommand cmd;
        public MySqlCommand(OdbcConnection oleDbConnection)
        {
            cmd = oleDbConnection.CreateCommand();
        }

        #region IAnyCommand Members

        public int CommandTimeout
        {
            get
            {
                return cmd.CommandTimeout;
            }
            set
            {
                cmd.CommandTimeout = value;
            }
        }

        public string CommandText
        {
            get
            {
                return cmd.CommandText;
            }
            set
            {
                cmd.CommandText = value;
            }
        }

        public object ExecuteScalar()
        {
            return cmd.ExecuteScalar();
        }

        public IAnyDataReader ExecuteReader()
        {
            return new MySqlDataReader(cmd.ExecuteReader());
        }

        public void Cancel()
        {
            cmd.Cancel();
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            cmd.Dispose();
        }

        #endregion

        /// <summary>
        /// Attaches the connection's pending transaction, because ADO.NET commands on a connection
        /// with an active local transaction must carry that transaction to execute.
        /// </summary>
        public void SetTransaction(IDbTransaction transaction)
        {
            cmd.Transaction = transaction;
        }
    }
}
