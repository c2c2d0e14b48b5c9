/*
 * Adapts an OdbcConnection to the IAnyConnection contract used for schema browsing and querying. A
 * caller opens it with Open or OpenReadUncommitted, and the latter also starts a read-uncommitted
 * transaction that is kept in a field. CreateCommand then binds each new command to that
 * transaction and applies the shared timeout. The schema methods query ODBC metadata, and
 * GetSchemaColumnName gives the column names callers use to read the rows that GetSchemaTables
 * returns.
 */
using System;
using System.Data.Odbc;
using System.Data;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class MySqlConnection : IAnyConnection
    {
        private OdbcConnection odbcConnection;
        private OdbcTransaction transaction;

        public MySqlConnection(System.Data.Odbc.OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }

        #region IAnyConnection Members

        public override void Open()
        {
            this.odbcConnection.Open();
        }

        public override void OpenReadUncommitted()
        {
            Open();
            // Must follow Open, since a transaction can only begin on an open connection.
            transaction = odbcConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
        }

        public override void Close()
        {
            // Errors while closing are swallowed so Close never throws.
            try
            {
                odbcConnection.Close();
            }
            catch {}
        }

        public override void Dispose()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                // Cleared so that a repeated Dispose skips the transaction.
                transaction = null;
            }
            odbcConnection.Dispose();
        }

        public override DataTable GetSchemaTables()
        {
            DataTable schemaTables = odbcConnection.GetSchema("Tables");
            DataTable views = odbcConnection.GetSchema("Views");

            // Each view row is copied into the Tables result by column position, so one table
            // lists both tables and views; null cells are left at the new row's defaults.
            if (views != null && views.Rows.Count > 0)
            {
                foreach (DataRow row in views.Rows)
                {
                    DataRow newRow = schemaTables.NewRow();
                    for (int j = 0; j < views.Columns.Count; j++)
                    {
                        if (!row.IsNull(j))
                        {
                            newRow[j] = row[j];
                        }
                    }
                    schemaTables.Rows.Add(newRow);
                }
            }

            return schemaTables;
        }

        public override DataTable GetSchemaColumns(string schemaName, string tableName)
        {
            // The restrictions are catalog, schema, table and column, so a null catalog and a null
            // column return every column of the named table.
            return odbcConnection.GetSchema("Columns", new string[] { null, schemaName, tableName, null });
        }

        public override IAnyCommand CreateCommand(string sql)
        {
            MySqlCommand cmd = new MySqlCommand(odbcConnection);
            if (transaction != null)
            {
                cmd.SetTransaction(transaction);
            }
            cmd.CommandTimeout = AnyDB.commandTimeout;
            cmd.CommandText = sql;
            return cmd;
        }
        public override ConnectionState State
        {
            get { return odbcConnection.State; }
        }

        public override EDBItemType GetDBItemType(string table_type)
        {
            // Lowercased so matching ignores case: "BASE TABLE" becomes "base table" and maps to
            // Table, while any other value, such as "SYSTEM TABLE", yields Unknown.
            table_type = table_type.ToLower();
            if (table_type == "table" || table_type == "base table")
            {
                return EDBItemType.Table;
            }
            else if (table_type == "view")
            {
                return EDBItemType.View;
            }
            else
            {
                return EDBItemType.Unknown;
            } 
        }
        
        public override bool SupportsRemarks
        {
            get { return true; }
        }

        public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
        {
            // These names match the ODBC metadata columns in the GetSchemaTables result; any other
            // enum value throws.
            switch (schemaColumnType)
            {
                case ESchemaColumnType.Name:
                    return "TABLE_NAME";
                case ESchemaColumnType.Schema:
                    return "TABLE_SCHEM";
                case ESchemaColumnType.Type:
                    return "TABLE_TYPE";
                case ESchemaColumnType.Remarks:
                    return "REMARKS";
                default:
                    throw new Exception("Unsupported Schema Column Type.");
            }
        }

        #endregion

    }
}
