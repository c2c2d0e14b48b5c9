using System;
using System.Data;
using System.Data.Odbc;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    /// <summary>
    /// AS400 reached straight through an ODBC DSN; schemas are the ODBC catalog tables.
    /// </summary>
    public class AS400DsnConnection : IAnyConnection
    {
        OdbcConnection odbcConnection;
        OdbcTransaction transaction;

        public AS400DsnConnection(OdbcConnection odbcConnection)
        {
            this.odbcConnection = odbcConnection;
        }
        public override void Open()
        {
            odbcConnection.Open();
        }
        public override void OpenReadUncommitted()
        {
            Open();
            transaction = odbcConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
        }
        public override void Close()
        {
            try
            {
                odbcConnection.Close();
            }
            catch
            {
            }
        }
        public override void Dispose()
        {
            if (transaction != null)
            {
                transaction.Dispose();
                transaction = null;
            }
            odbcConnection.Dispose();
        }
        public override DataTable GetSchemaTables()
        {
            return odbcConnection.GetSchema("Tables");
        }
        public override DataTable GetSchemaColumns(string schemaName, string tableName)
        {
            return odbcConnection.GetSchema("Columns", new string[] { null, schemaName, tableName, null });
        }
        public override IAnyCommand CreateCommand(string sql)
        {
            AS400DsnCommand cmd = new AS400DsnCommand(odbcConnection);
            if (transaction != null)
            {
                cmd.SetTransaction(transaction);
            }
            IAnyCommand retCommand = cmd;
            retCommand.CommandTimeout = AnyDB.commandTimeout;
            retCommand.CommandText = sql;
            return retCommand;
        }
        public override ConnectionState State
        {
            get { return odbcConnection.State; }
        }
        public override EDBItemType GetDBItemType(string table_type)
        {
            table_type = table_type.ToLower();
            if (table_type == "table" || table_type == "base table") return EDBItemType.table;
            if (table_type == "view") return EDBItemType.view;
            return EDBItemType.other;
        }
        public override bool SupportsRemarks
        {
            get { return true; }
        }
        public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
        {
            switch (schemaColumnType)
            {
                case ESchemaColumnType.tableName: return "TABLE_NAME";
                case ESchemaColumnType.tableSchema: return "TABLE_SCHEM";
                case ESchemaColumnType.tableType: return "TABLE_TYPE";
                case ESchemaColumnType.remarks: return "REMARKS";
                default: throw new Exception("Unsupported Schema Column Type.");
            }
        }
    }
}
