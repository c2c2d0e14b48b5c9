using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using static eXPorter2DataSets.dsViewReport;
using eXPorter2DataSources;
using eXPorter2Utils;
using static eXPorter2DataSets.ds1;
using static eXPorter2DataSets.dsViewDict;
using System.Data;

namespace eXPorter2Logic.sql {
    public class ReportXmlBuilder {

        public enum EUseType {
            normal,
            userQuery
        }

        private List<SqlColumn> sqlColumns;
        private List<SqlColumn> sqlColumns_onlyOrderBy;
        private SqlFrom sqlFrom;
        private List<ReportCriteria<IField>> sqlReportCriterias;
        private List<DictCriteria> sqlDictCriterias;
        private bool? useDistinct = null;

        //constructor for internal use ONLY
        private ReportXmlBuilder(List<SqlColumn> sqlColumns, List<SqlColumn> sqlColumns_onlyOrderBy, SqlFrom sqlFrom, List<ReportCriteria<IField>> sqlReportCriterias, List<DictCriteria> sqlDictCriterias, bool? useDistinct) {
            this.sqlColumns = sqlColumns;
            this.sqlColumns_onlyOrderBy = sqlColumns_onlyOrderBy;
            this.sqlFrom = sqlFrom;
            this.sqlReportCriterias = sqlReportCriterias;
            this.sqlDictCriterias = sqlDictCriterias;
            this.useDistinct = useDistinct;
        }

        public static ReportXmlBuilder CreateForDrilldown(ReportXmlBuilder src) {
            List<SqlColumn> sqlColumns;
            List<SqlColumn> sqlColumns_onlyOrderBy;
            SqlFrom sqlFrom;
            List<ReportCriteria<IField>> sqlReportCriterias;
            List<DictCriteria> sqlDictCriterias;
            bool? useDistinct;

            sqlColumns_onlyOrderBy = src.sqlColumns_onlyOrderBy;
            sqlFrom = src.sqlFrom;
            sqlReportCriterias = src.sqlReportCriterias;
            sqlDictCriterias = src.sqlDictCriterias;
            useDistinct = src.useDistinct;

            sqlColumns = new List<SqlColumn>();
            List<SqlColumn> columnsWithGroupOrder = src.sqlColumns.Where(c => c.groupOrder != null).OrderBy(c => c.groupOrder.Value).ToList();
            foreach (SqlColumn sqlColumn in columnsWithGroupOrder) {
                if (sqlColumn is SqlComputedField) {
                    SqlComputedField sqlComputedField = (SqlComputedField) sqlColumn;
                    sqlColumns.Add(
                        new SqlComputedField(
                            sqlComputedField.columnDesc,
                            sqlComputedField.columnName,
                            sqlComputedField.displayName,
                            sqlComputedField.exclude,
                            sqlComputedField.sortDirection,
                            sqlComputedField.sortNum,
                            sqlComputedField.columnType,
                            null,
                            null,
                            sqlComputedField.outputSequence,
                            sqlComputedField.replaceNull,
                            sqlComputedField.forceDataType,
                            sqlComputedField.sqlSubstConf,
                            sqlComputedField.idReportColumn,
                            sqlComputedField.isSelected
                            )
                        );
                }
                else {
                    sqlColumns.Add(
                        new SqlColumn(
                            sqlColumn.reportItemDesc,
                            sqlColumn.columnDesc,
                            sqlColumn.columnName,
                            sqlColumn.displayName,
                            sqlColumn.exclude,
                            sqlColumn.sortDirection,
                            sqlColumn.sortNum,
                            sqlColumn.columnType,
                            null,
                            null,
                            sqlColumn.outputSequence,
                            sqlColumn.idDictColumn,
                            sqlColumn.idReportColumn,
                            sqlColumn.isSelected
                            )
                        );
                }
            }

            return new ReportXmlBuilder(sqlColumns, sqlColumns_onlyOrderBy, sqlFrom, sqlReportCriterias, sqlDictCriterias, useDistinct);
        }

        public List<int?> GetGroupIDReportColumns() {
            List<SqlColumn> columnsWithGroupOrder = sqlColumns.Where(c => c.isSelected && c.groupOrder != null).OrderBy(c => c.groupOrder.Value).ToList();
            List<int?> l = new List<int?>();
            foreach (SqlColumn sqlColumn in columnsWithGroupOrder) {
                l.Add(sqlColumn.idReportColumn);
            }
            return l;
        }

        public ReportXml MakeReportXml(SqlSubstConf sqlSubstConf, ReportExportOptions reportExportOptions, EUseType useType) {
            CTrimCase trimCase;
            string sqlColumnsStr;
            string sqlFromStr;
            string sqlCriteriasStr;
            string sqlDictCriteriasStr;
            string sqlGroupByStr;
            string sqlOrderByStr;
            bool forUseInUserQuery;

            trimCase = reportExportOptions.trimCaseSettings.GetCriteriaTrimCase();
            forUseInUserQuery = useType == EUseType.userQuery;

            sqlColumnsStr = ColumnListToString(sqlColumns, reportExportOptions.trimCaseSettings);

            sqlFromStr = sqlFrom.SqlServer(sqlSubstConf, trimCase, forUseInUserQuery);

            sqlCriteriasStr = GetCriterias(sqlSubstConf, trimCase, forUseInUserQuery);

            sqlDictCriteriasStr = GetDictCriterias(sqlSubstConf);

            sqlGroupByStr = GetGroupBy(sqlColumns, sqlColumns_onlyOrderBy);

            sqlOrderByStr = GetOrderBy(sqlColumns, sqlColumns_onlyOrderBy);

            ReportXml reportXml = new ReportXml(sqlColumnsStr, sqlFromStr, sqlCriteriasStr, sqlDictCriteriasStr, sqlGroupByStr, sqlOrderByStr, useDistinct);
            
            return reportXml;
        }


