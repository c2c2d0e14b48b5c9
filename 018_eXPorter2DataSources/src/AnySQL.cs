/*
 * Declares the dialect-specific quoting and naming rules a driver supplies through AnyDB.Sql: each
 * method turns a raw column, table, schema or alias name into SQL text or builds a null test, and
 * EDBItemType classifies database objects for IAnyConnection.GetDBItemType.
 */
using eXPorter2Common;

namespace eXPorter2DataSources
{
    public abstract class IAnySQL
    {
        abstract public string SqlFullColumn(string tableAlias, string columnName);
        abstract public string SqlColumnDescWithAs(string columnDesc);
        abstract public string SqlFullColumn(string tableAlias, string columnName, CTrimCase trimCase);
        abstract public string SqlColumnName(string columnName);
        abstract public string SqlColumnDesc(string columnDesc);
        abstract public string SqlViewAlias(string viewAlias);
        abstract public string SqlColumn(string tableDesc, string columnDesc);
        abstract public string SqlFromTable(string schema, string tableName, string tableAlias);
        abstract public string SqlTable(string schema, string tableName);
        abstract public string SqlNull(string fieldString, bool isNull);
    }
    /// <summary>
    /// Three distinct values; Unknown and Invalid are aliases of other.
    /// </summary>
    public enum EDBItemType
    {
        table,
        view,
        other, Table = table, View = view, Other = other, Unknown = other, Invalid = other
    }
}
