using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Text.RegularExpressions;
using eXPorter2Common;
using eXPorter2DataSources;
using Microsoft.Win32;

namespace eXPorter2Driver
{
    /// <summary>
    /// MySQL reached through an ODBC DSN (MySQL Connector/ODBC). Criteria, trimming and the
    /// formula lists are those of the plain ODBC driver; identifiers, row limits, casts and
    /// concatenation follow MySQL.
    /// </summary>
    public class MySqlDB : ProgressDB
    {
        private MySqlSQL sql = new MySqlSQL();

        public override AnyDB.ECaseSupport supportsCase { get { return AnyDB.ECaseSupport.None; } }

        public override IAnyConnection GetConnection(ODBCItem odbcItem, string username, string password)
        {
            return new MySqlConnection(new OdbcConnection(GetConnectionString(odbcItem, username, password)));
        }

        public override bool ParseFullColumn(string fullColumn, out string table, out string column)
        {
            Match m = columnRegex.Match(fullColumn);
            table = m.Success ? m.Groups["table"].Value : null;
            column = m.Success ? m.Groups["column"].Value : null;
            return m.Success;
        }

        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            if (!sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                return sql;
            }
            return string.Format("SELECT * FROM ({0}) AS limited LIMIT {1}", sql, maxRecordCount);
        }

        public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount)
        {
            string sql = base.FormQuery(sqlSelect, sqlBody, orderBy, distinct, null);
            return maxRecordCount.HasValue ? sql + string.Format(" LIMIT {0}", maxRecordCount.Value) : sql;
        }

        public override string GetSqlCastToDoubleEnd()
        {
            return " AS DOUBLE)";
        }

        public override string PrintComputedField(string strSqlFormula, EColumnType columnType, bool replaceNull, bool forceDataType)
        {
            return base.PrintComputedField(strSqlFormula, columnType, replaceNull, forceDataType)
                .Replace(" AS real)", " AS DOUBLE)").Replace(" AS varchar(8000))", " AS CHAR)");
        }

        /// <summary>
        /// || is a logical OR in MySQL, so the wildcards are joined with CONCAT.
        /// </summary>
        public override string GetTextComparisonFormatForVarIdent(ECriteriaType criteriaType)
        {
            switch (criteriaType)
            {
                case ECriteriaType.beginsWith: return "LIKE CONCAT({0}, '%')";
                case ECriteriaType.doesNotBeginWith: return "NOT LIKE CONCAT({0}, '%')";
                case ECriteriaType.endsWith: return "LIKE CONCAT('%', {0})";
                case ECriteriaType.doesNotEndWith: return "NOT LIKE CONCAT('%', {0})";
                case ECriteriaType.contains: return "LIKE CONCAT('%', {0}, '%')";
                case ECriteriaType.doesNotContain: return "NOT LIKE CONCAT('%', {0}, '%')";
                default: return base.GetTextComparisonFormatForVarIdent(criteriaType);
            }
        }

        /// <summary>
        /// ODBC DATA_TYPE codes: exact and approximate numerics, dates and times, character and
        /// long character types; anything else is other.
        /// </summary>
        public override void GetColumnType(DataRow drColSchema, out int datatype, out int? length)
        {
            length = null;
            int odbcType = int.Parse(drColSchema["DATA_TYPE"].ToString());
            if (Array.IndexOf(numTypes, odbcType) >= 0) datatype = (int)EColumnType.number;
            else if (Array.IndexOf(dateTypes, odbcType) >= 0) datatype = (int)EColumnType.date;
            else if (Array.IndexOf(textTypes, odbcType) >= 0)
            {
                datatype = (int)EColumnType.text;
                length = int.Parse(drColSchema["COLUMN_SIZE"].ToString());
            }
            else if (Array.IndexOf(longTextTypes, odbcType) >= 0) datatype = (int)EColumnType.longtext;
            else datatype = (int)EColumnType.other;
        }

        public override string DriverName { get { return "MySQL"; } }

        public override List<string> Keywords { get { return new List<string> { "mysql", "mariadb" }; } }

        public override IRegistryODBC ReadRegistryODBC(RegistryKey regKey, string odbcName)
        {
            MySqlRegistryODBC item = new MySqlRegistryODBC();
            return item.Read(regKey) ? item : null;
        }

        public override IAnySQL Sql { get { return sql; } }

        public override SqlShrinkerConfig sqlShrinkerConfig
        {
            get { return new SqlShrinkerConfig("`", "`", "``", "``", "'", "'", "''", 64); }
        }

        private static Regex columnRegex = new Regex("^`(?<table>.+)`\\.`(?<column>.+)`$", RegexOptions.Compiled);
        private static readonly int[] numTypes = new int[] { -7, -6, -5, 2, 3, 4, 5, 6, 7, 8 };
        private static readonly int[] dateTypes = new int[] { 9, 10, 11, 91, 92, 93 };
        private static readonly int[] textTypes = new int[] { 1, 12, -8, -9 };
        private static readonly int[] longTextTypes = new int[] { -1, -10 };
    }
}
