/*
 * Wraps an OLE DB connection behind IAnyConnection: it opens the connection, can start a
 * read-uncommitted transaction, builds commands and queries the OLE DB schema rowsets. The
 * transaction field is set only by OpenReadUncommitted, and CreateCommand attaches it to every
 * command created afterwards, so OpenReadUncommitted must come before CreateCommand for those
 * commands to run inside it. Dispose releases the transaction before the connection.
 * GetSchemaColumnName names the columns of the table list that GetSchemaTables returns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using eXPorter2Common;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class SqlServerConnection : IAnyConnection
    {
        private OleDbConnection oleDbConnection;
        /// <summary>
        /// Null until OpenReadUncommitted runs, and set back to null by Dispose; no code here
        /// commits it.
        /// </summary>
        private OleDbTransaction transaction;

        public SqlServerConnection(OleDbConnection oleDbConnection)
        {
            this.oleDbConnection = oleDbConnection;
        }

        public override void Open()
        {
            oleDbConnection.Open();
        }

        public override void OpenReadUncommitted()
        {
            Open();
            // BeginTransaction needs an open connection, which is why Open is called first.
            transaction = oleDbConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
        }

        public override void Close()
        {
            // Any exception from closing is swallowed, so Close can sit in a finally block without
            // replacing an earlier exception.
            try
            {
                oleDbConnection.Close();
            }
            catch
            {

            }
        }

        public override void Dispose()
        {
            // The transaction is disposed before the connection it belongs to, and the field is
            // cleared so a second Dispose skips it.
            if(transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }

            oleDbConnection.Dispose();
        }

        public override DataTable GetSchemaTables()
        {
            // The four restriction slots of the Tables rowset (catalog, schema, table name, table
            // type) are all null, so tables of every schema and type are returned.
            return oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, 
                new object[] { null, null, null, null });
        }

        public override DataTable GetSchemaColumns(string schemaName, string tableName)
        {
            // Restricts the Columns rowset by schema and table; a null schemaName leaves that slot
            // open and matches the table in any schema.
            return oleDbConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns,
                new object[] { null, schemaName, tableName, null });
        }

        public override IAnyCommand CreateCommand(string sql)
        {
            SqlServerCommand anyCommand = new SqlServerCommand(oleDbConnection);
            if(transaction != null)
            {
                anyCommand.SetTransaction(transaction);
            }
            IAnyCommand command = anyCommand;
            // The timeout is copied from the shared AnyDB setting when the command is created, so
            // later changes to that setting do not reach this command.
            command.CommandTimeout = AnyDB.commandTimeout;
            command.CommandText = sql;

            return command;
        }

        public override ConnectionState State
        {
            get
            {
                return oleDbConnection.State;
            }
        }

        public override EDBItemType GetDBItemType(string table_type)
        {
            // Lower-casing makes the match case-insensitive. Only "table" and "view" are
            // recognised; other rowset types such as "system table" become Unknown. A null
            // argument throws NullReferenceException.
            table_type = table_type.ToLower();

            if(table_type == "table")
            {
                return EDBItemType.Table;
            }
            else if(table_type == "view")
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
            get
            {
                return false;
            }
        }

        public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
        {
            switch(schemaColumnType)
            {
                case ESchemaColumnType.DBObjectName:
                    return "TABLE_NAME";
                case ESchemaColumnType.OwnerName:
                    return "TABLE_SCHEMA";
                case ESchemaColumnType.DBObjectType:
                    return "TABLE_TYPE";
            }

            // Any other kind throws instead of returning a name.
            throw new Exception("Unsupported Schema Column Type.");
        }
    }
}
