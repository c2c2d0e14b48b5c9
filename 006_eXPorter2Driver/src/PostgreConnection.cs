using System;
using System.Data;
using eXPorter2Common;
using eXPorter2DataSources;
using Npgsql;

namespace eXPorter2Driver
{

	/// <summary>
	/// IConnection interface for AnyDB-derived classes.
	/// </summary>
	public class PostgreConnection : IAnyConnection
	{
		private NpgsqlConnection npgsqlConnection = null;
		private NpgsqlTransaction transaction = null;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="npgsqlConnection">IDbConnection object</param>
		public PostgreConnection(NpgsqlConnection npgsqlConnection)
		{
			// The connection is stored unopened; Open or OpenReadUncommitted must run before any
			// command created from it can execute.
			this.npgsqlConnection = npgsqlConnection;
		}

		/// <summary>
		/// Opens this connection.
		/// </summary>
		public override void Open()
		{
			npgsqlConnection.Open();
		}

        /// <summary>
        /// Opens this connection with isolation level read uncommitted.
        /// </summary>
        public override void OpenReadUncommitted()
        {
            Open();
            // The transaction is kept so that every later command from CreateCommand joins it.
            // Npgsql requires a command on a connection with an open transaction to carry that
            // transaction.
            transaction = npgsqlConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
        }

		/// <summary>
		/// Closes this connection.
		/// </summary>
		public override void Close()
		{
			// Any exception from closing is swallowed, so Close can be called on a broken or
			// already closed connection without failing the caller.
			try
			{
				npgsqlConnection.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Disposes this connection.
		/// </summary>
		public override void Dispose()
		{
			// The transaction is disposed before the connection it belongs to, and cleared so a
			// second Dispose does not touch it again.
			if (transaction != null)
			{
				transaction.Dispose();
				transaction = null;
			}
			npgsqlConnection.Dispose();
		}

		/// <summary>
		/// Gets the DataTable that contains schema information for this connection.
		/// </summary>
		/// <returns>Schema Table</returns>
		public override DataTable GetSchemaTables()
		{
			return npgsqlConnection.GetSchema("Tables");
		}

		/// <summary>
		/// Gets the DataTable that contains schema information of columns for this connection.
		/// </summary>
		/// <returns>Schema Table</returns>
		public override DataTable GetSchemaColumns(string schemaName, string tableName)
		{
			// The restriction array is catalog, schema, table, column. The null entries leave
			// catalog and column unfiltered, so every column of the named table is returned.
			return npgsqlConnection.GetSchema("Columns", new string[] { null, schemaName, tableName, null });
		}

		/// <summary>
		/// Creates a new command.
		/// </summary>
		/// <returns>IDbCommand object</returns>
        public override IAnyCommand CreateCommand(string sql)
		{
            PostgreCommand command = new PostgreCommand(npgsqlConnection);
            // Without this, commands on a connection opened by OpenReadUncommitted would run
            // outside its transaction.
            if (transaction != null)
            {
                command.SetTransaction(transaction);
            }
            IAnyCommand cmd = command;
            cmd.CommandTimeout = AnyDB.commandTimeout;
            cmd.CommandText = sql;
			return cmd;
		}

		/// <summary>
		/// Gets the connection state.
		/// </summary>		
		public override ConnectionState State
		{
			get
			{
				return npgsqlConnection.State;
			}
		}

		/// <summary>
		/// Gets the database item type.
		/// </summary>
		public override EDBItemType GetDBItemType(string table_type)
		{
			// Lower-casing makes the match case-insensitive, so "BASE TABLE" from the schema rows
			// maps to Table. Any other value, including an empty string, gives Invalid.
			table_type = table_type.ToLower();
			if (table_type == "table" || table_type == "base table")
				return EDBItemType.Table;
			else if (table_type == "view")
				return EDBItemType.View;
			else
				return EDBItemType.Invalid;
		}
		
		/// <summary>
		/// Gets whether remarks are supported when retrieving
		/// schema. This value is used to check is the specific 
		/// index in GetSchemaColumnName() method returns a valid value.
		/// </summary>
		public override bool SupportsRemarks
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Gets the proper schema column name given the type.
		/// Use SupportsRemarks to determine if the return value of
		/// this method is valid.
		/// <para>Neither the IListSource nor Grid depends on this.
		/// However a derived IIColumn and derived ListSource may
		/// use it (eg. DictionaryColumn and TableListSource).</para>
		/// </summary>
		/// <param name="schemaColumnType">Schema Column Type</param>
		/// <returns>Schema Column Name</returns>
		public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
		{
			// These names must match the column names in the DataTable returned by
			// GetSchemaTables. Remarks have no entry here, which agrees with SupportsRemarks
			// returning false.
			switch (schemaColumnType)
			{
				case ESchemaColumnType.TableName:
					return "TABLE_NAME";
				case ESchemaColumnType.Schema:
					return "TABLE_SCHEMA";
				case ESchemaColumnType.TableType:
					return "TABLE_TYPE";
				default:
					throw new Exception("Unsupported Schema Column Type.");
			}
		}
	}
}