        private string GetCriterias(SqlSubstConf sqlSubstConf, CTrimCase trimCase, bool forUseInUserQuery) {
            if (sqlSubstConf.variableOutMode == EVariableOutMode.value) {
                if (this.sqlReportCriterias != null) {
                    if (this.sqlReportCriterias.Count > 0) {
                        List<ReportCriteria<IField>> sqlReportCriteriasActive = new List<ReportCriteria<IField>>();
                        foreach (ReportCriteria<IField> c in this.sqlReportCriterias) {
                            if (c.IsActive()) {
                                sqlReportCriteriasActive.Add(c);
                            }
                        }

                        string resp = this.CriteriaListToString(sqlReportCriteriasActive, sqlSubstConf, trimCase, forUseInUserQuery);
                        return resp;
                    }
                }
            }
            else {
                string resp = this.CriteriaListToString(this.sqlReportCriterias, sqlSubstConf, trimCase, forUseInUserQuery);
                return resp;
            }


            return null;
        }

        private string GetDictCriterias(SqlSubstConf sqlSubstConf) {
            if (this.sqlDictCriterias != null) {
                if (this.sqlDictCriterias.Count > 0) {
                    string resp = this.CriteriaListToString(this.sqlDictCriterias, sqlSubstConf, null, false);
                    return resp;
                }
            }
            return null;

        }

        
        private string ColumnListToString(List<SqlColumn> sqlColumns, TrimCaseSettings trimCaseSettings) {
            StringBuilder sb = new StringBuilder();
            for (int c = 0; c < sqlColumns.Count; c++) {
                SqlColumn sqlColumn = sqlColumns[c];
                sb.Append(sqlColumn.ToSql(trimCaseSettings));
                if (c < sqlColumns.Count - 1)
                    sb.Append(", ");
            }
            return sb.ToString();
        }
        

        private string CriteriaListToString<T>(List<T> sqlCriterias, SqlSubstConf sqlSubstConf, CTrimCase trimCase, bool forUseInUserQuery) where T : SqlCriteria {
            StringBuilder sb = new StringBuilder();
            int openLevels = 0; //number of opened brackets
            bool expectingBracket = false;

            for (int index = 0; index < sqlCriterias.Count; index++) {
                SqlCriteria sqlCriteria = sqlCriterias[index];
                int indexAndOrLevel = expectingBracket ? sqlCriteria.bracketLevel : sqlCriteria.andOrLevel; //new level for id BRACKET, new level (depth) for id AND OR

                if (openLevels > indexAndOrLevel) {
                    for (int level = openLevels - 1; level >= indexAndOrLevel; level--) {
                        sb.Append("<rb />");
                    }
                    openLevels = indexAndOrLevel;
                }

                if (expectingBracket) { //expecting LeftBracket or (any AND OR operator?)
                    if (openLevels < indexAndOrLevel) {
                        for (int level = openLevels; level < indexAndOrLevel; level++) {
                            sb.Append("<lb />");
                        }
                        openLevels = indexAndOrLevel;
                    }
                    sb.Append(String.Format("<criteria>{0}</criteria>", sqlCriteria.ToSql(sqlSubstConf, trimCase, forUseInUserQuery)));
                }
                else { //expecting AND OR operator or none if is first
                    if (index > 0) {
                        if (sqlCriteria.continuation == EContinuation.and)
                            sb.Append("<and />");
                        else
                            sb.Append("<or />");
                    }
                    index--;
                }
                expectingBracket = !expectingBracket;
            }

            for (int level = 0; level < openLevels; level++) {
                sb.Append("<rb />");
            }

            return sb.ToString();
        }

        
        private string GetOrderBy(List<SqlColumn> sqlColumnsIncluded, List<SqlColumn> sqlColumnsExcluded) {
            List<SqlColumn> sqlColumns = new List<SqlColumn>(sqlColumnsIncluded.Count + sqlColumnsExcluded.Count);
            sqlColumns.AddRange(sqlColumnsIncluded);
            sqlColumns.AddRange(sqlColumnsExcluded);

            if (sqlColumns.Count > 0) {
                StringBuilder sb = new StringBuilder();

                List<SqlColumn> sqlColumnsForOrderBy = new List<SqlColumn>();
                foreach (SqlColumn c in sqlColumns) {
                    if (c.sortNum != null)
                        if (c.sortDirection != null)
                            sqlColumnsForOrderBy.Add(c);
                }

                if (sqlColumnsForOrderBy.Count > 0) {
                    sqlColumnsForOrderBy.Sort(CompareColumnsBySortNum);
                    string delimiter = ", ";
                    foreach (SqlColumn c in sqlColumnsForOrderBy) {
                        if (sqlColumnsIncluded.IndexOf(c) >= 0) {
                            sb.Append(string.Format("{0}{1}", c.ToSqlForOrderBy_Included(), delimiter));
                        }
                        else {
                            sb.Append(string.Format("{0}{1}", c.ToSqlForOrderBy_Excluded(), delimiter));
                        }
                    }
                    sb.Remove(sb.Length - delimiter.Length, delimiter.Length);
                    return sb.ToString();
                }
            }
            return null;
        }


