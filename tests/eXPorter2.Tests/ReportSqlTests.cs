using System.Collections.Generic;
using System.Xml;
using eXPorter2Common;
using eXPorter2Driver;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using Xunit;

namespace eXPorter2.Tests
{
    /// <summary>
    /// The SQL that 026 sql/ builds for a report: select columns, criteria and the report XML,
    /// written for SQL Server (the session's AnyDB), and parsing of variable values.
    /// </summary>
    public class ReportSqlTests
    {
        public ReportSqlTests()
        {
            Current.anyDB = new SqlServerDB();
        }

        static SqlColumn Column(EColumnFunction? groupFunction, int? idDictColumn)
        {
            return new SqlColumn("Orders", "Total", "TotalAmount", "Total", false, null, null, EColumnType.floatNumber,
                null, groupFunction, 0, idDictColumn, null, true);
        }

        static FieldBeingColumn Field()
        {
            return new FieldBeingColumn("Orders", "Total");
        }

        [Fact]
        public void Column_IsSelectedByItsFullNameUnderItsDescription()
        {
            Assert.Equal("[Orders].[TotalAmount] AS [Total]", Column(null, null).ToSql(new TrimCaseSettings(false, false, false, false)));
        }

        [Fact]
        public void AggregatedColumn_KeepsDictColumnMarkersInsideTheFunction()
        {
            string sql = Column(EColumnFunction.sum, 7).ToSql(new TrimCaseSettings(false, false, false, false));
            Assert.Equal("SUM(<DictColumnStart id=\"7\" />[Orders].[TotalAmount]<DictColumnEnd id=\"7\" />) AS [Total]", sql);
        }

        [Fact]
        public void NumberCriteria_ComparesTheColumnWithTheValue()
        {
            var criteria = new ReportCriteriaSingleValue<FieldBeingColumn>(Field(), EContinuation.and, 0, 0, ECriteriaType.isGreaterThan, new SqlNumber(5));
            Assert.Equal("[Orders].[Total] &gt; 5", criteria.ToSql(SqlSubstConf.CreateForExecution(), null, false));
        }

        [Fact]
        public void RangeCriteria_IncludesBothBounds()
        {
            var criteria = new ReportCriteriaRange<FieldBeingColumn>(Field(), EContinuation.and, 0, 0, ECriteriaType.range, new SqlNumber(10), new SqlNumber(20));
            Assert.Equal("[Orders].[Total] &gt;= 10 AND [Orders].[Total] &lt;= 20", criteria.ToSql(SqlSubstConf.CreateForExecution(), null, false));
        }

        [Fact]
        public void DictionaryRangeCriteria_IncludesBothBounds()
        {
            var criteria = new DictCriteriaRange("Orders", "Total", EContinuation.and, ECriteriaType.range, new SqlNumber(10), new SqlNumber(20), 7);
            Assert.Equal("<DictColumnStart id=\"7\" />[Orders].[Total]<DictColumnEnd id=\"7\" /> &gt;= 10 AND <DictColumnStart id=\"7\" />[Orders].[Total]<DictColumnEnd id=\"7\" /> &lt;= 20",
                criteria.ToSql(null));
        }

        [Fact]
        public void NumberCriteria_WritesADecimalPointWhateverTheCulture()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                var single = new ReportCriteriaSingleValue<FieldBeingColumn>(Field(), EContinuation.and, 0, 0, ECriteriaType.isGreaterThan, new SqlNumber(5.5));
                var range = new ReportCriteriaRange<FieldBeingColumn>(Field(), EContinuation.and, 0, 0, ECriteriaType.range, new SqlNumber(1.5), new SqlNumber(2.5));
                Assert.Equal("[Orders].[Total] &gt; 5.5", single.ToSql(SqlSubstConf.CreateForExecution(), null, false));
                Assert.Equal("[Orders].[Total] &gt;= 1.5 AND [Orders].[Total] &lt;= 2.5", range.ToSql(SqlSubstConf.CreateForExecution(), null, false));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ListCriteria_NotInListBecomesNotIn()
        {
            var list = new SqlList<SqlNumber>(new List<SqlNumber> { new SqlNumber(1), new SqlNumber(2) });
            var criteria = new ReportCriteriaList<FieldBeingColumn>(Field(), EContinuation.and, 0, 0, ECriteriaType.notInList, list);
            Assert.Equal("[Orders].[Total] NOT IN (1, 2)", criteria.ToSql(SqlSubstConf.CreateForExecution(), null, false));
        }

