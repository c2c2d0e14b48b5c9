using eXPorter2Common;

namespace eXPorter2Driver
{
    /// <summary>
    /// T-SQL fragments: identifiers in brackets, a closing bracket inside a name escaped as "]]".
    /// </summary>
    public class SqlServerSQL : eXPorter2DataSources.IAnySQL
    {
        private static string Bracket(string name)
        {
            return string.Format("[{0}]", Common.EscapeValueForSqlBrackets(name));
        }

        public override string SqlColumnDescWithAs(string columnDesc) { return "AS " + Bracket(columnDesc); }
        public override string SqlColumnName(string columnName) { return Bracket(columnName); }
        public override string SqlColumnDesc(string columnDesc) { return Bracket(columnDesc); }
        public override string SqlViewAlias(string viewAlias) { return Bracket(viewAlias); }
        public override string SqlColumn(string tableDesc, string columnDesc) { return Bracket(tableDesc) + "." + Bracket(columnDesc); }
        public override string SqlFromTable(string schema, string tableName, string tableAlias) { return Bracket(schema) + "." + Bracket(tableName) + " " + Bracket(tableAlias); }
        public override string SqlTable(string schema, string tableName) { return Bracket(schema) + "." + Bracket(tableName); }
        public override string SqlFullColumn(string tableAlias, string columnName) { return Bracket(tableAlias) + "." + Bracket(columnName); }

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