        private int CompareColumnsBySortNum(SqlColumn a, SqlColumn b) {
            return a.sortNum.Value.CompareTo(b.sortNum.Value);
        }


        private string GetGroupBy(List<SqlColumn> sqlColumnsIncluded, List<SqlColumn> sqlColumnsExcluded) {
            if (this.sqlColumns.Count > 0) {

                StringBuilder sb = new StringBuilder();

                bool includedHasAggregateFunction = false;
                List<SqlColumn> sqlColumnsForGroupBy = new List<SqlColumn>();
                foreach (SqlColumn c in sqlColumnsIncluded) {
                    if (c.groupOrder != null) {
                        if (c.groupFunction != null) {
                            includedHasAggregateFunction = true;
                            if (c.groupFunction.Value == EColumnFunction.None) {
                                sqlColumnsForGroupBy.Add(c);
                            }
                        }
                    }
                }
                if (includedHasAggregateFunction) {
                    foreach (SqlColumn c in sqlColumnsExcluded) {
                        if (!sqlColumnsForGroupBy.Contains(c)) {
                            if (c.sortNum != null)
                                if (c.sortDirection != null)
                                    sqlColumnsForGroupBy.Add(c);
                        }
                    }
                }


                if (sqlColumnsForGroupBy.Count > 0) {
                    sqlColumnsForGroupBy.Sort(CompareColumnsByGroupOrder);
                    string delimiter = ", ";
                    foreach (SqlColumn c in sqlColumnsForGroupBy) {
                        sb.Append(string.Format("{0}{1}", c.ToSqlForGroupBy(), delimiter));
                    }
                    sb.Remove(sb.Length - delimiter.Length, delimiter.Length);

                    return sb.ToString();
                }
            }
            return null;
        }


        private int CompareColumnsByGroupOrder(SqlColumn a, SqlColumn b) {
            int ac = a.groupOrder != null ? a.groupOrder.Value : int.MaxValue;
            int bc = b.groupOrder != null ? b.groupOrder.Value : int.MaxValue;
            
            return ac.CompareTo(bc);
        }

        public List<string> GetColumnDescriptions() {
            List<string> l = new List<string>(this.sqlColumns.Count);
            foreach (SqlColumn qc in this.sqlColumns) {
                l.Add(qc.columnDesc);
            }
            return l;
        }
        

