/*
 * Abstract base for report SQL builders that produce a data query and a count query, keeping the
 * distinct flag and dictionary name for subclasses. The two Create overloads choose the subclass
 * by argument type: an XmlDocument goes to ReportSqlStandard.Create and a CFormula to
 * ReportSqlUserQuery.
 */
using eXPorter2DataSources;
using System.Xml;

namespace eXPorter2Logic.sql
{
    public abstract class ReportSql
    {
        protected bool distinct;
        protected string dictName;

        public abstract string GetSqlQuery(SqlSubstConf sqlSubstConf, int? maxRecordCount, SqlShrinker sqlShrinker);
        public abstract string GetCountQuery(SqlShrinker sqlShrinker);

        protected ReportSql(bool distinct, string dictName)
        {
            this.distinct = distinct;
            this.dictName = dictName;
        }

        public static ReportSqlStandard Create(XmlDocument xmlDoc, bool dictinct, string dictName)
        {
            return ReportSqlStandard.Create(xmlDoc, dictinct, dictName);
        }

        public static ReportSqlUserQuery Create(CFormula formula, bool dictinct, string dictName)
        {
            return new ReportSqlUserQuery(formula, dictinct, dictName);
        }
    }
}
