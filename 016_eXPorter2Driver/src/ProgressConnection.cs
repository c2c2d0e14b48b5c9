/*
 * Wraps an ODBC connection as an IAnyConnection for a Progress data source: it opens and closes
 * the connection, reads table and column schema, and builds commands. OpenReadUncommitted opens
 * the connection and begins a read-uncommitted transaction held in a field, and every command made
 * by CreateCommand afterwards is attached to it. Dispose releases that transaction before the
 * connection.
 */
using System;
using System.Data;
using System.Data.Odbc;
using eXPorter2DataSources;

namespace eXPorter2Driver
{
    public class ProgressConnection : IAnyConnection
    {
        protected OdbcConnection odbcConnection;
        protected OdbcTransaction transaction;

        public ProgressConnection(OdbcConnection odbcConnection)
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
            // Kept in the field so that CreateCommand attaches it to each later command.
            transaction = odbcConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
        }
        public override void Close()
        {
            // Any exception from closing is swallowed, so Close itself never throws.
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
            // Nulled after disposal so that a later CreateCommand does not attach a disposed
            // transaction.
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
            // Restrictions follow the ODBC Columns order of catalog, schema, table and column,
            // where null leaves catalog and column unrestricted.
            return odbcConnection.GetSchema("Columns", new string[] { null, schemaName, tableName, null });
        }
        public override IAnyCommand CreateCommand(string sql)
        {
            ProgressCommand cmd = new ProgressCommand(odbcConnection);
            if (transaction != null)
            {
                cmd.SetTransaction(transaction);
            }
            IAnyCommand retCommand = cmd;
            // The timeout comes from the shared AnyDB setting, so every command from this
            // connection gets the same value.
            retCommand.CommandTimeout = AnyDB.commandTimeout;
            retCommand.CommandText = sql;
            return retCommand;
        }
        public override ConnectionState State
        {
            get
            {
                return odbcConnection.State;
            }
        }

        /// <summary>
        /// 获取数据库项目类型
        /// </summary>
        public override EDBItemType GetDBItemType(string table_type)
        {
            // Lower-casing makes the match case-insensitive, so "BASE TABLE" gives Table and
            // "VIEW" gives View; a null table_type throws here.
            table_type = table_type.ToLower();
            if (table_type == "table" || table_type == "base table") return EDBItemType.Table;
            if (table_type == "view") return EDBItemType.View;
            return EDBItemType.Unknown;
        }

        /// <summary>
        /// 是否支持备注
        /// </summary>
        public override bool SupportsRemarks
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// 获取架构列名
        /// </summary>
        public override string GetSchemaColumnName(ESchemaColumnType schemaColumnType)
        {
            switch (schemaColumnType)
            {
                case ESchemaColumnType.TableName:
                    {
                        return @"TABLE_NAME";
                    }
                case ESchemaColumnType.TableSchema:
                    {
                        // Spelled as the ODBC catalog result names the schema column.
                        return @"TABLE_SCHEM";
                    }
                case ESchemaColumnType.TableType:
                    {
                        return @"TABLE_TYPE";
                    }
                case ESchemaColumnType.Remarks:
                    {
                        return @"REMARKS";
                    }
                default:
                    {
                        // Any other enum value throws.
                        throw new Exception("Unsupported Schema Column Type.");
                    }
            }
        }
    }
}