        public static ReportXmlBuilderResult Generate(string dictName, dsViewReport.ViewReportItemDataTable dtReportItems, dsViewReport.ViewReportItemColumnDataTable dtAllColumns, dsViewReport.ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> sqlReportCriterias, SqlSubstConf sqlSubstConf, bool? useDistinct) {
            List<SqlColumn> sqlColumns = new List<SqlColumn>();
            List<SqlColumn> sqlColumns_onlyOrderBy = new List<SqlColumn>();
            List<DictCriteria> sqlDictCriterias = new List<DictCriteria>();

            dsViewDict.ViewCriteriasDataTable dtDictCriterias = CManagerDictColumns.GetViewDictColumnCriterias(dictName);

            ds1.DictTableDataTable dtDictTables = CManagerDictTables.GetTables(dictName);

            ReportXmlBuilderResult reportXmlBuilderResultError = GenerateSqlColumns(sqlColumns, sqlColumns_onlyOrderBy, sqlDictCriterias, dtDictTables, dictName, sqlReportCriterias, dtDictCriterias, dtReportItems, dtAllColumns, dtRelations, sqlSubstConf);
            if (reportXmlBuilderResultError != null) {
                return reportXmlBuilderResultError;
            }

            if (sqlColumns.Count > 0) {

                List<SqlRelation> sqlRelations = new List<SqlRelation>();

                foreach (dsViewReport.ViewReportRelationRow drRelation in dtRelations) {
                    bool ok = true;

                    ds1.DictTableRow drDictTablePrimary = null;
                    ds1.DictTableRow drDictTableSecondary = null;
                    if (!drRelation.IsViewPrimary) {
                        drDictTablePrimary = GetDictTable(dtDictTables, drRelation.IDItemPrimary);
                        if (drDictTablePrimary == null) {
                            ok = false;
                        }
                    }
                    if (!drRelation.IsViewSecondary) {
                        drDictTableSecondary = GetDictTable(dtDictTables, drRelation.IDItemSecondary);
                        if (drDictTableSecondary == null) {
                            ok = false;
                        }
                    }

                    if (ok) {

                        ds1.DictColumnDataTable dtDictColumnsPrimary = null;
                        ds1.DictColumnRow drDictColumnPrimary = null;
                        string itemColumnPrimaryName = null;
                        if (!drRelation.IsViewPrimary) {
                            dtDictColumnsPrimary = CManagerDictColumns.GetColumns(dictName, drDictTablePrimary.TableSchema, drDictTablePrimary.TableName);
                            drDictColumnPrimary = GetDictColumn(dtDictColumnsPrimary, dtDictColumnsPrimary.DescriptionColumn, drRelation.PrimaryColumnName);
                        }
                        else {
                            dsViewReport.ViewReportItemRow[] v = (dsViewReport.ViewReportItemRow[]) dtReportItems.Select(string.Format("{0}='{1}'", dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(drRelation.ARTtablePrimaryDesc)));
                            if (v.Length == 1) {
                                itemColumnPrimaryName = v[0].Name;
                            }
                            else {
                                throw new Exception("While building view relation query didn't return a single row.");
                            }
                        }

                        ds1.DictColumnDataTable dtDictColumnsSecondary = null;
                        ds1.DictColumnRow drDictColumnSecondary = null;
                        string itemColumnSecondaryName = null;
                        if (!drRelation.IsViewSecondary) {
                            dtDictColumnsSecondary = CManagerDictColumns.GetColumns(dictName, drDictTableSecondary.TableSchema, drDictTableSecondary.TableName);
                            drDictColumnSecondary = GetDictColumn(dtDictColumnsSecondary, dtDictColumnsSecondary.DescriptionColumn, drRelation.SecondaryColumnName);
                        }
                        else {
                            dsViewReport.ViewReportItemRow[] v = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(string.Format("{0}='{1}'", dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(drRelation.ARTtableSecondaryDesc)));
                            if (v.Length == 1) {
                                itemColumnSecondaryName = v[0].Name;
                            }
                            else {
                                throw new Exception("While building view relation query didn't return a single row.");
                            }
                        }

                        SqlRelation sqlRelation = GetRelation(sqlRelations, drRelation);
                        if (sqlRelation == null) {
                            if (dtDictColumnsPrimary == null && dtDictColumnsSecondary == null) {
                                sqlRelation = CreateRelation(sqlRelations, drRelation, itemColumnPrimaryName, itemColumnSecondaryName);
                            }
                            else if (dtDictColumnsPrimary == null) {
                                sqlRelation = CreateRelation(sqlRelations, drRelation, itemColumnPrimaryName, drDictTableSecondary);
                            }
                            else if (dtDictColumnsSecondary == null) {
                                sqlRelation = CreateRelation(sqlRelations, drRelation, drDictTablePrimary, itemColumnSecondaryName);
                            }
                            else {
                                sqlRelation = CreateRelation(sqlRelations, drRelation, drDictTablePrimary, drDictTableSecondary);
                            }
                        }
                        
                        bool setCollation = true;

                        CheckCollationNeed(drDictColumnPrimary, drRelation.ARTtablePrimaryDesc, drRelation.ARTcolumnPrimaryDesc, ref setCollation, dtAllColumns);

                        CheckCollationNeed(drDictColumnSecondary, drRelation.ARTtableSecondaryDesc, drRelation.ARTcolumnSecondaryDesc, ref setCollation, dtAllColumns);

                        string columnPrimaryName;
                        int? columnPrimaryDictColumID = null;
                        string columnSecondaryName;
                        int? columnSecondaryDictColumID = null;
                        if (drDictColumnPrimary != null) {
                            columnPrimaryName = drDictColumnPrimary.Name;
                            columnPrimaryDictColumID = drDictColumnPrimary.IDDictColumn;
                        }
                        else {
                            columnPrimaryName = drRelation.PrimaryColumnName;
                        }
                        if (drDictColumnSecondary != null) {
                            columnSecondaryName = drDictColumnSecondary.Name;
                            columnSecondaryDictColumID = drDictColumnSecondary.IDDictColumn;
                        }
                        else {
                            columnSecondaryName = drRelation.SecondaryColumnName;
                        }
                        SqlRelationDetails sqlRelationDetails;
                        if (sqlRelation.PrimaryDesc == drRelation.ARTtablePrimaryDesc) {
                            sqlRelationDetails = new SqlRelationDetails((EOperator)(drRelation.Operator), columnPrimaryName, columnPrimaryDictColumID, columnSecondaryName, columnSecondaryDictColumID, setCollation);
                        }
                        else {
                            EOperator @operator = CRelationDetails.RevertOperator((EOperator)(drRelation.Operator));
                            sqlRelationDetails = new SqlRelationDetails(@operator, columnSecondaryName, columnSecondaryDictColumID, columnPrimaryName, columnPrimaryDictColumID, setCollation);
                        }
                        sqlRelation.relationDetails.Add(sqlRelationDetails);


                    }

                }



                SqlFrom sqlFrom = null;

                if (sqlRelations != null && sqlRelations.Count > 0) {
                    sqlFrom = SqlFrom.MakeSqlFrom(dictName, sqlRelations, dtReportItems);
                }
                else if (dtReportItems.Count == 1) {
                    dsViewReport.ViewReportItemRow drItem = dtReportItems[0];
                    if (drItem.IsView == false) {
                        ds1.DictTableRow dr = GetDictTable(dtDictTables, drItem.IDItem);
                        sqlFrom = new SqlFromTable(dr.TableSchema, dr.TableName, drItem.Description);
                    }
                    else {
                        sqlFrom = new SqlFromView(dictName, drItem.Name, drItem.Description, drItem.IDItem);
                    }
                }

                if (sqlFrom != null) {

                    sqlColumns.Sort(CompareColumnsByOutputSequence);
                    ReportXmlBuilder rxs = new ReportXmlBuilder(sqlColumns, sqlColumns_onlyOrderBy, sqlFrom, sqlReportCriterias, sqlDictCriterias, useDistinct);
                    return new ReportXmlBuilderResult(rxs);

                }
                else {
                    return new ReportXmlBuilderResult(ReportXmlBuilderResult.EResult.unknownError);
                }
            }
            else {
                return new ReportXmlBuilderResult(ReportXmlBuilderResult.EResult.noColumns);
            }
        }

