/*
 * Builds SQL from a user-written query held in a CFormula. Both queries take the formula's SQL
 * text, strip the root markers, and pass the result through SqlShrinker when one is given and
 * AppConfiguration.ShrinkSql is on. The data query may also get a row limit; the count query
 * instead drops the last outer ORDER BY and wraps the text in derived tables.
 */
using eXPorter2Configuration;
using eXPorter2DataSources;
using System;
using System.Text;

namespace eXPorter2Logic.sql
{
    public class ReportSqlUserQuery : ReportSql
    {
        protected CFormula formula;

        public ReportSqlUserQuery(CFormula formula, bool dictinct, string dictName) : base(dictinct, dictName)
        {
            this.formula = formula;
        }

        public override string GetCountQuery(SqlShrinker sqlShrinker)
        {
            // Example with distinct and "SELECT a FROM t ORDER BY a": "SELECT COUNT(*) FROM (
            // SELECT DISTINCT tblDerivedForDistinct.* FROM ( SELECT a FROM t )
            // tblDerivedForDistinct) tblDerivedForCount".
            StringBuilder sb = new StringBuilder("SELECT COUNT(*) FROM ( ");
            if (distinct)
            {
                sb.Append("SELECT DISTINCT tblDerivedForDistinct.* FROM ( ");
            }

            // The count query always uses the execution substitution settings, not any passed by
            // the caller.
            SqlSubstConf sqlSubstConf = SqlSubstConf.CreateForExecution();
            string query = ExtractText(formula.sqlFormula(sqlSubstConf).FirstChild.InnerText);
            // Ordering cannot change a count, and the text must sit inside a derived table.
            query = RemoveOrderBy(query);
            sb.Append(query);

            if (distinct)
            {
                sb.Append(") tblDerivedForDistinct");
            }

            sb.Append(") tblDerivedForCount");

            string queryToExecute = sb.ToString();
            if (sqlShrinker != null && AppConfiguration.ShrinkSql)
            {
                return sqlShrinker.Shrink(queryToExecute);
            }
            else
            {
                return queryToExecute;
            }
        }

        /// <summary>
        /// Cuts at the last "order by" in any case that lies outside parentheses, quotes,
        /// comments and longer names.
        /// </summary>
        public static string RemoveOrderBy(string sql)
        {
            // Only the last match is kept, so the trailing outer ORDER BY is cut; e.g. "SELECT *
            // FROM (SELECT a FROM t ORDER BY a) x ORDER BY b" becomes "SELECT * FROM (SELECT a
            // FROM t ORDER BY a) x ".
            int orderByIdx = -1;
            int depth = 0;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                // A string literal, a quoted name or a comment is skipped to its end.
                string close = c == '\'' || c == '"' || c == '`' ? c.ToString() : c == '[' ? "]"
                    : string.CompareOrdinal(sql, i, "--", 0, 2) == 0 ? "\n" : string.CompareOrdinal(sql, i, "/*", 0, 2) == 0 ? "*/" : null;
                if (close != null)
                {
                    int closeIdx = sql.IndexOf(close, i + (c == '-' || c == '/' ? 2 : 1), StringComparison.Ordinal);
                    // i lands on the closer's last char and the loop's increment steps past it.
                    i = closeIdx < 0 ? sql.Length : closeIdx + close.Length - 1;
                }
                else if (c == '(')
                {
                    depth++;
                }
                else if (c == ')')
                {
                    depth--;
                }
                else if (depth == 0
                    && string.Compare(sql, i, "order by", 0, 8, StringComparison.InvariantCultureIgnoreCase) == 0
                    && (i == 0 || !(char.IsLetterOrDigit(sql[i - 1]) || sql[i - 1] == '_')))
                {
                    // A match needs exactly one space between the words, and the char before must
                    // not be a letter, digit or underscore, so "xorder by" is skipped.
                    orderByIdx = i;
                }
            }
            if (orderByIdx >= 0)
            {
                sql = sql.Substring(0, orderByIdx);
            }
            return sql;
        }

        public override string GetSqlQuery(SqlSubstConf sqlSubstConf, int? maxRecordCount, SqlShrinker sqlShrinker)
        {
            // Unlike the count query, any ORDER BY is kept here.
            string query = formula.sqlFormula(sqlSubstConf).FirstChild.InnerText;

            query = AlterSqlQuery(query, maxRecordCount);

            if (sqlShrinker != null && AppConfiguration.ShrinkSql)
            {
                return sqlShrinker.Shrink(query);
            }
            else
            {
                return query;
            }
        }

        public static string AlterSqlQuery(string sql, int? maxRecordCount)
        {
            sql = ExtractText(sql);
            if (maxRecordCount != null)
            {
                // Current.anyDB adds the limit to the text; a null maxRecordCount leaves the query
                // without one.
                sql = Current.anyDB.AddRowLimitToQuery(sql, maxRecordCount.Value);
            }
            return sql;
        }

        private static string ExtractText(string xml)
        {
            // Removes these exact, case-sensitive markers wherever they appear in the text.
            return xml.Replace("<root>", "").Replace("</root>", "").Replace("<root />", "");
        }
    }
}
