using eXPorter2Common;

namespace eXPorter2Driver
{
    /// <summary>
    /// T-SQL fragments: identifiers in brackets, a closing bracket inside a name escaped as "]]".
    /// </summary>
    public class SqlServerSQL : eXPorter2DataSources.IAnySQL
    {
        private static string B(string name)
        {
            return string.Format("[{0}]", Common.EscapeValueForSqlBrackets(name));
        }

        public override string SqlColumnDescWithAs(string columnDesc) { return "AS " + B(columnDesc); }
        public override string SqlColumnName(string columnName) { return B(columnName); }
        public override string SqlColumnDesc(string columnDesc) { return B(columnDesc); }
        public override string SqlViewAlias(string viewAlias) { return B(viewAlias); }
        public override string SqlColumn(string tableDesc, string columnDesc) { return B(tableDesc) + "." + B(columnDesc); }
        public override string SqlFromTable(string schema, string tableName, string tableAlias) { return B(schema) + "." + B(tableName) + " " + B(tableAlias); }
        public override string SqlTable(string schema, string tableName) { return B(schema) + "." + B(tableName); }
        public override string SqlFullColumn(string tableAlias, string columnName) { return B(tableAlias) + "." + B(columnName); }

        /// <summary>
        /// Same wrapping as SqlServerDB.PutInForceTrimCase: UPPER outside LTRIM(RTRIM()).
        /// </summary>
        public override string SqlFullColumn(string tableAlias, string columnName, CTrimCase trimCase)
        {
            string column = SqlFullColumn(tableAlias, columnName);
            if (trimCase != null && trimCase.trim) column = string.Format("LTRIM(RTRIM({0}))", column);
            if (trimCase != null && trimCase.caseInsensitive) column = string.Format("UPPER({0})", column);
            return column;
        }

        public override string SqlNull(string fieldString, bool isNull)
        {
            return string.Format("{0} IS{1} NULL", fieldString, isNull ? string.Empty : " NOT");
        }
    }
}