        private static void CheckCollationNeed(eXPorter2DataSets.ds1.DictColumnRow drDictColumn, string tableDesc, string columnDesc, ref bool setCollation, ViewReportItemColumnDataTable dtAllColumns) {
            EColumnType? eColumnType = null;
            if (drDictColumn != null) {
                int dataType = drDictColumn.DataType;
                int? maxLength = drDictColumn.IsMaxLengthNull() ? null : new int?(drDictColumn.MaxLength);
                eColumnType = new EColumnType?(Current.anyDB.GetColumnType(dataType, maxLength));
            }
            else {
                ViewReportItemColumnRow drAnyColumn = CReportColumns.GetColumn(tableDesc, columnDesc, dtAllColumns);
                if (drAnyColumn != null) {
                    eColumnType = new EColumnType?((EColumnType)(drAnyColumn.ColumnType));
                }
            }

            if (eColumnType == null || eColumnType != EColumnType.ntext && eColumnType != EColumnType.text) {
                setCollation = false;
            }
        }
        
        private static ReportXmlBuilderResult GenerateSqlColumns(List<SqlColumn> sqlColumns, List<SqlColumn> sqlColumns_onlyOrderBy, List<DictCriteria> sqlDictCriterias, DictTableDataTable dtDictTables, string dictName, List<ReportCriteria<IField>> sqlReportCriterias, ViewCriteriasDataTable dtDictCriterias, ViewReportItemDataTable dsViewReportItems, ViewReportItemColumnDataTable dsViewReportColumns, ViewReportRelationDataTable dtRelations, SqlSubstConf sqlSubstConf) {
            Dictionary<string, List<string>> dictTableRelations = new Dictionary<string, List<string>>();

            foreach (ViewReportItemRow drItem in dsViewReportItems) {
                ViewReportItemColumnRow[] drItemColumns = GetItemColumns(dsViewReportColumns, drItem.Description);

                if (drItem.IsView == false) {
                    GenerateSqlColumns_forDictTable(sqlColumns, sqlColumns_onlyOrderBy, sqlDictCriterias, drItemColumns, dtDictTables, dictName, sqlReportCriterias, dtDictCriterias, drItem.IDItem);
                }
                else {
                    GenerateSqlColumns_forView(sqlColumns, sqlColumns_onlyOrderBy, drItemColumns);
                }

                if (dsViewReportItems.Count > 1) {
                    if (dtRelations == null) {
                        return new ReportXmlBuilderResult(ReportXmlBuilderResult.EResult.unjoinedTables);
                    }

                    ViewReportRelationRow[] relationRows = (ViewReportRelationRow[]) dtRelations.Select(
                        string.Format(
                            "{0}='{1}' OR {2}='{1}'",
                            dtRelations.ARTtablePrimaryDescColumn.ColumnName,
                            Common.EscapeValueForSqlQuotes(drItem.Description),
                            dtRelations.ARTtableSecondaryDescColumn.ColumnName
                        )
                    );

                    if (relationRows.Length == 0) { // not related anywhere - unjoined table
                        return new ReportXmlBuilderResult(ReportXmlBuilderResult.EResult.unjoinedTables);
                    }

                    if (!dictTableRelations.ContainsKey(drItem.Description)) {
                        dictTableRelations[drItem.Description] = new List<string>();
                    }

                    foreach (ViewReportRelationRow relationRow in relationRows) {
                        if (!dictTableRelations[drItem.Description].Contains(relationRow.ARTtableSecondaryDesc)) {
                            dictTableRelations[drItem.Description].Add(relationRow.ARTtableSecondaryDesc);
                        }
                    }
                }
            }

            //specify criteria for all columns of the report's tables, yes - even those which are not in report or included in the export (just to be able to use them in criteria comparison with other column) - in their saved order (Sequence), as each one's And/Or joins it to the one before
            foreach (ViewCriteriasRow drDictCriteria in dtDictCriterias) {
                foreach (ViewReportItemRow drItem in dsViewReportItems) {
                    ds1.DictTableRow drDictTable = drItem.IsView ? null : GetDictTable(dtDictTables, drItem.IDItem);
                    if (drDictTable != null && drDictTable.TableSchema == drDictCriteria.TableSchema && drDictTable.TableName == drDictCriteria.TableName) {
                        ds1.DictColumnDataTable dtDictColumns = CManagerDictColumns.GetColumns(dictName, drDictTable.TableSchema, drDictTable.TableName);
                        sqlDictCriterias.AddRange(GenerateDictCriteriaList(drDictTable, GetDictColumn(dtDictColumns, dtDictColumns.NameColumn, drDictCriteria.ColumnName), new ViewCriteriasRow[] { drDictCriteria }));
                    }
                }
            }

            if (dictTableRelations.Count > 0) {
                UnjoinedTableAdvCheck advCheck = new UnjoinedTableAdvCheck();

                bool unjoined = advCheck.HasUnjoindTables(dictTableRelations);

                if (unjoined) {
                    // we couldn't connect some join
                    return new ReportXmlBuilderResult(ReportXmlBuilderResult.EResult.unjoinedTables);
                }
            }

            //handle computed columns
            ViewReportItemColumnRow[] computedFieldsColumns = GetItemColumns(dsViewReportColumns, SqlComputedField.computedFieldReportItemName);
            if (computedFieldsColumns.Length > 0) {
                GenerateSqlColumns_forComputedField(sqlColumns, sqlColumns_onlyOrderBy, computedFieldsColumns, dtDictTables, dictName, dsViewReportItems, dsViewReportColumns, sqlSubstConf);
            }

            return null;
        }


