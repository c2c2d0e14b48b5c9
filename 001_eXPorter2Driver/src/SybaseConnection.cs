/*
 * Wraps an OleDbConnection as an IAnyConnection for Sybase sources. Schema queries take one of two
 * paths, chosen by AppConfiguration.SybaseUseSchemaFromSP. One path runs the sp_tables and
 * sp_columns procedures and copies their rows into a string-valued DataTable through ExecSql. The
 * other reads the provider's OLE DB schema rowsets. GetSchemaColumnName tells callers which column
 * name to read from either result. Commands come from CreateCommand, which binds any held
 * transaction and the shared timeout.
 */
using System;
using System.Data;
using System.Data.OleDb;
using eXPorter2DataSources;
using eXPorter2Configuration;

namespace eXPorter2Driver {
	public class SybaseConnection : eXPorter2DataSources.IAnyConnection {
		private OleDbConnection oleDbConnection;

		private OleDbTransaction transaction;

		public SybaseConnection(OleDbConnection oleDbConnection){
			this.oleDbConnection = oleDbConnection;
		}

		public override void Open() {
			oleDbConnection.Open();
		}

		/// <summary>
		/// Opens exactly as Open does; no isolation level is applied here.
		/// </summary>
		public override void OpenReadUncommitted() {
			this.Open();
		}

		public override void Close() {
			// Any exception from closing is discarded, so Close does not throw.
			try { oleDbConnection.Close(); } catch { }
		}

		public override void Dispose() {
			if (transaction != null) {
				transaction.Dispose();
				transaction = null;
			}
			oleDbConnection.Dispose();
		}

		public override DataTable GetSchemaTables() {
			string sql;
			if (AppConfiguration.SybaseUseSchemaFromSP) {
				sql = "EXEC sp_tables";
				return ExecSql(sql);
			} else {
				return oleDbConnection.GetOleDbSchemaTable (OleDbSchemaGuid.Tables, new object[4]);
			}
		}

		public override DataTable GetSchemaColumns(string schemaName, string tableName) {
			string sql;
			if (AppConfiguration.SybaseUseSchemaFromSP) {
				if (string.IsNullOrEmpty(schemaName)) {
					sql = string.Format ("EXEC sp_columns [{0}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableName));
				} else {
					sql = string.Format ("EXEC sp_columns [{0}], [{1}]", eXPorter2Common.Common.EscapeValueForSqlBrackets(tableName), eXPorter2Common.Common.EscapeValueForSqlBrackets(schemaName));
				}
				return ExecSql(sql);
			} else {
				// OLE DB column restrictions are catalog, schema, table, column; an empty schema
				// name becomes null so that it matches any owner.
				return oleDbConnection.GetOleDbSchemaTable (OleDbSchemaGuid.Columns, new object[4] { null, string.IsNullOrEmpty(schemaName) ? null : schemaName, tableName, null });
			}
		}

		/// <summary>
		/// Columns are built from the reader's field names when the first row arrives, so an empty
		/// result gives a table with no columns. Each non-null value is stored as its ToString
		/// text, for example a numeric 5 becomes "5", while null fields stay DBNull.
		/// </summary>
		private DataTable ExecSql(string sql) {
			using (OleDbCommand cmd = oleDbConnection.CreateCommand()) {
				cmd.CommandText = sql;
				using (OleDbDataReader sqlReader = cmd.ExecuteReader()) {
				DataTable schemaTable = new DataTable();
				while (sqlReader.Read()) {
					if (schemaTable.Columns.Count == 0) {
						for (int i=0; i < sqlReader.FieldCount; i++) {
							schemaTable.Columns.Add(sqlReader.GetName(i));
						}
					}
					DataRow row = schemaTable.NewRow();
					for (int i=0; i < sqlReader.FieldCount; i++) {
						if (!sqlReader.IsDBNull(i)) {
							row[i] = sqlReader.GetValue(i).ToString();
						}
					}
					schemaTable.Rows.Add (row);
				}
				return schemaTable;
				}
			}
		}

		public override IAnyCommand CreateCommand(string sql){
			SybaseCommand cmd = new SybaseCommand(oleDbConnection);
			if (transaction != null) {
				cmd.SetTransaction(transaction);
			}
			cmd.CommandTimeout = AnyDB.commandTimeout;
			cmd.CommandText = sql;
			return cmd;
		}

		public override System.Data.ConnectionState State {
			get {return oleDbConnection.State;}
		}

		public override EDBItemType GetDBItemType(string table_type){
			// Lowering first makes the match case-insensitive: "TABLE" and "View" are recognised,
			// while a type such as "SYSTEM TABLE" maps to Unknown.
			table_type = table_type.ToLower();
			if (table_type == "table") {return EDBItemType.Table;}
			else if (table_type == "view") {return EDBItemType.View;}
			else {return EDBItemType.Unknown;}
		}

		public override bool SupportsRemarks {
			get { return false; }
		}

		public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType) {
			switch (schemaColumnType) {
				case ESchemaColumnType.TableName:
					return "TABLE_NAME";
				case ESchemaColumnType.TableSchema:
					// The stored-procedure result names the owner column TABLE_OWNER, whereas the
					// OLE DB rowset uses TABLE_SCHEMA, so this must follow the same flag as
					// GetSchemaTables.
					if (AppConfiguration.SybaseUseSchemaFromSP) {
						return "TABLE_OWNER";
					}
					return "TABLE_SCHEMA";
				case ESchemaColumnType.TableType:
					return "TABLE_TYPE";
				default:
					throw new Exception("Unsupported Schema Column Type.");
			}
		}
	}
}
