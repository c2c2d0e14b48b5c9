/*
 * Turns report metadata rows into the text of a SQL statement that is mixed with markup tags.
 * SqlColumn renders the select, group by and order by pieces for one column. SqlFrom.MakeSqlFrom
 * takes a list of SqlRelation objects, starts from the first one and keeps attaching relations
 * that share an alias with it, which builds a left-nested tree of SqlFromJoin nodes whose leaves
 * are SqlFromTable or SqlFromView. SqlServer renders that tree into nested parenthesised joins,
 * with ON clauses built by SqlJoinOn and SqlJoinOnItem. SqlSubstConf decides whether view queries
 * are inlined or replaced by placeholders. Column references carry DictColumnStart/DictColumnEnd
 * markers, and the SQL text is HTML-encoded so that it can sit beside those tags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.dsViewReportTableAdapters;
using eXPorter2DataSources;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2Logic.sql
{
    /// <summary>
    /// Holds the settings of one report column and renders them as SQL fragments; all its output
    /// HTML-encodes the SQL text but leaves the DictColumn marker tags unencoded.
    /// </summary>
    public class SqlColumn
    {
        private string _reportItemDesc, _columnName, _columnDesc;

        public string columnDesc { get { return _columnDesc; } set { _columnDesc = value; } }
        public string columnName { get { return _columnName; } set { _columnName = value; } }
        public string reportItemDesc { get { return _reportItemDesc; } set { _reportItemDesc = value; } }

        private string _displayName;
        public string displayName { get { return _displayName; } set { _displayName = value; } }

        private bool _exclude;
        public bool exclude { get { return _exclude; } set { _exclude = value; } }

        /// <summary>
        /// A null value means the column is not sorted; both ToSqlForOrderBy methods read .Value,
        /// so they must only be called when this is set.
        /// </summary>
        private SortDirection? _sortDirection;
        public SortDirection? sortDirection { get { return _sortDirection; } set { _sortDirection = value; } }

        private int? _sortNum;
        public int? sortNum { get { return _sortNum; } set { _sortNum = value; } }

        private EColumnType _columnType;
        public EColumnType columnType { get { return _columnType; } set { _columnType = value; } }

        private int? _groupOrder = null;
        public int? groupOrder { get { return _groupOrder; } set { _groupOrder = value; } }

        private EColumnFunction? _groupFunction;
        public EColumnFunction? groupFunction { get { return _groupFunction; } set { _groupFunction = value; } }

        private int _outputSequence;
        public int outputSequence { get { return _outputSequence; } set { _outputSequence = value; } }

        /// <summary>
        /// When set, every fragment wraps the column reference in DictColumnStart/DictColumnEnd
        /// tags that carry this id; ToSqlForOrderBy_Excluded reads .Value unconditionally and needs
        /// it to be present.
        /// </summary>
        public int? idDictColumn { get; private set; }
        public int? idReportColumn { get; private set; }

        public bool isSelected { get; private set; }

        /// <summary>
        /// Assigns every field, including the three that have private setters and so can only be
        /// set here.
        /// </summary>
        public SqlColumn(string reportItemDesc, string columnDesc, string columnName, string displayName, bool exclude,
            SortDirection? sortDirection, int? sortNum, EColumnType columnType, int? groupOrder, EColumnFunction? groupFunction,
            int outputSequence, int? idDictColumn, int? idReportColumn, bool isSelected)
        {
            this.reportItemDesc = reportItemDesc;
            this.columnDesc = columnDesc;
            this.columnName = columnName;
            this.displayName = displayName;
            this.exclude = exclude;
            this.sortDirection = sortDirection;
            this.sortNum = sortNum;
            this.columnType = columnType;
            this.groupOrder = groupOrder;
            this.groupFunction = groupFunction;
            this.outputSequence = outputSequence;
            this.idDictColumn = idDictColumn;
            this.idReportColumn = idReportColumn;
            this.isSelected = isSelected;
        }

        /// <summary>
        /// Builds a column from a dataset row; the caller supplies columnName and idDictColumn
        /// because they are not taken from the row. Both displayName and columnDesc come from
        /// Description, and reportItemDesc comes from TableDescription.
        /// </summary>
        public static SqlColumn Make(dsViewReport.ViewReportItemColumnRow drItemColumn, string columnName, int? idDictColumn)
        {
            //da ViewReportItemColumn a SqlColumn

            string displayName = drItemColumn.Description;
            bool exclude = drItemColumn.Exclude;
            // A stored true becomes Descending, false becomes Ascending, and DB null stays null,
            // which means unsorted.
            SortDirection? sortDirection = drItemColumn.IsSortDirectionNull() ? null : (SortDirection?)(drItemColumn.SortDirection ? SortDirection.Descending : SortDirection.Ascending);
            int? sortNum = drItemColumn.IsSortNumNull() ? null : (int?)drItemColumn.SortNum;
            int? groupOrder = drItemColumn.IsGroupByOrderNull() ? null : (int?)drItemColumn.GroupByOrder;
            // The stored integer is cast straight to the enum with no range check.
            EColumnFunction? groupFunction = drItemColumn.IsGroupFunctionNull() ? null : (EColumnFunction?)drItemColumn.GroupFunction;
            int? idReportColumn = drItemColumn.IsIDReportColumnNull() ? null : (int?)drItemColumn.IDReportColumn;
            bool isSelected = drItemColumn.IsSelected;

            return new SqlColumn(
                drItemColumn.TableDescription,
                drItemColumn.Description,
                columnName,
                displayName,
                exclude,
                sortDirection,
                sortNum,
                (EColumnType)drItemColumn.ColumnType,
                groupOrder,
                groupFunction,
                drItemColumn.OutputSequence,
                idDictColumn,
                idReportColumn,
                isSelected);
        }

        /// <summary>
        /// Starts from the column qualified with its item alias, optionally wraps it in a computed
        /// expression and then a trim, and then emits either "func(col) alias" or "col alias". The
        /// trim is applied after the null-replacement conversion, so it wraps the converted
        /// expression.
        /// </summary>
        public virtual string ToSql(TrimCaseSettings trimCaseSettings)
        {
            // select di una colonna
            string s = Current.anyDB.Sql.SqlFullColumn(reportItemDesc, columnName);

            if (trimCaseSettings.replaceNullColumns)
            {
                // converte in stringa
                // tronca a sinistra le colonne numeriche
                // converte in caratteri minuscoli o maiuscoli le colonne stringa
                s = Current.anyDB.PrintComputedField(s, this._columnType, true, false);
            }
            // Trimming is applied only to text columns, even when trimColumns is on.
            if (trimCaseSettings.trimColumns && this._columnType == EColumnType.text)
            {
                s = Current.anyDB.PutInForceTrimCase(s, new CTrimCase(false, true));
            }

            // EColumnFunction.None is treated like null and gives the plain aliased form.
            if (groupFunction != null && groupFunction != EColumnFunction.None)
            {
                //mette la funzione !=NULL

                // select di una colonna con funzioni di aggregazione
                string prefix = idDictColumn.HasValue ? string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn.Value) : string.Empty,
                    innerFunction = Utils.HtmlEncode(s), postfix = idDictColumn.HasValue ? string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn.Value) : string.Empty;
                // For example, with idDictColumn 7 this yields the encoded function name, then
                // "(<DictColumnStart id="7" />", the encoded column, "<DictColumnEnd id="7" />)",
                // a space and the encoded alias; the markers sit inside the parentheses and around
                // the column only.
                return string.Format("{0}({1}{2}{3}) {4}", Utils.HtmlEncode(CEnumToString.ColumnFunctionToSql(groupFunction.Value)), prefix, innerFunction, postfix, Utils.HtmlEncode(Current.anyDB.Sql.SqlColumnDescWithAs(columnDesc)));
            }
            else
            {
                // select di una colonna con alias
                string prefix = idDictColumn.HasValue ? string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn.Value) : string.Empty,
                    innerFunction = Utils.HtmlEncode(s), postfix = idDictColumn.HasValue ? string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn.Value) : string.Empty;
                // Same layout without the function, so the markers enclose the whole column
                // expression and the alias follows after one space.
                return string.Format("{0}{1}{2} {3}", prefix, innerFunction, postfix, Utils.HtmlEncode(Current.anyDB.Sql.SqlColumnDescWithAs(columnDesc)));
            }
        }

        /// <summary>
        /// Uses the bare qualified column without ToSql's null-replacement or trim wrapping and
        /// without any alias.
        /// </summary>
        public virtual string ToSqlForGroupBy()
        {
            // group by di una colonna
            string prefix = idDictColumn.HasValue ? string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn.Value) : string.Empty,
                innerFunction = Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(reportItemDesc, columnName)),
                postfix = idDictColumn.HasValue ? string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn.Value) : string.Empty;
            return prefix + innerFunction + postfix;
        }

        /// <summary>
        /// The column is in the select list, so it is ordered by its alias; ascending emits an
        /// empty string, which gives "alias " with a trailing space rather than "alias DESC". This
        /// throws if sortDirection is null.
        /// </summary>
        public virtual string ToSqlForOrderBy_Included()
        {
            // order by normale
            return string.Format("{0} {1}", Utils.HtmlEncode(Current.anyDB.Sql.SqlColumnDesc(columnDesc)), Utils.HtmlEncode(sortDirection.Value == SortDirection.Ascending ? string.Empty : "DESC"));
        }

        /// <summary>
        /// The column is not selected, so its alias does not exist and the qualified column is
        /// referenced instead. Both idDictColumn and sortDirection must have values, or .Value
        /// throws InvalidOperationException.
        /// </summary>
        public virtual string ToSqlForOrderBy_Excluded()
        {
            // order by di una colonna esclusa
            string prefix = string.Format("<DictColumnStart id=\"{0}\" />", idDictColumn.Value),
                innerFunction = Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(reportItemDesc, columnName)),
                postfix = string.Format("<DictColumnEnd id=\"{0}\" />", idDictColumn.Value);
            return string.Format("{0}{1}{2} {3}", prefix, innerFunction, postfix, Utils.HtmlEncode(sortDirection.Value == SortDirection.Ascending ? string.Empty : "DESC"));
        }
    }

    //-------------------------------------------------------------------------------------------
    public class SqlSubstConf
    {
        /// <summary>
        /// Immutable once built; the only way to get an instance is through the three factory
        /// methods below.
        /// </summary>
        private EVariableOutMode _variableOutMode;
        private bool _useCFComplexFunctionDefinitions, _useDictCriterias;

        private SqlSubstConf(EVariableOutMode variableOutMode, bool useCFComplexFunctionDefinitions, bool useDictCriterias)
        {
            _variableOutMode = variableOutMode;
            _useCFComplexFunctionDefinitions = useCFComplexFunctionDefinitions;
            _useDictCriterias = useDictCriterias;
        }

        /// <summary>
        /// For running the query: variables are rendered as values, and complex function
        /// definitions and dictionary criteria are both enabled.
        /// </summary>
        public static SqlSubstConf CreateForExecution()
        {
            return new SqlSubstConf(EVariableOutMode.value, true, true);
        }

        /// <summary>
        /// For saving: xml mode with both flags off; in this mode SqlFromView emits a placeholder
        /// tag instead of inlining the view query.
        /// </summary>
        public static SqlSubstConf CreateForSaving()
        {
            return new SqlSubstConf(EVariableOutMode.xml, false, false);
        }

        /// <summary>
        /// For editing the SQL: ident mode with complex function definitions on and dictionary
        /// criteria off.
        /// </summary>
        public static SqlSubstConf CreateForModifySql()
        {
            return new SqlSubstConf(EVariableOutMode.ident, true, false);
        }

        public EVariableOutMode variableOutMode { get { return _variableOutMode; } }
        public bool useCFComplexFunctionDefinitions { get { return _useCFComplexFunctionDefinitions; } }
        public bool useDictCriterias { get { return _useDictCriterias; } }
    }

    //-------------------------------------------------------------------------------------------

    internal abstract class SqlFrom
    {
        /// <summary>
        /// Renders this node as FROM text; trimCase and forUseInUserQuery matter only to view
        /// leaves, and join nodes pass them down.
        /// </summary>
        public abstract string SqlServer(SqlSubstConf sqlSubstConf, CTrimCase trimCase, bool forUseInUserQuery);

        /// <summary>
        /// Consumes the caller's list: it removes the first relation, and MakeJoinRecursive removes
        /// every relation it attaches. A join is returned only when every relation got connected;
        /// an empty list, or any relation sharing no alias with the chain, gives null.
        /// </summary>
        public static SqlFrom MakeSqlFrom(string dictName, List<SqlRelation> relations, dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            if (relations.Count > 0)
            {
                SqlRelation relation = relations[0];
                relations.RemoveAt(0);

                SqlFromJoin sqlJoin = new SqlFromJoin(dictName, relation, dtReportItems);

                // Records the aliases already in the FROM tree, so that a later relation linking
                // two present aliases adds ON conditions instead of a second join of the same
                // alias.
                List<string> addedDesc = new List<string>();
                addedDesc.Add(relation.PrimaryDesc);
                addedDesc.Add(relation.SecondaryDesc);
                sqlJoin = SqlFromJoin.MakeJoinRecursive(dictName, sqlJoin, relation, relations, addedDesc, dtReportItems);

                if (relations.Count == 0)
                    return sqlJoin;
            }
            return null;
        }

        /// <summary>
        /// Picks the leaf by the relation's concrete type: TT has tables on both sides, VT a view
        /// on the primary side, TV a view on the secondary side, and VV views on both. Any other
        /// subclass gives null.
        /// </summary>
        public static SqlFrom CreateItem(string dictName, SqlRelation relation, bool primary, dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            SqlRelationTT relationTT = relation as SqlRelationTT;
            if (relationTT != null)
                if (primary)
                    return new SqlFromTable(relationTT.primaryTableSchema, relationTT.primaryTableName, relation.PrimaryDesc);
                else
                    return new SqlFromTable(relationTT.secondaryTableSchema, relationTT.secondaryTableName, relation.SecondaryDesc);

            SqlRelationVT relationVT = relation as SqlRelationVT;
            if (relationVT != null)
                if (primary)
                {
                    // Finds the report item whose Description equals the view's desc and uses its
                    // IDItem as the view's report id. Quotes are escaped because the value sits
                    // inside a single-quoted DataTable.Select filter, and [0] throws if no row
                    // matches.
                    int idReportViewVT = ((dsViewReport.ViewReportItemRow)dtReportItems.Select(string.Format("{0}='{1}'",
                        dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(relationVT.primaryViewDesc)))[0]).IDItem;
                    return new SqlFromView(dictName, relationVT.primaryViewName, relation.PrimaryDesc, idReportViewVT);
                }
                else
                    return new SqlFromTable(relationVT.secondaryTableSchema, relationVT.secondaryTableName, relation.SecondaryDesc);

            SqlRelationTV relationTV = relation as SqlRelationTV;
            if (relationTV != null)
                if (primary)
                    return new SqlFromTable(relationTV.primaryTableSchema, relationTV.primaryTableName, relation.PrimaryDesc);
                else
                {
                    int idReportViewTV = ((dsViewReport.ViewReportItemRow)dtReportItems.Select(string.Format("{0}='{1}'",
                        dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(relationTV.secondaryViewDesc)))[0]).IDItem;
                    return new SqlFromView(dictName, relationTV.secondaryViewName, relation.SecondaryDesc, idReportViewTV);
                }

            SqlRelationVV relationVV = relation as SqlRelationVV;
            if (relationVV != null)
                if (primary)
                {
                    int idReportViewVV_1 = ((dsViewReport.ViewReportItemRow)dtReportItems.Select(string.Format("{0}='{1}'",
                        dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(relationVV.primaryViewDesc)))[0]).IDItem;
                    return new SqlFromView(dictName, relationVV.primaryViewName, relation.PrimaryDesc, idReportViewVV_1);
                }
                else
                {
                    int idReportViewVV_2 = ((dsViewReport.ViewReportItemRow)dtReportItems.Select(string.Format("{0}='{1}'",
                        dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(relationVV.secondaryViewDesc)))[0]).IDItem;
                    return new SqlFromView(dictName, relationVV.secondaryViewName, relation.SecondaryDesc, idReportViewVV_2);
                }
            return null;
        }
    }

    //-------------------------------------------------------------------------------------------

    internal class SqlFromJoin : SqlFrom
    {
        /// <summary>
        /// primary may itself be a SqlFromJoin, which is how the left-deep nesting arises.
        /// </summary>
        private SqlFrom primary, secondary;
        private ERelationType relationType;
        private SqlJoinOn sqlJoinON;

        /// <summary>
        /// Extends an existing join: the existing tree becomes the left side and the newly reached
        /// side of the relation becomes the right side. When usePrimary is true, the relation's
        /// primary side is the new one, so the sides are swapped and the join type is passed
        /// through CRelation.RevertRelationType.
        /// </summary>
        public SqlFromJoin(string dictName, SqlFromJoin sqlJoin, SqlRelation relation, bool usePrimary, dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            this.primary = sqlJoin;
            if (usePrimary)
            {
                this.secondary = SqlFrom.CreateItem(dictName, relation, true, dtReportItems);
                this.relationType = eXPorter2Utils.CRelation.RevertRelationType(relation.relationType);
            }
            else
            {
                this.secondary = SqlFrom.CreateItem(dictName, relation, false, dtReportItems);
                this.relationType = relation.relationType;
            }
            this.sqlJoinON = new SqlJoinOn(relation);
        }

        /// <summary>
        /// Builds the first join directly from both sides of one relation, keeping their original
        /// order and join type.
        /// </summary>
        public SqlFromJoin(string dictName, SqlRelation relation, dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            this.primary = SqlFrom.CreateItem(dictName, relation, true, dtReportItems);
            this.secondary = SqlFrom.CreateItem(dictName, relation, false, dtReportItems);
            this.relationType = relation.relationType;
            this.sqlJoinON = new SqlJoinOn(relation);
        }

        /// <summary>
        /// Attaches, depth first, every remaining relation reachable from relation through a shared
        /// alias. For example, starting from A-B with [B-C, A-D] remaining: B-C matches on B and
        /// adds C, then the recursion from B-C finds nothing; the outer scan restarts, A-D matches
        /// on A and adds D, giving (((A B) C) D).
        /// </summary>
        public static SqlFromJoin MakeJoinRecursive(string dictName, SqlFromJoin sqlJoin, SqlRelation relation, List<SqlRelation> relations,
            List<string> addedDesc, dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            bool stop;

            do
            {
                stop = true;
                foreach (SqlRelation rel in relations)
                {
                    bool? using_second = null;
                    // If both checks match, the second assignment wins and using_second ends as
                    // true.
                    if (rel.PrimaryDesc == relation.PrimaryDesc || rel.PrimaryDesc == relation.SecondaryDesc)
                        using_second = false;
                    if (rel.SecondaryDesc == relation.PrimaryDesc || rel.SecondaryDesc == relation.SecondaryDesc)
                        using_second = true;

                    if (using_second != null)
                    {
                        // The side of rel that was not matched is the alias this relation could
                        // add.
                        string new_desc = (using_second.Value ? rel.PrimaryDesc : rel.SecondaryDesc);
                        if (addedDesc.IndexOf(new_desc) < 0)
                        {
                            addedDesc.Add(new_desc);
                            sqlJoin = new SqlFromJoin(dictName, sqlJoin, rel, using_second.Value, dtReportItems);
                        }
                        else
                            sqlJoin.sqlJoinON.AddItems(rel);
                        // Removing from the list while inside foreach is tolerated only because
                        // the break follows at once; continuing the enumeration after the removal
                        // would throw.
                        relations.Remove(rel);
                        sqlJoin = SqlFromJoin.MakeJoinRecursive(dictName, sqlJoin, rel, relations, addedDesc, dtReportItems);
                        // The list has changed, so the scan restarts from the beginning until a
                        // full pass finds no match.
                        stop = false;
                        break;
                    }
                }
            } while (!stop);

            return sqlJoin;
        }

        /// <summary>
        /// Produces "(left JOINTYPE right ON ...)"; the left side recurses into nested joins, which
        /// gives the parenthesised left-deep text.
        /// </summary>
        public override string SqlServer(SqlSubstConf sqlSubstConf, CTrimCase trimCase, bool forUseInUserQuery)
        {
            return string.Format("({0} {1} {2} {3})",
                primary.SqlServer(sqlSubstConf, trimCase, forUseInUserQuery),
                CRelation.ERelationTypeToSQL(this.relationType),
                secondary.SqlServer(sqlSubstConf, trimCase, forUseInUserQuery),
                this.sqlJoinON.Build());
        }
    }

    //-------------------------------------------------------------------------------------------

    internal class SqlFromTable : SqlFrom
    {
        private string schema, tableName, tableAlias;

        public SqlFromTable(string schema, string tableName, string tableAlias)
        {
            this.schema = schema;
            this.tableName = tableName;
            this.tableAlias = tableAlias;
        }

        public override string SqlServer(SqlSubstConf sqlSubstConf, CTrimCase trimCase, bool forUseInUserQuery)
        {
            // The dialect-specific table text from Current.anyDB.Sql is HTML-encoded like the
            // other SQL fragments.
            return Utils.HtmlEncode(Current.anyDB.Sql.SqlFromTable(schema, tableName, tableAlias));
        }
    }

    //-------------------------------------------------------------------------------------------
    internal class SqlFromView : SqlFrom
    {
        private string dictName;
        private string viewName, viewAlias;
        private int viewIDReport;
        private string viewQuery;
        private string viewQueryForUseInUserQuery;

        /// <summary>
        /// Both versions of the view's query are fetched once here, at construction, and reused on
        /// every SqlServer call.
        /// </summary>
        public SqlFromView(string dictName, string viewName, string viewAlias, int viewIDReport)
        {
            this.dictName = dictName;
            this.viewName = viewName;
            this.viewAlias = viewAlias;
            this.viewIDReport = viewIDReport;
            this.viewQuery = CManagerReport.GetReportQuery(viewIDReport, false, false);
            this.viewQueryForUseInUserQuery = CManagerReport.GetReportQuery(viewIDReport, false, true);
        }

        public override string SqlServer(SqlSubstConf sqlSubstConf, CTrimCase trimCase, bool forUseInUserQuery)
        {
            // In xml mode (saving), the view is stored as a reference to its report id instead of
            // its query text.
            bool replPred = (sqlSubstConf.variableOutMode == EVariableOutMode.xml);
            string sqlQuery = forUseInUserQuery ? viewQueryForUseInUserQuery : viewQuery;
            if (!replPred)
                sqlQuery = VarReplacer.FillQuery(sqlQuery, sqlSubstConf, trimCase);

            if (replPred)
            {
                return string.Format("(<sqlView idReport=\"{0}\" />) {1}",
                    this.viewIDReport, Utils.HtmlEncode(Current.anyDB.Sql.SqlViewAlias(this.viewAlias)));
            }
            else
            {
                // The view's UseDistinct setting comes from its details, looked up by dictionary
                // and view name, and becomes distinct="1" or "0". The inlined query is not
                // HTML-encoded here, unlike the alias.
                dsViewReport.ReportDetailsRow drDetails = CManagerReport.GetViewDetails(dictName, viewName);
                bool useDistinct = drDetails.UseDistinct;
                return string.Format("(<sqlView distinct=\"{0}\">{1}</sqlView>) {2}", useDistinct ? "1" : "0",
                    sqlQuery, Utils.HtmlEncode(Current.anyDB.Sql.SqlViewAlias(this.viewAlias)));
            }
        }
    }

    //-------------------------------------------------------------------------------------------

    internal class SqlJoinOn
    {
        /// <summary>
        /// One entry per ON condition; all of them are joined with AND.
        /// </summary>
        private List<SqlJoinOnItem> items;

        /// <summary>
        /// Pre-sizes the list for the relation's own details; merged relations may add more later.
        /// </summary>
        public SqlJoinOn(SqlRelation relation)
        {
            this.items = new List<SqlJoinOnItem>(relation.relationDetails.Count);
            this.AddItems(relation);
        }

        /// <summary>
        /// Appends one condition per detail row; MakeJoinRecursive also calls it to fold a
        /// redundant relation into an existing join.
        /// </summary>
        public void AddItems(SqlRelation relation)
        {
            foreach (SqlRelationDetails detail in relation.relationDetails)
                this.items.Add(new SqlJoinOnItem(relation, detail));
        }

        /// <summary>
        /// Gives "ON a AND b AND c"; with no items it returns "ON " and nothing after it.
        /// </summary>
        public string Build()
        {
            StringBuilder sb = new StringBuilder("ON ");

            for (int i = 0; i < items.Count; i++)
            {
                sb.Append(items[i].Build());
                if (i < items.Count - 1)
                    sb.Append(" AND ");
            }

            return sb.ToString();
        }
    }

    //-------------------------------------------------------------------------------------------

    internal class SqlJoinOnItem
    {
        private string primaryAlias, primaryColumnName;
        private int? primaryIDDictColumn;
        private EOperator eOperator;
        private string secondaryAlias, secondaryColumnName;
        private int? secondaryIDDictColumn;
        /// <summary>
        /// Copied from the relation detail; Build adds a COLLATE clause only when this is set and
        /// the database supports it.
        /// </summary>
        private bool setCollation;

        public SqlJoinOnItem(SqlRelation relation, SqlRelationDetails details)
        {
            this.primaryAlias = relation.PrimaryDesc;
            this.primaryColumnName = details.primaryColumnName;
            this.primaryIDDictColumn = details.primaryIDDictColumn;
            this.eOperator = details.relOperator;
            this.secondaryAlias = relation.SecondaryDesc;
            this.secondaryColumnName = details.secondaryColumnName;
            this.secondaryIDDictColumn = details.secondaryIDDictColumn;
            this.setCollation = details.setCollation;
        }

        /// <summary>
        /// Renders "primary operator secondary", with each side wrapped in DictColumn markers when
        /// its id is present. The operator is written as the integer value of eOperator inside an
        /// operator tag, not as SQL text.
        /// </summary>
        public string Build()
        {
            // A null collation formats as an empty string, so no COLLATE text appears.
            string collation = (this.setCollation && Current.anyDB.supportsCollate ? string.Format(" COLLATE {0}", AppConfiguration.SqlServer_Collate) : null);

            string primaryPrefix = primaryIDDictColumn.HasValue ? string.Format("<DictColumnStart id=\"{0}\" />", primaryIDDictColumn.Value) : string.Empty,
                primaryColumn = Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(primaryAlias, primaryColumnName)),
                primaryPostfix = primaryIDDictColumn.HasValue ? string.Format("<DictColumnEnd id=\"{0}\" />", primaryIDDictColumn.Value) : string.Empty;
            string secondaryPrefix = secondaryIDDictColumn.HasValue ? string.Format("<DictColumnStart id=\"{0}\" />", secondaryIDDictColumn.Value) : string.Empty,
                secondaryColumn = Utils.HtmlEncode(Current.anyDB.Sql.SqlFullColumn(secondaryAlias, secondaryColumnName)),
                secondaryPostfix = secondaryIDDictColumn.HasValue ? string.Format("<DictColumnEnd id=\"{0}\" />", secondaryIDDictColumn.Value) : string.Empty;

            // Placeholder {7} is used twice, so when the collation is set it follows both column
            // references.
            return string.Format("{0}{1}{2}{7} <operator type=\"{3}\" /> {4}{5}{6}{7}", primaryPrefix, primaryColumn, primaryPostfix,
                (int)this.eOperator, secondaryPrefix, secondaryColumn, secondaryPostfix, collation);
        }
    }

    //-------------------------------------------------------------------------------------------

    internal abstract class SqlRelation
    {
        /// <summary>
        /// Public mutable fields; relationDetails starts empty, and SqlJoinOn makes one ON
        /// condition from each entry.
        /// </summary>
        public ERelationType relationType;
        public List<SqlRelationDetails> relationDetails;

        public SqlRelation(ERelationType relationType)
        {
            this.relationType = relationType;
            this.relationDetails = new List<SqlRelationDetails>();
        }

        /// <summary>
        /// These descs act both as SQL aliases and as the identity used in MakeJoinRecursive to
        /// decide whether two relations connect.
        /// </summary>
        public abstract string PrimaryDesc { get; }
        public abstract string SecondaryDesc { get; }
    }

    //-------------------------------------------------------------------------------------

    internal class SqlRelationTT : SqlRelation
    {
        /// <summary>
        /// Relation between two tables; each side gives the schema and name for SqlFromTable and a
        /// desc used as its alias.
        /// </summary>
        public string primaryTableSchema, primaryTableName, primaryTableDesc;
        public string secondaryTableSchema, secondaryTableName, secondaryTableDesc;

        public SqlRelationTT(ERelationType relationType,
            string primaryTableSchema, string primaryTableName, string primaryTableDesc, string secondaryTableSchema, string secondaryTableName, string secondaryTableDesc)
            : base(relationType)
        {
            this.primaryTableSchema = primaryTableSchema;
            this.primaryTableName = primaryTableName;
            this.primaryTableDesc = primaryTableDesc;
            this.secondaryTableSchema = secondaryTableSchema;
            this.secondaryTableName = secondaryTableName;
            this.secondaryTableDesc = secondaryTableDesc;
        }

        public override string PrimaryDesc { get { return primaryTableDesc; } }
        public override string SecondaryDesc { get { return secondaryTableDesc; } }
    }

    //-------------------------------------------------------------------------------------

    internal class SqlRelationTV : SqlRelation
    {
        /// <summary>
        /// Relation from a table to a view; the view desc must match a report item Description for
        /// CreateItem to find its report id.
        /// </summary>
        public string primaryTableSchema, primaryTableName, primaryTableDesc;
        public string secondaryViewName, secondaryViewDesc;

        public SqlRelationTV(ERelationType relationType,
            string primaryTableSchema, string primaryTableName, string primaryTableDesc,
            string secondaryViewName, string secondaryViewDesc)
            : base(relationType)
        {
            this.primaryTableSchema = primaryTableSchema;
            this.primaryTableName = primaryTableName;
            this.primaryTableDesc = primaryTableDesc;
            this.secondaryViewName = secondaryViewName;
            this.secondaryViewDesc = secondaryViewDesc;
        }

        public override string PrimaryDesc { get { return primaryTableDesc; } }
        public override string SecondaryDesc { get { return secondaryViewDesc; } }
    }

    //-------------------------------------------------------------------------------------

    internal class SqlRelationVT : SqlRelation
    {
        /// <summary>
        /// Relation from a view to a table; primaryViewDesc is looked up among the report items by
        /// CreateItem.
        /// </summary>
        public string primaryViewName, primaryViewDesc;
        public string secondaryTableSchema, secondaryTableName, secondaryTableDesc;

        public SqlRelationVT(ERelationType relationType,
            string primaryViewName, string primaryViewDesc,
            string secondaryTableSchema, string secondaryTableName, string secondaryTableDesc)
            : base(relationType)
        {
            this.primaryViewName = primaryViewName;
            this.primaryViewDesc = primaryViewDesc;
            this.secondaryTableSchema = secondaryTableSchema;
            this.secondaryTableName = secondaryTableName;
            this.secondaryTableDesc = secondaryTableDesc;
        }

        public override string PrimaryDesc { get { return primaryViewDesc; } }
        public override string SecondaryDesc { get { return secondaryTableDesc; } }
    }

    //-------------------------------------------------------------------------------------

    internal class SqlRelationVV : SqlRelation
    {
        /// <summary>
        /// Relation between two views; CreateItem looks up both descs among the report items.
        /// </summary>
        public string primaryViewName, primaryViewDesc;
        public string secondaryViewName, secondaryViewDesc;

        public SqlRelationVV(ERelationType relationType, string primaryViewName, string primaryViewDesc, string secondaryViewName, string secondaryViewDesc)
            : base(relationType)
        {
            this.primaryViewName = primaryViewName;
            this.primaryViewDesc = primaryViewDesc;
            this.secondaryViewName = secondaryViewName;
            this.secondaryViewDesc = secondaryViewDesc;
        }

        public override string PrimaryDesc { get { return primaryViewDesc; } }
        public override string SecondaryDesc { get { return secondaryViewDesc; } }
    }

    //-------------------------------------------------------------------------------------

    internal class SqlRelationDetails
    {
        /// <summary>
        /// One column pair of a join condition; a null id means that side gets no DictColumn
        /// markers.
        /// </summary>
        public EOperator relOperator;
        public string primaryColumnName;
        public int? primaryIDDictColumn;
        public string secondaryColumnName;
        public int? secondaryIDDictColumn;
        public bool setCollation;

        public SqlRelationDetails(EOperator relOperator, string primaryColumnName, int? primaryIDDictColumn, string secondaryColumnName, int? secondaryIDDictColumn, bool setCollation)
        {
            this.relOperator = relOperator;
            this.primaryColumnName = primaryColumnName;
            this.primaryIDDictColumn = primaryIDDictColumn;
            this.secondaryColumnName = secondaryColumnName;
            this.secondaryIDDictColumn = secondaryIDDictColumn;
            this.setCollation = setCollation;
        }
    }
}
