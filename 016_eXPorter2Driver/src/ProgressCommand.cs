/*
 * Puts an ODBC command behind IAnyCommand so shared code can set text and timeout, run scalar or
 * reader queries, cancel, dispose and attach a transaction. Each member forwards directly to the
 * command created from the given connection.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
	public class ProgressCommand : IAnyCommand, IDisposable
	{
		public ProgressCommand(OdbcConnection oleDbConnection)
		{
			this.cmd = oleDbConnection.CreateCommand();
		}

		private IDbCommand cmd;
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
			// The raw data reader is wrapped in ProgressDataReader so callers receive an
			// IAnyDataReader.
			return new ProgressDataReader(cmd.ExecuteReader());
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
