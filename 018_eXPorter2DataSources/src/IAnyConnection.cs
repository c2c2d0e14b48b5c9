/*
 * Abstracts a database connection for the drivers: it opens normally or read-uncommitted, creates
 * IAnyCommand instances, lists tables and their columns as DataTables, and classifies table_type
 * strings into EDBItemType.
 */
using System;
using System.Data;

namespace eXPorter2DataSources
{
    public abstract class IAnyConnection : IDisposable
    {
        abstract public void Open();
        abstract public void OpenReadUncommitted();
        abstract public void Close();
        abstract public DataTable GetSchemaTables();
        abstract public IAnyCommand CreateCommand(string sql);
        abstract public DataTable GetSchemaColumns(string schemaName, string tableName);
        abstract public ConnectionState State{get;}
        abstract public void Dispose();
        abstract public EDBItemType GetDBItemType(string table_type);
        /// <summary>
        /// Four distinct values with many aliases; GetSchemaColumnName turns one into the name of
        /// the matching column in a schema table, and SupportsRemarks is declared beside it for the
        /// remarks case.
        /// </summary>
        public enum ESchemaColumnType
        {
            tableSchema,
            tableName,
            tableType,
            remarks, TableName = tableName, Name = tableName, DBObjectName = tableName, ObjectName = tableName, TableSchema = tableSchema, Schema = tableSchema, schemaName = tableSchema, OwnerName = tableSchema, TableType = tableType, Type = tableType, DBObjectType = tableType, ObjectType = tableType, Remarks = remarks, tableRemarks = remarks
        }
        abstract public bool SupportsRemarks { get; }
        abstract public string GetSchemaColumnName(ESchemaColumnType schemaColumnType);

    }
}
