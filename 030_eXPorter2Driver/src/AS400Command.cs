/*
 * Adapts an ADODB command object to the IAnyCommand interface so that queries built elsewhere run
 * over an ADO connection. ExecuteReader wraps the resulting recordset in an AS400DataReader, and
 * ExecuteScalar reads through that same path.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ADODB;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
	public class AS400Command: IAnyCommand, IDisposable
	{
		CommandClass cmd;
		public AS400Command(Connection conn)
		{
			cmd = new CommandClass();
			cmd.ActiveConnection = conn;
		}

		public int CommandTimeout
		{
			set
			{
				cmd.CommandTimeout = value;
			}
			get
			{
				return cmd.CommandTimeout;
			}
		}

		public string CommandText
		{
			set
			{
				cmd.CommandText = value;
			}
			get
			{
				return cmd.CommandText;
			}
		}

		public object ExecuteScalar()
		{
			// Yields the first column of the first row, or null when the query returns no rows.
			IAnyDataReader dr = ExecuteReader();
			if (dr.Read())
			{
				return dr.GetValue(0);
			}
			return null;
		}

		public IAnyDataReader ExecuteReader()
		{
			object recordsAffected;
			Recordset rs = cmd.ActiveConnection.Execute(cmd.CommandText, out recordsAffected, 0);
			return new AS400DataReader(rs);
		}

		public void Cancel()
		{
			cmd.Cancel();
		}

		public void Dispose()
		{
		}
	}
}
