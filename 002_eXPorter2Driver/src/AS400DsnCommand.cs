using System;
using System.Data;
using System.Data.Odbc;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    /// <summary>
    /// ODBC command whose readers are AS400DsnDataReader.
    /// </summary>
    public class AS400DsnCommand : IAnyCommand, IDisposable
    {
        private IDbCommand cmd;

        public AS400DsnCommand(OdbcConnection odbcConnection)
        {
            cmd = odbcConnection.CreateCommand();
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
            return cmd.ExecuteScalar();
        }
        public IAnyDataReader ExecuteReader()
        {
            return new AS400DsnDataReader(cmd.ExecuteReader());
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
