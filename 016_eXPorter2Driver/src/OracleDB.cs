using System;
using System.Collections.Generic;
using eXPorter2DataSources;
using eXPorter2Common;

namespace eXPorter2Driver
{
    /// <summary>
    /// Oracle reached through an ODBC DSN: double-quoted identifiers and || as for Progress, rows
    /// limited with ROWNUM around the query, dates as DATE 'yyyy-MM-dd' literals.
    /// </summary>
    public class OracleDB : ProgressDB
    {
        public override AnyDB.ECaseSupport supportsCase { get { return AnyDB.ECaseSupport.Both; } }

        public override string DriverName { get { return "Oracle"; } }

        public override List<string> Keywords { get { return new List<string> { "oracle" }; } }

        public override string AddRowLimitToQuery(string sql, int maxRecordCount)
        {
            if (!sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
            {
                return sql;
            }
            return string.Format("SELECT * FROM ({0}) WHERE ROWNUM <= {1}", sql, maxRecordCount);
        }

        public override string FormQuery(string sqlSelect, string sqlBody, string orderBy, bool distinct, int? maxRecordCount)
        {
            string sql = base.FormQuery(sqlSelect, sqlBody, orderBy, distinct, null);
            return maxRecordCount.HasValue ? AddRowLimitToQuery(sql, maxRecordCount.Value) : sql;
        }

        public override string SqlDateTime(DateTime dateTime, bool enclose)
        {
            return enclose ? "DATE " + base.SqlDateTime(dateTime, true) : base.SqlDateTime(dateTime, false);
        }

        public override string DateCriteriaFormat(ECriteriaType criteriaType)
        {
            return base.DateCriteriaFormat(criteriaType).Replace("'{0}'", "DATE '{0}'");
        }

        /// <summary>
        /// Oracle's VARCHAR2 holds at most 4000 bytes.
        /// </summary>
        public override string PrintComputedField(string strSqlFormula, EColumnType columnType, bool replaceNull, bool forceDataType)
        {
            return base.PrintComputedField(strSqlFormula, columnType, replaceNull, forceDataType).Replace("AS varchar(8000)", "AS varchar2(4000)");
        }
    }
}