        [Fact]
        public void TextCriteria_TrimsUpperCasesEscapesAndHtmlEncodesTheValue()
        {
            string sql = SqlText.ToSql(ECriteriaType.contains, " o'neil ", new CTrimCase(true, true));
            Assert.Equal("LIKE '%O&#39;&#39;NEIL%'", sql);
        }

        [Fact]
        public void ReportXml_HasWhereOnlyWithCriteriaAndDistinctOnlyWhenAsked()
        {
            XmlDocument plain = new ReportXml("a", "b", null, null, null, null, false).xmlDoc;
            Assert.Null(plain.SelectSingleNode("/sql/where"));
            Assert.Null(plain.DocumentElement.Attributes["distinct"]);

            XmlDocument filtered = new ReportXml("a", "b", "x &gt; 1", null, null, "a", true).xmlDoc;
            Assert.Equal("x &gt; 1", filtered.SelectSingleNode("/sql/where/criteriasXml").InnerXml);
            Assert.Equal("1", filtered.DocumentElement.Attributes["distinct"].Value);
            Assert.NotNull(filtered.SelectSingleNode("/sql/orderBy"));
        }

        // An EP criterion over an EP with its own query (ReportCriteriaEP): only the query's final ORDER BY goes.
        [Fact]
        public void UserQueryAsSubQuery_LosesOnlyItsFinalOrderBy()
        {
            var xml = new XmlDocument();
            xml.LoadXml("<userQuery>SELECT name, ROW_NUMBER() OVER (ORDER BY amount) AS n FROM orders ORDER BY name</userQuery>");
            ReportSqlStandard sql = ReportSqlStandard.Create(xml, false, "Sales");
            sql.ClearOrderBy();
            Assert.Equal("SELECT name, ROW_NUMBER() OVER (ORDER BY amount) AS n FROM orders ", sql.GetSqlQuery(SqlSubstConf.CreateForExecution(), null, null));
        }

        // SQL Server's nvarchar without a length holds 30 characters.
        [Fact]
        public void ComputedTextField_ForcedToTextCastsToATextLongerThanThirty()
        {
            var formula = new XmlDocument();
            formula.LoadXml("<f>[Orders].[Name] + [Orders].[City]</f>");
            Assert.Equal("(CAST([Orders].[Name] + [Orders].[City] AS nvarchar(1000)))",
                SqlComputedField.PrintSql(false, true, EColumnType.text, formula, SqlSubstConf.CreateForExecution()));
        }

        [Fact]
        public void VariableValue_NumberThatDoesNotParseGivesNull()
        {
            Assert.Null(SqlDataType.CreateFromString("abc", EColumnType.floatNumber));
            Assert.Equal(12d, ((SqlNumber)SqlDataType.CreateFromString("12", EColumnType.floatNumber)).value);
        }

        [Fact]
        public void VariableValue_OneBadItemRejectsTheWholeList()
        {
            Assert.Null(SqlDataType.CreateListFromString(new List<string> { "1", "x" }, EColumnType.floatNumber));
            Assert.Equal(2, ((SqlList<SqlNumber>)SqlDataType.CreateListFromString(new List<string> { "1", "2" }, EColumnType.floatNumber)).list.Count);
        }

        [Fact]
        public void VariableValue_OtherColumnTypesAreTakenAsText()
        {
            Assert.Equal("abc", ((SqlText)SqlDataType.CreateFromString("abc", EColumnType.text)).value);
        }
    }
}
