/*
 * Keeps the report designer's column state for the session: a CReportColumns buffer and a cached
 * SqlColumn list built from it, both kept in the session container and created on first read. The
 * select, exclude and fill methods set flags, output order, grouping and sorting on
 * ViewReportItemColumn rows. The rename and delete methods change those rows and then pass the
 * change to the criteria and relation managers and, outside the temporary variant, the formula
 * manager, so names stay in step. The cached SqlColumn list is rebuilt from the buffer's selected
 * rows when it is empty or was stored for another report, and Clear forces that. The subtotal
 * helpers read either the buffer or a column table loaded for a named report.
 */
using System;
using System.Collections.Generic;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2DataSets.ds1TableAdapters;
using System.Data;
using eXPorter2Logic.sql;

namespace eXPorter2Logic
{
    public class CReportColumnsManager
    {
        /// <summary>
        /// Session-scoped buffer of report item columns. When the session holds none, or holds a
        /// value of another type, the getter creates an empty CReportColumns and stores it through
        /// the setter, so callers never get null.
        /// </summary>
        public static CReportColumns reportColumns
        {
            get
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;

                CReportColumns rColumns = sessionContainer[SKeys.EP_ReportColumns] as CReportColumns;
                if (rColumns == null)
                {
                    rColumns = new CReportColumns();
                    reportColumns = rColumns;
                }

                return rColumns;
            }
            set
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;
                sessionContainer[SKeys.EP_ReportColumns] = value;
            }
        }

        #region Columns
        /// <summary>
        /// Marks the column as excluded from output and clears its grouping, so an excluded column
        /// keeps no group function or group-by order.
        /// </summary>
        public static void ExcludeColumn(dsViewReport.ViewReportItemColumnRow drColumn)
        {
            drColumn.Exclude = true;
            drColumn.SetGroupFunctionNull();
            drColumn.SetGroupByOrderNull();
        }

        /// <summary>
        /// Selects one column with no checked list, so it gets the base from
        /// CReportColumns.GetOutputColumnsCount(dtAllColumns) as its OutputSequence. For example, a
        /// count of 4 gives the column position 4.
        /// </summary>
        public static void SelectColumn(dsViewReport.ViewReportItemColumnRow drColumn,
            dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            int seqBase = CReportColumns.GetOutputColumnsCount(dtAllColumns);

            SelectColumns(new List<dsViewReport.ViewReportItemColumnRow>() { drColumn }, null, seqBase);
        }

        /// <summary>
        /// Same as the overload above, using the session buffer's column table.
        /// </summary>
        public static void SelectColumn(dsViewReport.ViewReportItemColumnRow drColumn)
        {
            SelectColumn(drColumn, reportColumns.dtAllColumns);
        }

        public static void SelectColumns(List<dsViewReport.ViewReportItemColumnRow> drColumns,
            List<KeyValuePair<string, int>> checkedSequenceList, int outputSequenceBase)
        {
            SelectColumns(drColumns, checkedSequenceList, outputSequenceBase, reportColumns.dtAllColumns);
        }

        /// <summary>
        /// Marks columns as selected and gives newly selected ones an output position; rows already
        /// selected keep their OutputSequence. A new row gets outputSequenceBase plus the index of
        /// the first checkedSequenceList entry whose key equals its TableDescription and whose
        /// value equals its Sequence. Without a match, or with a null list, it gets the base
        /// itself, so several unmatched rows can share one position.
        /// </summary>
        public static void SelectColumns(List<dsViewReport.ViewReportItemColumnRow> drColumns,
            List<KeyValuePair<string, int>> checkedSequenceList,
            int outputSequenceBase,
            dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            // Grouping counts as in use when any row in the table has a non-null GroupFunction. In
            // that case every row passed here gets GroupFunction 0 and GroupByOrder int.MaxValue,
            // including rows that were already selected.
            DataRow[] rows = dtAllColumns.Select(string.Format("{0} IS NOT NULL", dtAllColumns.GroupFunctionColumn.ColumnName));
            bool reportUsesGrouping = rows.Length > 0;
            int outputSequence;
            foreach (dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
            {
                outputSequence = outputSequenceBase;
                if (!drColumn.IsSelected)
                {
                    if (checkedSequenceList != null)
                    {
                        // Example: base 5 and list [("Orders",3),("Clients",1)]. A row with
                        // TableDescription "Clients" and Sequence 1 matches at index 1 and gets
                        // OutputSequence 6.
                        for (int i = 0; i < checkedSequenceList.Count; i++)
                        {
                            KeyValuePair<string, int> kvp = checkedSequenceList[i];
                            if (kvp.Key == drColumn.TableDescription)
                                if (checkedSequenceList[i].Value == drColumn.Sequence)
                                {
                                    outputSequence += i;
                                    break;
                                }
                        }
                    }
                    drColumn.IsSelected = true;
                    drColumn.OutputSequence = outputSequence;
                }
                if (reportUsesGrouping)
                {
                    drColumn.GroupFunction = 0;
                    drColumn.GroupByOrder = int.MaxValue;
                }
            }
        }

        /// <summary>
        /// Renames a column inside one report item and carries the new name into criteria,
        /// relations and formulas. If the buffer has no such item, nothing changes and the method
        /// returns false. No matching row leaves the buffer as is but still forwards the rename,
        /// while more than one match throws before anything is forwarded. The result is what
        /// RelationManager.OnColumnRename returns.
        /// </summary>
        public static bool ActualOnColumnRename(string itemDescription, string oldColumnDescription, string newColumnDescription)
        {
            if (reportColumns.ContainsItem(itemDescription))
            {
                // The old description sits between single quotes in the filter expression, so it
                // goes through Common.EscapeValueForSqlQuotes first.
                string filterExpr = string.Format("{0}='{1}'",
                    reportColumns.dtAllColumns.DescriptionColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(oldColumnDescription));

                dsViewReport.ViewReportItemColumnRow[] rows = reportColumns.GetColumns(itemDescription, filterExpr);
                if (rows.Length == 1)
                {
                    dsViewReport.ViewReportItemColumnRow drColumn = rows[0];
                    drColumn.Description = newColumnDescription;

                }
                else if (rows.Length > 1)
                {
                    throw new Exception("While renaming a column in an item from Report the select query returned more than 1 row.");
                }

                ReportCriteriaManager.OnColumnRename(itemDescription, oldColumnDescription, newColumnDescription);

                bool relationRenamed = RelationManager.OnColumnRename(itemDescription, oldColumnDescription, newColumnDescription);

                CFormulaManager.OnColumnRename(itemDescription, oldColumnDescription, newColumnDescription);

                return relationRenamed;
            }
            else
                return false;
        }

        /// <summary>
        /// Same rename as ActualOnColumnRename, but applied to the column table, relation table and
        /// criteria list passed in, with no formula update and no result.
        /// </summary>
        public static void ActualOnColumnRename_Temporary(string itemDescription, string oldColumnDescription, string newColumnDescription,
            dsViewReport.ViewReportItemColumnDataTable dtColumns,
            dsViewReport.ViewReportRelationDataTable dtRelations,
            List<ReportCriteria<IField>> criterias)
        {
            if (CReportColumns.ContainsItem(itemDescription, dtColumns))
            {
                string filterExpr = string.Format("{0}='{1}'",
                    dtColumns.DescriptionColumn.ColumnName,
                    Common.EscapeValueForSqlQuotes(oldColumnDescription));

                dsViewReport.ViewReportItemColumnRow[] rows = CReportColumns.GetColumns(itemDescription, filterExpr, dtColumns);
                if (rows.Length == 1)
                {
                    dsViewReport.ViewReportItemColumnRow drColumn = rows[0];
                    drColumn.Description = newColumnDescription;

                }
                else if (rows.Length > 1)
                {
                    throw new Exception("While renaming a column in an item from Report the select query returned more than 1 row.");
                }

                ReportCriteria_AdvManager.OnColumnRename_Temporary(itemDescription, oldColumnDescription, newColumnDescription, criterias);

                RelationManager.OnColumnRename_Temporary(itemDescription, oldColumnDescription, newColumnDescription, dtRelations);
            }
        }
        #endregion

        #region Report Items
        /// <summary>
        /// Removes the report item with the given description, then renumbers the remaining items
        /// that share its Name. Before the row goes, its relations, criteria, buffered columns and
        /// formulas are dropped through their managers. Each remaining same-named item then gets
        /// the description that DesignerManager.GenerateRepeatedReportItemDescription builds from
        /// its index. Any changed description is renamed in the buffer, the row, relations,
        /// criteria and formulas. No match does nothing, and several matches throw before anything
        /// changes.
        /// </summary>
        public static void ActualOnDelete(string reportItemDesc)
        {
            dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();

            dsViewReport.ViewReportItemRow[] rows = (dsViewReport.ViewReportItemRow[])
                dtReportItems.Select(string.Format("{0}='{1}'", dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(reportItemDesc)));
            if (rows.Length == 1)
            {
                dsViewReport.ViewReportItemRow drReportItem = rows[0];

                RelationManager.RemoveByReportItems(new List<dsViewReport.ViewReportItemRow>() { drReportItem });

                ReportCriteriaManager.RemoveCriterias(reportItemDesc);

                if (reportColumns.ContainsItem(drReportItem.Description))
                    reportColumns.RemoveItem(drReportItem.Description);

                CFormulaManager.OnReportItemDelete(drReportItem);

                // The Name filter and sort are built before Rows.Remove, while the row still
                // belongs to the table. After removal, the selection holds only the siblings.
                string filter = string.Format("{0}='{1}'", dtReportItems.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(drReportItem.Name));
                string sort = dtReportItems.NameColumn.ColumnName;
                dtReportItems.Rows.Remove(drReportItem);
                rows = (dsViewReport.ViewReportItemRow[])
                    dtReportItems.Select(filter, sort);

                if (rows.Length > 0)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        dsViewReport.ViewReportItemRow drRI = rows[i];

                        string oldDesc = drRI.Description;

                        // The index i is the position after removal. Deleting the first of three
                        // same-named items moves the other two from positions 1 and 2 to 0 and 1,
                        // which can change both descriptions.
                        string newDesc = DesignerManager.GenerateRepeatedReportItemDescription(
                            drRI.Name, i, dtReportItems.DescriptionColumn.MaxLength);
                        if (oldDesc != newDesc)
                        {
                            if (reportColumns.ContainsItem(oldDesc))
                                reportColumns.RenameItem(oldDesc, newDesc);

                            drRI.Description = newDesc;

                            RelationManager.RenameItems(oldDesc, newDesc);

                            ReportCriteriaManager.OnReportItemRename(oldDesc, newDesc);

                            CFormulaManager.OnReportItemRename(oldDesc, newDesc);
                        }
                    }
                }
            }
            else if (rows.Length > 1)
            {
                // rows still holds the description lookup here, because it is only reassigned
                // inside the branch above.
                throw new Exception("While removing an item from Report the select query returned more than 1 row.");
            }
        }
        #endregion

        #region Columns (SqlColumn)
        /// <summary>
        /// SqlColumn list for the current report, cached in the session with the report type and
        /// name it was built for. The getter rebuilds it from the buffer when nothing is cached. It
        /// also rebuilds when a type was stored and either the type or the name differs from
        /// DesignerParamsManager's current values. A list stored with a null type is reused as is.
        /// The setter stamps the current type and name next to the list.
        /// </summary>
        public static List<SqlColumn> Columns
        {
            get
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;

                List<SqlColumn> sqlColumns = sessionContainer[SKeys.ReportCriteria_Columns] as List<SqlColumn>;
                EReport? reportType = sessionContainer[SKeys.ReportCriteria_Columns_ReportType] as EReport?;
                string reportName = sessionContainer[SKeys.ReportCriteria_Columns_ReportName] as string;

                if (sqlColumns == null ||
                    (reportType != null && (DesignerParamsManager.reportType != reportType ||
                    DesignerParamsManager.reportName != reportName)))
                {
                    sqlColumns = FetchColumns();
                    Columns = sqlColumns;
                }

                return sqlColumns;
            }
            set
            {
                ISessionContainer sessionContainer = Containers.SessionContainer;
                sessionContainer[SKeys.ReportCriteria_Columns] = value;
                sessionContainer[SKeys.ReportCriteria_Columns_ReportType] = DesignerParamsManager.reportType;
                sessionContainer[SKeys.ReportCriteria_Columns_ReportName] = DesignerParamsManager.reportName;
            }
        }

        /// <summary>
        /// Drops the cached list and its stamp, so the next read of Columns rebuilds it.
        /// </summary>
        public static void Clear()
        {
            ISessionContainer sessionContainer = Containers.SessionContainer;
            sessionContainer[SKeys.ReportCriteria_Columns] = null;
            sessionContainer[SKeys.ReportCriteria_Columns_ReportType] = null;
            sessionContainer[SKeys.ReportCriteria_Columns_ReportName] = null;
        }

        /// <summary>
        /// Wraps the buffer's selected rows (IsSelected=1), ordered by OutputSequence, as
        /// SqlColumns, then qualifies their display names with the item description.
        /// </summary>
        private static List<SqlColumn> FetchColumns()
        {
            List<SqlColumn> sqlColumns = new List<SqlColumn>();

            string filterExpr = string.Format("{0}=1", reportColumns.dtAllColumns.IsSelectedColumn.ColumnName);
            string sortExpr = reportColumns.dtAllColumns.OutputSequenceColumn.ColumnName;
            dsViewReport.ViewReportItemColumnRow[] rows = (dsViewReport.ViewReportItemColumnRow[])
                reportColumns.dtAllColumns.Select(filterExpr, sortExpr);
            foreach (dsViewReport.ViewReportItemColumnRow dr in rows)
            {
                sqlColumns.Add(SqlColumn.Make(dr, dr.Name, null));
            }

            MakeUniqueColumnDisplayNames(sqlColumns);

            return sqlColumns;
        }

        /// <summary>
        /// Rewrites every column's displayName as "item.column": reportItemDesc "Orders" and
        /// columnDesc "Amount" give "Orders.Amount". Two items with a same-named column therefore
        /// get different names. The names are unique only as far as item descriptions, and column
        /// descriptions within an item, are.
        /// </summary>
        public static void MakeUniqueColumnDisplayNames(List<SqlColumn> columns)
        {
            for (int i = 0; i < columns.Count; i++)
            {
                SqlColumn column = columns[i];

                column.displayName = GetFullDisplayName(column);
            }
        }

        private static string GetFullDisplayName(SqlColumn column)
        {
            return string.Format("{0}.{1}", column.reportItemDesc, column.columnDesc);
        }
        #endregion

        /// <summary>
        /// The item's columns in the report's column buffer. An item that has none there yet gets
        /// the columns of its view or dictionary table first.
        /// </summary>
        public static dsViewReport.ViewReportItemColumnRow[] GetReportItemColumns(dsViewReport.ViewReportItemRow drReportItem)
        {
            // The load happens on the first request only; later calls skip it and read the buffer
            // as it stands.
            if (!reportColumns.ContainsItem(drReportItem.Description))
            {
                // View items are looked up by dictionary name and item name. Other items are
                // looked up by IDItem, with Current.anyDB.GetColumnType passed along.
                dsViewReport.ViewReportItemColumnDataTable dt = drReportItem.IsView
                    ? CManagerReportItemColumns.GetViewColumns(DesignerParamsManager.dictName, drReportItem.Name)
                    : CManagerReportItemColumns.GetDictTableColumns(drReportItem.IDItem, Current.anyDB.GetColumnType);
                reportColumns.CopyColumnsFrom(drReportItem.Description, dt);
            }
            return reportColumns.GetColumns(drReportItem.Description, null);
        }

        #region Subtotals
        /// <summary>
        /// Subtotal rows for a report given by name and dictionary, built without touching the
        /// session buffer. Each item's report-table columns are loaded into a fresh column table
        /// under the item's description. The report's computed-field table, if it has one, is
        /// loaded under SqlComputedField.computedFieldReportItemName.
        /// </summary>
        public static List<dsViewReport.ViewReportItemColumnRow> GetSubtotalsData_UsedInLP(string epName, string dictName)
        {
            dsViewReport.ViewReportItemDataTable dtReportItems = (dsViewReport.ViewReportItemDataTable)
                ((DataTable)CManagerReportItems.GetEPItems(epName, dictName)).Copy();

            dsViewReport.ViewReportItemColumnDataTable dtAllColumns = new dsViewReport.ViewReportItemColumnDataTable();

            foreach (dsViewReport.ViewReportItemRow dr in dtReportItems)
            {
                CReportColumns.LoadColumnsOfReportTable(dtAllColumns, dr.IDReportTable, dr.Description);
            }

            int? tableID = CManagerReport.GetComputedFieldReportTableID(epName, dictName);
            if (tableID != null)
                CReportColumns.LoadColumnsOfReportTable(dtAllColumns, tableID.Value, SqlComputedField.computedFieldReportItemName);

            return GetSubtotalsData(dtAllColumns);
        }

        public static List<dsViewReport.ViewReportItemColumnRow> GetSubtotalsData_UsedInEP()
        {
            dsViewReport.ViewReportItemColumnDataTable dtAllColumns = reportColumns.dtAllColumns;

            return GetSubtotalsData(dtAllColumns);
        }

        /// <summary>
        /// Returns the selected, non-excluded rows in two runs. First come rows with a
        /// SubtotalFunction, ordered by that function and then by OutputSequence. Then come rows
        /// without one, in OutputSequence order. Example: rows at positions 1, 2 and 3 where only
        /// row 3 has a subtotal come back as 3, 1, 2.
        /// </summary>
        private static List<dsViewReport.ViewReportItemColumnRow> GetSubtotalsData(dsViewReport.ViewReportItemColumnDataTable dtAllColumns)
        {
            List<dsViewReport.ViewReportItemColumnRow> rows = new List<dsViewReport.ViewReportItemColumnRow>();
            string sortExpr = string.Format("{0}, {1}",
                dtAllColumns.SubtotalFunctionColumn.ColumnName,
                dtAllColumns.OutputSequenceColumn.ColumnName);
            dsViewReport.ViewReportItemColumnRow[] selectedRows_SubtotalNotNull = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(
                string.Format("{0}=1 AND {1}=0 AND {2} IS NOT NULL",
                dtAllColumns.IsSelectedColumn.ColumnName,
                dtAllColumns.ExcludeColumn.ColumnName,
                dtAllColumns.SubtotalFunctionColumn.ColumnName), sortExpr);
            rows.AddRange(selectedRows_SubtotalNotNull);


            dsViewReport.ViewReportItemColumnRow[] selectedRows_SubtotalNull = (dsViewReport.ViewReportItemColumnRow[])dtAllColumns.Select(
                string.Format("{0}=1 AND {1}=0 AND {2} IS NULL",
                dtAllColumns.IsSelectedColumn.ColumnName,
                dtAllColumns.ExcludeColumn.ColumnName,
                dtAllColumns.SubtotalFunctionColumn.ColumnName), sortExpr);
            rows.AddRange(selectedRows_SubtotalNull);

            return rows;
        }
        #endregion

        #region CF DictColumn
        /// <summary>
        /// Returns the SQL operation text for CFOperation followed by CFValue, or null unless both
        /// are set.
        /// </summary>
        public static string GetDictColumnCF_DEPRECATED(ds1.DictColumnRow drColumn)
        {
            EDictCFOperation? cfOperation = drColumn.IsCFOperationNull() ? null : (EDictCFOperation?)drColumn.CFOperation;
            double? cfValue = drColumn.IsCFValueNull() ? null : (double?)drColumn.CFValue;

            if (cfOperation != null && cfValue != null)
            {
                return string.Format("{0}{1}",
                    CEnumToString.GetDictCFSqlOperation(cfOperation.Value),
                    cfValue.Value);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns anyDB's start text under the same test as GetDictColumnCFEnd (CFOperation and
        /// CFValue both set). For a given row the two results are therefore both null or both
        /// non-null.
        /// </summary>
        public static string GetDictColumnCFStart(ds1.DictColumnRow drColumn, AnyDB anyDB)
        {
            EDictCFOperation? cfOperation = drColumn.IsCFOperationNull() ? null : (EDictCFOperation?)drColumn.CFOperation;
            double? cfValue = drColumn.IsCFValueNull() ? null : (double?)drColumn.CFValue;

            if (cfOperation != null && cfValue != null)
            {
                return anyDB.GetDictColumnCFStart();
            }
            else
            {
                return null;
            }
        }

        public static string GetDictColumnCFEnd(ds1.DictColumnRow drColumn, AnyDB anyDB)
        {
            EDictCFOperation? cfOperation = drColumn.IsCFOperationNull() ? null : (EDictCFOperation?)drColumn.CFOperation;
            double? cfValue = drColumn.IsCFValueNull() ? null : (double?)drColumn.CFValue;

            if (cfOperation != null && cfValue != null)
            {
                // Same operation-plus-value text as GetDictColumnCF_DEPRECATED, passed to anyDB so
                // the database-specific end text can include it.
                string cfOpVal = string.Format("{0}{1}",
                    CEnumToString.GetDictCFSqlOperation(cfOperation.Value),
                    cfValue.Value);

                return anyDB.GetDictColumnCFEnd(cfOpVal);
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Column row FILL
        /// <summary>
        /// Passes the SqlColumn's exclude, grouping and sorting settings to the overload below.
        /// </summary>
        public static void FillColumnRow(dsViewReport.ViewReportItemColumnRow drItemColumn, SqlColumn column, ref int outputSequence)
        {
            FillColumnRow(drItemColumn, column.exclude, column.groupFunction, column.groupOrder,
                column.sortDirection, column.sortNum, ref outputSequence);
        }

        /// <summary>
        /// Writes one column's state into its row and advances the caller's counter. A null row is
        /// skipped and leaves outputSequence unchanged. Otherwise the row is selected and takes the
        /// current value as OutputSequence, and the counter goes up by one: called with 3, the row
        /// gets 3 and the caller sees 4.
        /// </summary>
        public static void FillColumnRow(dsViewReport.ViewReportItemColumnRow drItemColumn, bool exclude,
            EColumnFunction? groupFunction, int? groupOrder,
            System.Web.UI.WebControls.SortDirection? sortDirection, int? sortNum, ref int outputSequence)
        {
            if (drItemColumn != null)
            {
                drItemColumn.IsSelected = true;
                drItemColumn.Exclude = exclude;
                drItemColumn.OutputSequence = outputSequence++;
                
                // Group function and order are stored only as a pair; if either is missing, both
                // are cleared.
                if (groupFunction != null && groupOrder != null)
                {
                    drItemColumn.GroupFunction = (byte)groupFunction;
                    drItemColumn.GroupByOrder = groupOrder.Value;
                }
                else
                {
                    drItemColumn.SetGroupFunctionNull();
                    drItemColumn.SetGroupByOrderNull();
                }

                // Sorting likewise needs both values. SortDirection is stored as a flag that is
                // true for Descending and false otherwise.
                if (sortDirection != null && sortNum != null)
                {
                    drItemColumn.SortDirection = sortDirection == System.Web.UI.WebControls.SortDirection.Descending;
                    drItemColumn.SortNum = sortNum.Value;
                }
                else
                {
                    drItemColumn.SetSortDirectionNull();
                    drItemColumn.SetSortNumNull();
                }
            }
        }
        #endregion
    }
}