        private static void GenerateSqlColumns_forDictTable(List<SqlColumn> sqlColumns, List<SqlColumn> sqlColumns_onlyOrderBy, List<DictCriteria> sqlDictCriterias, ViewReportItemColumnRow[] drItemColumns, DictTableDataTable dtDictTables, string dictName, List<ReportCriteria<IField>> sqlReportCriterias, ViewCriteriasDataTable dtDictCriterias, int IDItem) {
            ds1.DictTableRow drDictTable = GetDictTable(dtDictTables, IDItem);
            ds1.DictColumnDataTable dtDictColumns = CManagerDictColumns.GetColumns(dictName, drDictTable.TableSchema, drDictTable.TableName);

            foreach (ViewReportItemColumnRow drItemColumn in drItemColumns) {
                //Column
                if (drItemColumn.IsSelected) { //screen out invisible columns - not selected columns
                    ds1.DictColumnRow drDictColumn = GetDictColumn(dtDictColumns, dtDictColumns.DescriptionColumn, drItemColumn.Name);

                    if (drItemColumn.Exclude == false) {
                        sqlColumns.Add(SqlColumn.Make(drItemColumn, drDictColumn.Name, drDictColumn.IDDictColumn));
                    }
                    else {
                        sqlColumns_onlyOrderBy.Add(SqlColumn.Make(drItemColumn, drDictColumn.Name, drDictColumn.IDDictColumn));
                    }

                    //set columnName and idDictColumn to Column, which are being compared with another column
                    foreach (ReportCriteria<IField> sqlReportCriteria in sqlReportCriterias) {
                        if (sqlReportCriteria is ReportCriteriaField<IField>) {
                            ReportCriteriaField<IField> sqlReportCriteria2 = (ReportCriteriaField<IField>) sqlReportCriteria;
                            if (sqlReportCriteria2.compareToField is FieldBeingColumn) {
                                FieldBeingColumn fieldBeingColumn = (FieldBeingColumn) sqlReportCriteria2.compareToField;
                                if (fieldBeingColumn.reportItemDesc == drItemColumn.TableDescription && fieldBeingColumn.columnDesc == drItemColumn.Description) {
                                    fieldBeingColumn.ColumnName = drDictColumn.Name;
                                    fieldBeingColumn.idDictColumn = drDictColumn.IDDictColumn;
                                }
                            }
                        }
                        if (sqlReportCriteria.field is FieldBeingColumn) {
                            FieldBeingColumn fieldBeingColumn = (FieldBeingColumn) sqlReportCriteria.field;
                            if (fieldBeingColumn.reportItemDesc == drItemColumn.TableDescription && fieldBeingColumn.columnDesc == drItemColumn.Description) {
                                fieldBeingColumn.ColumnName = drDictColumn.Name;
                                fieldBeingColumn.idDictColumn = drDictColumn.IDDictColumn;
                            }
                        }
                    }
                }
            }
        }


        private static void GenerateSqlColumns_forView(List<SqlColumn> sqlColumns, List<SqlColumn> sqlColumns_onlyOrderBy, ViewReportItemColumnRow[] drItemColumns) {
            foreach (ViewReportItemColumnRow drItemColumn in drItemColumns) {
                //column
                if (drItemColumn.IsSelected) { //screen out columns not really being in report
                    if (drItemColumn.Exclude == false) {
                        sqlColumns.Add(SqlColumn.Make(drItemColumn, drItemColumn.Name, null));
                    }
                    else {
                        sqlColumns_onlyOrderBy.Add(SqlColumn.Make(drItemColumn, drItemColumn.Name, null));
                    }
                }
            }
        }

        private static void GenerateSqlColumns_forComputedField(List<SqlColumn> sqlColumns, List<SqlColumn> sqlColumns_onlyOrderBy, ViewReportItemColumnRow[] drItemColumns, DictTableDataTable dtDictTables, string dictName, ViewReportItemDataTable dtReportItems, ViewReportItemColumnDataTable dtAllColumns, SqlSubstConf sqlSubstConf) {
            foreach (ViewReportItemColumnRow drItemColumn in drItemColumns) {
                //column
                if (drItemColumn.IsSelected) { //screen out columns not being really in report
                    if (drItemColumn.Exclude == false) {
                        sqlColumns.Add(SqlComputedField.Make(drItemColumn, sqlSubstConf));
                    }
                    else {
                        sqlColumns_onlyOrderBy.Add(SqlComputedField.Make(drItemColumn, sqlSubstConf));
                    }
                }
            }

            //nothing done with criteria
        }

