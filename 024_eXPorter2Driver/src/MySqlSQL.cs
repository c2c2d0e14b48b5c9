using eXPorter2Common;

namespace eXPorter2Driver
{
    /// <summary>
    /// MySQL fragments: identifiers in backticks, a backtick inside a name doubled. MySQL's schema
    /// is the database, so an empty schema leaves the table unqualified.
    /// </summary>
    public class MySqlSQL : eXPorter2DataSources.IAnySQL
    {
        private static string Backtick(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }

        public override string SqlColumnDescWithAs(string columnDesc) { return "AS " + Backtick(columnDesc); }
        public override string SqlColumnName(string columnName) { return Backtick(columnName); }
        public override string SqlColumnDesc(string columnDesc) { return Backtick(columnDesc); }
        public override string SqlViewAlias(string viewAlias) { return Backtick(viewAlias); }
        public override string SqlColumn(string tableDesc, string columnDesc) { return Backtick(tableDesc) + "." + Backtick(columnDesc); }
        public override string SqlFromTable(string schema, string tableName, string tableAlias) { return SqlTable(schema, tableName) + " " + Backtick(tableAlias); }
        public override string SqlTable(string schema, string tableName)
        {
            return string.IsNullOrEmpty(schema) ? Backtick(tableName) : Backtick(schema) + "." + Backtick(tableName);
        }
        public override string SqlFullColumn(string tableAlias, string columnName) { return Backtick(tableAlias) + "." + Backtick(columnName); }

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
