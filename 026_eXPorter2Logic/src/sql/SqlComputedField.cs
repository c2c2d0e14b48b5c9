/*
 * Represents a computed, formula-based report column as a SQL column and produces its select,
 * group-by and order-by fragments. The formula is looked up by column name and printed through the
 * current database dialect. The dialect may inline complex-function definitions and applies null
 * replacement and forced data types. Make builds an instance from a report-column row. Every ToSql
 * variant builds on ToSqlForGroupBy, so each fragment re-reads the formula.
 */
using System.Xml;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Utils;

namespace eXPorter2Logic.sql
{
    public class SqlComputedField : SqlColumn
    {
        /// <summary>
        /// Every computed field is registered with the base under this report-item name rather than
        /// under a table's.
        /// </summary>
        public static readonly string computedFieldReportItemName = "*Computed";
        public bool replaceNull { get; private set; }
        public bool forceDataType { get; private set; }
        public SqlSubstConf sqlSubstConf { get; private set; }
        private EColumnType columnType;
        /// <summary>
        /// Looks the formula up by columnName on every call, printed with the given substitution
        /// settings.
        /// </summary>
        private XmlDocument sqlFormula(SqlSubstConf sqlSubstConf) { return CFormulaManager.GetFormula(columnName).sqlFormula(sqlSubstConf); }
        public SqlComputedField(string columnDesc, string columnName, string displayName, bool exclude, SortDirection? sortDirection,
                                int? sortNum, EColumnType columnType,
                                int? groupOrder, EColumnFunction? groupFunction, int outputSequence,
                                bool replaceNull, bool forceDataType, SqlSubstConf sqlSubstConf, int? idReportColumn, bool isSelected
                               )
            : base(computedFieldReportItemName, columnDesc, columnName, displayName, exclude, sortDirection, sortNum, columnType, groupOrder, groupFunction, outputSequence, null,
                   idReportColumn, isSelected)
        {
            this.replaceNull = replaceNull;
            this.forceDataType = forceDataType;
            this.columnType = columnType;
            this.sqlSubstConf = sqlSubstConf;
        }

        public static SqlComputedField Make(dsViewReport.ViewReportItemColumnRow drItemColumn, SqlSubstConf sqlSubstConf)
        {
            string columnDisplayName = drItemColumn.Description;
            bool exclude = drItemColumn.Exclude;
            // The row stores the direction as a bool: true means Descending, false means
            // Ascending, and null means no sort.
            SortDirection? sortDirection = drItemColumn.IsSortDirectionNull() ? (SortDirection?)null : (drItemColumn.SortDirection ? SortDirection.Descending : SortDirection.Ascending);
            int? sortNum = drItemColumn.IsSortNumNull() ? (int?)null : drItemColumn.SortNum;
            int? groupOrder = drItemColumn.IsGroupByOrderNull() ? (int?)null : drItemColumn.GroupByOrder;
            EColumnFunction? groupFunction = drItemColumn.IsGroupFunctionNull() ? (EColumnFunction?)null : (EColumnFunction)drItemColumn.GroupFunction;
            int? idReportColumn = drItemColumn.IsIDReportColumnNull() ? (int?)null : drItemColumn.IDReportColumn;
            bool isSelected = drItemColumn.IsSelected;
            return new SqlComputedField(drItemColumn.Description, drItemColumn.Name, columnDisplayName, exclude, sortDirection,
                                        sortNum, (EColumnType)drItemColumn.ColumnType, groupOrder, groupFunction,
                                        drItemColumn.OutputSequence,
                                        drItemColumn.ReplaceNull, drItemColumn.ForceDataType, sqlSubstConf, idReportColumn, isSelected);
        }

        public override string ToSql(TrimCaseSettings trimCaseSettings)
        {
            // With a group function other than None, the expression is wrapped as F(expr), where F
            // is that function's SQL. The result is followed by the HTML-encoded alias from
            // SqlColumnDescWithAs; a null or None function gives just the bare expression and
            // alias.
            if (groupFunction.HasValue && groupFunction.Value != EColumnFunction.None) {
                return string.Format("{0}({1}) {2}", CEnumToString.ColumnFunctionToSql(groupFunction.Value), ToSqlForGroupBy(), Utils.HtmlEncode(Current.anyDB.Sql.SqlColumnDescWithAs(columnDesc)));
            }
            return string.Format("{0} {1}", ToSqlForGroupBy(), Utils.HtmlEncode(Current.anyDB.Sql.SqlColumnDescWithAs(columnDesc)));
        }
        public override string ToSqlForGroupBy()
        {
            return PrintSql(replaceNull, forceDataType, columnType, this.sqlFormula(sqlSubstConf), sqlSubstConf);
        }
        public override string ToSqlForOrderBy_Included()
        {
            if (groupFunction.HasValue && groupFunction.Value != EColumnFunction.None)
            {
                // sortDirection must have a value here. Ascending adds nothing and Descending
                // appends "DESC".
                return string.Format("{0}({1}) {2}", CEnumToString.ColumnFunctionToSql(groupFunction.Value), ToSqlForGroupBy(), sortDirection.Value == SortDirection.Ascending ? string.Empty : "DESC");
            }
            return string.Format("{0} {1}", ToSqlForGroupBy(), sortDirection.Value == SortDirection.Ascending ? string.Empty : "DESC");
        }
        /// <summary>
        /// The excluded-column variant never wraps the expression in the group aggregate, even when
        /// a group function is set; sortDirection must still have a value.
        /// </summary>
        public override string ToSqlForOrderBy_Excluded()
        {
            return string.Format("{0} {1}", ToSqlForGroupBy(), sortDirection.Value==SortDirection.Ascending?string.Empty:"DESC");
        }

        public static string PrintSql(bool replaceNull, bool forceDataType, EColumnType columnType, XmlDocument sqlFormula, SqlSubstConf sqlSubstConf)
        {
            // Only the inner XML of the formula document's first child is used as the expression
            // text.
            var formula = sqlFormula.FirstChild.InnerXml;

            #region Replace Complex Functions With Definitions
            // Complex functions are replaced by their definitions only when the substitution
            // settings ask for it and the database reports having such functions. Utils.HtmlEncode
            // is passed in as the encoder.
            if (sqlSubstConf.useCFComplexFunctionDefinitions && Current.anyDB.HasCFComplexFunctions())
            {
                AnyDB.XmlEncodeDel encode = Utils.HtmlEncode;
                formula = Current.anyDB.ReplaceCFComplexFunctionsWithDefinitions(formula, encode);
            }
            #endregion

            // The dialect wraps the expression according to the column type and the replace-null
            // and force-type flags.
            return Current.anyDB.PrintComputedField(formula, columnType, replaceNull, forceDataType);
        }
    }
}