        private static int CompareColumnsByOutputSequence(SqlColumn a, SqlColumn b) {
            return a.outputSequence.CompareTo(b.outputSequence);
        }


        private static SqlRelation GetRelation(List<SqlRelation> relations, ViewReportRelationRow drRelation) {
            foreach (SqlRelation sqlRelation in relations) {
                if ((sqlRelation.PrimaryDesc == drRelation.ARTtablePrimaryDesc && sqlRelation.SecondaryDesc == drRelation.ARTtableSecondaryDesc) || (sqlRelation.PrimaryDesc == drRelation.ARTtableSecondaryDesc && sqlRelation.SecondaryDesc == drRelation.ARTtablePrimaryDesc)) {
                    return sqlRelation;
                }
            }
            return null;
        }

        private static SqlRelation CreateRelation(List<SqlRelation> relations, ViewReportRelationRow drRelation, ds1.DictTableRow drDictTablePrimary, ds1.DictTableRow drDictTableSecondary) {
            SqlRelation sqlRelation = new SqlRelationTT((ERelationType)drRelation.RelationType, drDictTablePrimary.TableSchema, drDictTablePrimary.TableName, drRelation.ARTtablePrimaryDesc, drDictTableSecondary.TableSchema, drDictTableSecondary.TableName, drRelation.ARTtableSecondaryDesc);
            relations.Add(sqlRelation);
            return sqlRelation;
        }

        private static SqlRelation CreateRelation(List<SqlRelation> relations, ViewReportRelationRow drRelation, ds1.DictTableRow drDictTablePrimary, string viewName) {
            SqlRelation sqlRelation = new SqlRelationTV((ERelationType)drRelation.RelationType, drDictTablePrimary.TableSchema, drDictTablePrimary.TableName, drRelation.ARTtablePrimaryDesc, viewName, drRelation.ARTtableSecondaryDesc);
            relations.Add(sqlRelation);
            return sqlRelation;
        }

        private static SqlRelation CreateRelation(List<SqlRelation> relations, ViewReportRelationRow drRelation, string viewName, ds1.DictTableRow drDictTableSecondary) {
            SqlRelation sqlRelation = new SqlRelationVT((ERelationType)drRelation.RelationType, viewName, drRelation.ARTtablePrimaryDesc, drDictTableSecondary.TableSchema, drDictTableSecondary.TableName, drRelation.ARTtableSecondaryDesc);
            relations.Add(sqlRelation);
            return sqlRelation;
        }

        private static SqlRelation CreateRelation(List<SqlRelation> relations, ViewReportRelationRow drRelation, string primaryViewName, string secondaryViewName) {
            SqlRelation sqlRelation = new SqlRelationVV((ERelationType)drRelation.RelationType, primaryViewName, drRelation.ARTtablePrimaryDesc, secondaryViewName, drRelation.ARTtableSecondaryDesc);
            relations.Add(sqlRelation);
            return sqlRelation;
        }



        public static ds1.DictTableRow GetDictTable(DictTableDataTable dtDictTables, int idItem) {
            ds1.DictTableRow[] drTables = (DictTableRow[])dtDictTables.Select(string.Format("{0}={1}", dtDictTables.IDDictTableColumn.ColumnName, idItem));
            if (drTables.Length == 1) {
                return drTables[0];
            }
            else if (drTables.Length > 0) {
                throw new Exception("While generating SQL fetched multiple dictionary tables with the same id.");
            }

            return null;
        }

        public static ds1.DictColumnRow GetDictColumn(DictColumnDataTable dtDictColumns, DataColumn column, string value) {
            ds1.DictColumnRow[] drDictColumns = (ds1.DictColumnRow[])dtDictColumns.Select(string.Format("{0}='{1}'", column.ColumnName, Common.EscapeValueForSqlQuotes(value)));
            if (drDictColumns.Length == 1) {
                return drDictColumns[0];
            }
            else if (drDictColumns.Length > 1) {
                throw new Exception("While generating SQL fetched multiple dictionary table columns of the same name.");
            }

            return null;
        }

        private static ViewReportItemColumnRow[] GetItemColumns(ViewReportItemColumnDataTable dtAllColumns, string itemDescription) {
            string whereClause = string.Format("{0}='{1}'", dtAllColumns.TableDescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(itemDescription));
            return (ViewReportItemColumnRow[])dtAllColumns.Select(whereClause);
        }

