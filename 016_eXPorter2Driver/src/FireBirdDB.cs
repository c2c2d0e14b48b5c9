using System;
using System.Collections.Generic;
using eXPorter2DataSources;
using System.Text;
using System.Text.RegularExpressions;

namespace eXPorter2Driver
{
    /// <summary>
    /// Firebird reached through an ODBC DSN: the Progress ODBC driver's SQL with double-quoted
    /// identifiers and ||, but rows are limited with SELECT FIRST n.
    /// </summary>
    public class FireBirdDB : ProgressDB
    {
        public override AnyDB.ECaseSupport supportsCase { get { return AnyDB.ECaseSupport.Both; } }

        public override string DriverName { get { return "FireBird"; } }

        public override List<string> Keywords { get { return new List<string> { "firebird", "interbase" }; } }

        /// <summary>
        /// Only a query starting with SELECT is changed; an existing FIRST k keeps the smaller limit.
        /// </summary>
        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            Match m = selectRegex.Match(sql);
            if (!m.Success)
            {
                return sql;
            }
            int limit = m.Groups["first"].Success ? Math.Min(int.Parse(m.Groups["first"].Value), maxRecordCount) : maxRecordCount;
            return string.Format("SELECT FIRST {0} ", limit) + sql.Substring(m.Length);
        }

        /// <summary>
        /// FIRST n comes before DISTINCT.
        /// </summary>
        public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount)
        {
            var sqlBuilder = new StringBuilder("SELECT ");
            if (maxRecordCount.HasValue) sqlBuilder.Append(string.Format("FIRST {0} ", maxRecordCount.Value));
            if (distinct) sqlBuilder.Append("DISTINCT ");
            sqlBuilder.Append(sqlSelect);
            sqlBuilder.Append(sqlBody);
            sqlBuilder.Append(orderBy);
            return sqlBuilder.ToString();
        }

        private static Regex selectRegex =
            new Regex(@"^\s*select\s+(first\s+(?<first>\d+)\s+)?", RegexOptions.Compiled | RegexOptions.IgnoreCase);
    }
}
