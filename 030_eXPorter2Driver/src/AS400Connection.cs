/*
 * Implements IAnyConnection over an ADODB connection opened by DSN name with a user and password.
 * Open must come before the schema, command and transaction calls, which all use the same ADO
 * connection object. CreateCommand hands that object to each AS400Command. Table listings are read
 * from ADO schema rowsets and copied into DataTables through an OleDb data adapter, and
 * GetSchemaColumnName gives the rowset column names that callers should read.
 */
using System;
using System.Data;
using eXPorter2DataSources;
using ADODB;

namespace eXPorter2Driver
{
	public class AS400Connection: IAnyConnection
	{
		Connection conn;
		string dsnName;
		string username;
		string password;

		public AS400Connection(Connection conn, string dsnName, string username, string password)
		{
			this.conn = conn;
			this.dsnName = dsnName;
			this.username = username;
			this.password = password;
			// AS400CommandTimeout is 0, which in ADO means wait with no time limit, for both
			// connecting and running commands.
			conn.ConnectionTimeout = AS400CommandTimeout;
			conn.CommandTimeout = AS400CommandTimeout;
		}

		public override void Open()
		{
			this.conn.Open(this.dsnName, this.username, this.password, (int)ConnectModeEnum.adModeUnknown);
		}

		public override void OpenReadUncommitted()
		{
			this.Open();
			// An ADO isolation level applies to the transaction begun after it is set, so it is
			// set before BeginTrans.
			this.conn.IsolationLevel = IsolationLevelEnum.adXactReadUncommitted;
			this.conn.BeginTrans();
		}

		public override void Close()
		{
			// Any exception from Close is swallowed, so calling this on a closed connection does
			// not throw.
			try
			{
				conn.Close();
			}
			catch
			{
			}
		}

		public override void Dispose()
		{
		}

		public override DataTable GetSchemaTables()
		{
			try
			{
				// Any exception from the filtered queries falls back to the unfiltered one, which
				// returns every table type the provider lists.
				return GetSchemaTables_fast();
			}
			catch
			{
				return GetSchemaTables_slow();
			}
		}

		private DataTable GetSchemaTables_slow()
		{
			Recordset rs = conn.OpenSchema(SchemaEnum.adSchemaTables, Type.Missing, Type.Missing);
			DataTable dataTable = new DataTable();
			System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			dataAdapter.Fill(dataTable, rs);
			return dataTable;
		}

		private DataTable GetSchemaTables_fast()
		{
			// The fourth restriction is TABLE_TYPE, so these two calls fetch only tables and only
			// views. View rows are then appended by position, which relies on both rowsets sharing
			// one column layout.
			Recordset rs = conn.OpenSchema(SchemaEnum.adSchemaTables, new object[] {null, null, null, "TABLE"} );
			Recordset rs2 = conn.OpenSchema(SchemaEnum.adSchemaTables, new object[] {null, null, null, "VIEW"} );
			DataTable dataTable = new DataTable();
			DataTable dataTable2 = new DataTable();
			System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			dataAdapter.Fill(dataTable, rs);
			dataAdapter.Fill(dataTable2, rs2);

			foreach (DataRow dr in dataTable2.Rows)
			{
				dataTable.Rows.Add(dr.ItemArray);
			}

			return dataTable;
		}

		public override DataTable GetSchemaColumns(string schemaName, string tableName)
		{
			Recordset rs = conn.OpenSchema(SchemaEnum.adSchemaColumns, new object[] {null, schemaName, tableName, null} );
			DataTable dataTable = new DataTable();
			System.Data.OleDb.OleDbDataAdapter dataAdapter = new System.Data.OleDb.OleDbDataAdapter();
			dataAdapter.Fill(dataTable, rs);
			return dataTable;
		}

		public override IAnyCommand CreateCommand(string sql)
		{
			AS400Command cmd = new AS400Command(conn);
			cmd.CommandTimeout = AS400CommandTimeout;
			cmd.CommandText = sql;
			return cmd;
		}

		public override System.Data.ConnectionState State
		{
			get
			{
				// Any value not matched below, including a combination of ADO state flags, throws.
				switch ((ObjectStateEnum)conn.State)
				{
					case ObjectStateEnum.adStateClosed: return System.Data.ConnectionState.Closed;
					case ObjectStateEnum.adStateConnecting: return System.Data.ConnectionState.Connecting;
					case ObjectStateEnum.adStateExecuting: return System.Data.ConnectionState.Executing;
					case ObjectStateEnum.adStateFetching: return System.Data.ConnectionState.Fetching;
					case ObjectStateEnum.adStateOpen: return System.Data.ConnectionState.Open;
					default: throw new Exception("Unknown connection state.");
				}
			}
		}

		public override EDBItemType GetDBItemType(string table_type)
		{
			// Matching ignores case: "VIEW" gives View, while a type such as "SYSTEM TABLE" gives
			// Unknown.
			table_type = table_type.ToLower();
			if (table_type == "table")
			{
				return EDBItemType.Table;
			}
			else if (table_type == "view")
			{
				return EDBItemType.View;
			}
			return EDBItemType.Unknown;
		}

		public override bool SupportsRemarks
		{
			get { return true; }
		}

		public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
		{
			const string TABLE_NAME = "TABLE_NAME";
			const string TABLE_SCHEMA = "TABLE_SCHEMA";
			const string TABLE_TYPE = "TABLE_TYPE";
			const string DESCRIPTION = "DESCRIPTION";

			switch (schemaColumnType)
			{
				case IAnyConnection.ESchemaColumnType.Name: return TABLE_NAME;
				case IAnyConnection.ESchemaColumnType.Schema: return TABLE_SCHEMA;
				case IAnyConnection.ESchemaColumnType.Type: return TABLE_TYPE;
				case IAnyConnection.ESchemaColumnType.Remarks: return DESCRIPTION;
				default: throw new Exception("Unsupported Schema Column Type.");
			}
		}

		private int AS400CommandTimeout
		{
			get
			{
				return 0;
			}
		}
	}
}