        private static List<DictCriteria> GenerateDictCriteriaList(ds1.DictTableRow drDictTable, ds1.DictColumnRow drDictColumn, ViewCriteriasRow[] drDictCriterias) {
            AnyDB anyDB = Current.anyDB;
            EColumnType columnType = anyDB.GetColumnType(drDictColumn.DataType, drDictColumn.IsMaxLengthNull() ? null : new int?(drDictColumn.MaxLength));

            //build criteria list
            List<DictCriteria> dictCriterias = new List<DictCriteria>(drDictCriterias.Length);

            int IDDictColumn = drDictColumn.IDDictColumn;

            switch (columnType) {
                case EColumnType.number: {
                        foreach (ViewCriteriasRow drDictCriteria in drDictCriterias) {
                            DictCriteria sqlDictCriteria = null;
                            EContinuation continuation = drDictCriteria.IsAndOrNull() || drDictCriteria.AndOr ? EContinuation.and : EContinuation.or;
                            if (!drDictCriteria.IsValueSingleNull()) {
                                SqlNumber sqlNumber = SqlNumber.FromString(drDictCriteria.ValueSingle);
                                if (sqlNumber != null) {
                                    sqlDictCriteria = new DictCriteriaSingleValue(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlNumber, IDDictColumn);
                                }
                            }
                            else if (!drDictCriteria.IsValueMinNull() && !drDictCriteria.IsValueMaxNull()) {
                                SqlNumber sqlNumberMin = SqlNumber.FromString(drDictCriteria.ValueMin);
                                SqlNumber sqlNumberMax = SqlNumber.FromString(drDictCriteria.ValueMax);
                                if (sqlNumberMin != null && sqlNumberMax != null) {
                                    sqlDictCriteria = new DictCriteriaRange(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlNumberMin, sqlNumberMax, IDDictColumn);
                                }
                            }
                            else if (!drDictCriteria.IsValueListNull()) {
                                List<string> strList = XmlManager.XmlStringToValues(drDictCriteria.ValueList);
                                SqlList<SqlNumber> sqlNumberList = SqlNumber.ListFromListOfStrings(strList);
                                if (sqlNumberList != null) {
                                    sqlDictCriteria = new DictCriteriaList(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlNumberList, IDDictColumn);
                                }
                            }

                            if (sqlDictCriteria != null) {
                                dictCriterias.Add(sqlDictCriteria);
                            }
                        }
                    }
                break;
                case EColumnType.date: {
                        foreach (ViewCriteriasRow drDictCriteria in drDictCriterias) {
                            DictCriteria sqlDictCriteria = null;
                            EContinuation continuation = drDictCriteria.IsAndOrNull() || drDictCriteria.AndOr ? EContinuation.and : EContinuation.or;
                            if (!drDictCriteria.IsValueSingleNull()) {
                                SqlDate sqlDate = SqlDate.FromString(drDictCriteria.ValueSingle);
                                if (sqlDate != null) {
                                    sqlDictCriteria = new DictCriteriaSingleValue(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlDate, IDDictColumn);
                                }
                            }
                            else if (!drDictCriteria.IsValueMinNull() && !drDictCriteria.IsValueMaxNull()) {
                                SqlDate sqlDateMin = SqlDate.FromString(drDictCriteria.ValueMin);
                                SqlDate sqlDateMax = SqlDate.FromString(drDictCriteria.ValueMax);
                                if (sqlDateMin != null && sqlDateMax != null) {
                                    sqlDictCriteria = new DictCriteriaRange(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlDateMin, sqlDateMax, IDDictColumn);
                                }
                            }
                            else if (!drDictCriteria.IsValueListNull()) {
                                List<string> strList = XmlManager.XmlStringToValues(drDictCriteria.ValueList);
                                SqlList<SqlDate> sqlDateList = SqlDate.ListFromListOfStrings(strList);
                                if (sqlDateList != null) {
                                    sqlDictCriteria = new DictCriteriaList(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlDateList, IDDictColumn);
                                }
                            }

                            if (sqlDictCriteria != null) {
                                dictCriterias.Add(sqlDictCriteria);
                            }
                        }
                    }
                    break;
                default: { //text
                        foreach (ViewCriteriasRow drDictCriteria in drDictCriterias) {
                            DictCriteria sqlDictCriteria = null;
                            EContinuation continuation = drDictCriteria.IsAndOrNull() || drDictCriteria.AndOr ? EContinuation.and : EContinuation.or;
                            if (!drDictCriteria.IsValueSingleNull()) {
                                sqlDictCriteria = new DictCriteriaSingleValue(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, new SqlText(drDictCriteria.ValueSingle), IDDictColumn);
                            }
                            else if (!drDictCriteria.IsValueMinNull() && !drDictCriteria.IsValueMaxNull()) {
                                sqlDictCriteria = new DictCriteriaRange(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, new SqlText(drDictCriteria.ValueMin), new SqlText(drDictCriteria.ValueMax), IDDictColumn);
                            }
                            else if (!drDictCriteria.IsValueListNull()) {
                                List<string> strList = XmlManager.XmlStringToValues(drDictCriteria.ValueList);
                                SqlList<SqlText> sqlTextList = SqlText.ListFromListOfStrings(strList);
                                if (sqlTextList != null) {
                                    sqlDictCriteria = new DictCriteriaList(drDictTable.Description, drDictColumn.Name, continuation, (ECriteriaType)drDictCriteria.CriteriaType, sqlTextList, IDDictColumn);
                                }
                            }

                            if (sqlDictCriteria != null) {
                                dictCriterias.Add(sqlDictCriteria);
                            }
                        }
                    }
                    break;
            }

            return dictCriterias;
        }


    }
}
