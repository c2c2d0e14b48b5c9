/*
 * Adapts an ODBC connection to the IAnyConnection interface, taking ownership of the connection
 * passed in so that Dispose releases it along with any held transaction. Commands created here run
 * on that same connection, use the shared AnyDB timeout and join the held transaction when one is
 * set. Schema lookups merge tables and views into one DataTable, whose type values GetDBItemType
 * maps to item kinds, and GetSchemaColumnName supplies the column names to read from it.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.Odbc;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class FoxProConnection : IAnyConnection
    {
        private OdbcConnection odbcConnection;
        private OdbcTransaction transaction;

        public FoxProConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }

        public override void Open()
        {
            odbcConnection.Open();
        }

        /// <summary>
        /// Opens exactly as Open does; no isolation level is applied.
        /// </summary>
        public override void OpenReadUncommitted()
        {
            Open();
        }

        public override void Close()
        {
            // Any exception from closing is discarded, so Close never throws to its caller.
            try
            {
                odbcConnection.Close();
            }
            catch { }
        }

        public override void Dispose()
        {
            // The transaction is disposed before its connection, and clearing the field keeps
            // later CreateCommand calls from attaching a disposed transaction.
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }

            odbcConnection.Dispose();
        }

        public override DataTable GetSchemaTables()
        {
            DataTable source = odbcConnection.GetSchema("Tables");
            DataTable tables = odbcConnection.GetSchema("Views");

            if (tables.Rows.Count > 0)
            {
                // Each view row is appended to the Tables result with values copied by column
                // position, so the Views columns must line up with the Tables columns; null cells
                // are skipped and stay DBNull in the new row.
                foreach (DataRow source_row in tables.Rows)
                {
                    DataRow dest_row = source.NewRow();
                    for (int i = 0; i < tables.Columns.Count; i++)
                    {
                        if (source_row.IsNull(i) == false)
                            dest_row[i] = source_row[i];
                    }
                    source.Rows.Add(dest_row);
                }
            }

            return source;
        }

        public override DataTable GetSchemaColumns(string schemaName, string tableName)
        {
            // ODBC Columns restrictions are catalog, schema, table and column in that order, so
            // only the table name filters the result and schemaName has no effect.
            return odbcConnection.GetSchema("Columns", new string[] { null, null, tableName, null });
        }

        public override IAnyCommand CreateCommand(string sql)
        {
            FoxProCommand command = new FoxProCommand(odbcConnection);

            if (transaction != null)
            {
                command.SetTransaction(transaction);
            }

            IAnyCommand rv = command;
            rv.CommandTimeout = AnyDB.commandTimeout;
            rv.CommandText = sql;

            return rv;
        }

        public override ConnectionState State
        {
            get { return odbcConnection.State; }
        }

        public override EDBItemType GetDBItemType(string table_type)
        {
            // Matching ignores case, so "TABLE" gives Table, while a value such as "SYSTEM TABLE"
            // falls to Other.
            switch (table_type.ToLower())
            {
                case "table":
                    return EDBItemType.Table;
                case "view":
                    return EDBItemType.View;
                default:
                    return EDBItemType.Other;
            }
        }

        public override bool SupportsRemarks
        {
            get { return true; }
        }

        public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
        {
            switch (schemaColumnType)
            {
                case ESchemaColumnType.tableName:
                    return "TABLE_NAME";
                case ESchemaColumnType.tableType:
                    return "TABLE_TYPE";
                case ESchemaColumnType.tableRemarks:
                    return "REMARKS";
                default:
                    throw new Exception("Unsupported Schema Column Type.");
            }
        }
    }
}
