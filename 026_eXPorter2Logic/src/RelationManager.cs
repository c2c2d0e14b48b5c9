/*
 * Keeps the report designer's list of table-to-table relations in the session container and keeps
 * it in step with report items, columns and the relations dictionary. GetRelations is the entry
 * point: it returns the buffered table when it still belongs to the current report type and name.
 * Otherwise it builds a new table from dictionary relations, an EP report or a view, and
 * SetRelations buffers it. Relations are matched mostly by table and column descriptions, so the
 * add, remove and rename methods look rows up by description rather than by ID.
 * GetColumnRelationIndices merges relations that share a column into groups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2DataRepo;
namespace eXPorter2Logic
{
    /// <summary>
    /// Static helpers only; all state lives in the session container under the SKeys.Relations
    /// keys, so every method works on whatever report the DesignerParamsManager values currently
    /// point to.
    /// </summary>
    public class RelationManager
    {
        /// <summary>
        /// Adds generated dictionary relations that touch any newly added non-view report item,
        /// then refreshes column selection for the whole relation table.
        /// </summary>
        public static void AddByReportItems(List<dsViewReport.ViewReportItemRow> addedItems)
        {
            // This can build and buffer the table itself when nothing valid is buffered, so dt is
            // the live session table and rows added to it persist.
            dsViewReport.ViewReportRelationDataTable dt = GetRelations();
            dsViewReport.ViewReportItemDataTable dtTables = CReportItemManager.GetReportItems();
            // Relations are regenerated for all report items, not only the added ones, and the
            // filter below keeps those touching an added item. The new rows are created by dt,
            // which matters because a DataRow can only be added to the table that created it.
            var dict = GenerateRelations(dt, dtTables);
            foreach (var r in dict)
            {
                foreach (var i in addedItems)
                {
                    if (!i.IsView)
                    {
                        // If report items are found in generated relations.
                        if (r.ARTtablePrimaryDesc == i.Description || r.ARTtableSecondaryDesc == i.Description)
                        {
                            // Check if there already exists a relation similar to this.
                            if (dt.Select(string.Format("{0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}'", dt.ARTtablePrimaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTtablePrimaryDesc), dt.ARTtableSecondaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTtableSecondaryDesc), dt.ARTcolumnPrimaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTcolumnPrimaryDesc), dt.ARTcolumnSecondaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTcolumnSecondaryDesc))).Length == 0)
                            {
                                // If no existing relations are found, add it to the list.
                                dt.AddViewReportRelationRow(r);
                            }
                            // Stops at the first matching added item, so a generated relation is
                            // checked and added at most once even when both of its tables were
                            // just added.
                            break;
                        }
                    }
                }
            }
            // Runs even when nothing was added, so column selection always reflects the full
            // current relation set.
            DesignerManager.SelectColumnsUsedInRelations(dt);
        }
        /// <summary>
        /// Builds unattached relation rows for every dictionary relation whose two items are both
        /// non-view report items. Rows come from dtRelations.NewViewReportRelationRow, so only that
        /// table can accept them, and the caller must add them. Returns an empty list when there
        /// are no report items.
        /// </summary>
        public static List<dsViewReport.ViewReportRelationRow> GenerateRelations(dsViewReport.ViewReportRelationDataTable dtRelations, dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            // Check if initial report has any report items. 
            if (dtReportItems != null && dtReportItems.Count > 0)
            {
                // Dictionary relations are keyed by item ID, while the report works with
                // descriptions; the loops below translate IDs into descriptions.
                dsViewReport.ViewReportRelationDataTable dtDictRelations = CManagerReportRelations.GetDictRelations(DesignerParamsManager.dictName);
                List<int> lstReportTableIDs = new List<int>();
                foreach (var rowTable in dtReportItems)
                {
                    if (!rowTable.IsView)
                    {
                        // Views are left out, so dictionary relations never connect a view; both
                        // sides of each generated row get IsView false.
                        lstReportTableIDs.Add(rowTable.IDItem);
                    }
                }

                string listAllTableIDsString = Utils.ListToStringForSql(lstReportTableIDs);
                // When ListToStringForSql returns null, no dictionary lookup happens and the
                // method falls through to an empty list.
                if (listAllTableIDsString != null)
                {
                    // Fetch relations for all initial tables.
                    var allInitialTableRelations = (dsViewReport.ViewReportRelationRow[])dtDictRelations.Select(String.Format("({0} in {1}) AND ({2} in {1})", dtDictRelations.IDItemPrimaryColumn.ColumnName, listAllTableIDsString, dtDictRelations.IDItemSecondaryColumn.ColumnName));

                    // Sized for one row per dictionary relation, but the count can grow when an
                    // item ID appears in several report items.
                    List<dsViewReport.ViewReportRelationRow> newRelations = new List<dsViewReport.ViewReportRelationRow>(allInitialTableRelations.Length);
                    foreach (dsViewReport.ViewReportRelationRow relRow in allInitialTableRelations)
                    {
                        // The same dictionary table can be on the report several times under
                        // different descriptions. Example: item 5 as "Orders" and "Orders 2" plus
                        // item 7 once gives two primary rows and one secondary row, so one
                        // dictionary relation 5→7 yields two relation rows.
                        var primaryTableRows = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(String.Format("{0}={1} AND {2}=0", dtReportItems.IDItemColumn.ColumnName, relRow.IDItemPrimary, dtReportItems.IsViewColumn.ColumnName));
                        var secondaryTableRows = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(String.Format("{0}={1} AND {2}=0", dtReportItems.IDItemColumn.ColumnName, relRow.IDItemSecondary, dtReportItems.IsViewColumn.ColumnName));

                        // Add relations.
                        foreach (dsViewReport.ViewReportItemRow primaryRow in primaryTableRows)
                        {
                            // Every primary/secondary pairing gets its own row; with no matching
                            // secondary rows, no row is produced for that pairing.
                            foreach (dsViewReport.ViewReportItemRow secondaryRow in secondaryTableRows)
                            {
                                // Add as a new row.
                                dsViewReport.ViewReportRelationRow newRow = dtRelations.NewViewReportRelationRow();
                                newRow.PrimaryColumnName = relRow.PrimaryColumnName;
                                newRow.SecondaryColumnName = relRow.SecondaryColumnName;
                                newRow.IDItemPrimary = relRow.IDItemPrimary;
                                newRow.IDItemSecondary = relRow.IDItemSecondary;
                                // Generated rows already come from the dictionary, so they are
                                // never offered for adding back to it.
                                newRow.CanAddToDictionary = false;
                                newRow.Operator = relRow.Operator;
                                newRow.RelationType = relRow.RelationType;
                                newRow.IsViewPrimary = false;
                                newRow.IsViewSecondary = false;
                                newRow.ARTtablePrimaryDesc = primaryRow.Description;
                                newRow.ARTtableSecondaryDesc = secondaryRow.Description;

                                // Fetch columns.
                                var primaryColumns = CReportColumnsManager.GetReportItemColumns(primaryRow);
                                // Column descriptions are looked up per report item because the
                                // same column name can carry a different description in each copy
                                // of a table.
                                var secondaryColumns = CReportColumnsManager.GetReportItemColumns(secondaryRow);
                                foreach(dsViewReport.ViewReportItemColumnRow priColumn in primaryColumns)
                                {
                                    // Matched by column name, the value copied from the dictionary
                                    // relation; the first match wins.
                                    if(priColumn.Name == newRow.PrimaryColumnName)
                                    {
                                        newRow.ARTcolumnPrimaryDesc = priColumn.Description;
                                        break;
                                    }
                                }
                                foreach(dsViewReport.ViewReportItemColumnRow secColumn in secondaryColumns)
                                {
                                    if(secColumn.Name == newRow.SecondaryColumnName)
                                    {
                                        newRow.ARTcolumnSecondaryDesc = secColumn.Description;
                                        break;
                                    }
                                }

                                // Both descriptions are needed because the rest of this class
                                // finds relations by description; a column missing from the item's
                                // column list stops the whole generation.
                                if (newRow.IsARTcolumnPrimaryDescNull() || newRow.IsARTcolumnSecondaryDescNull())
                                {
                                    throw new Exception("While adding relations couldn't find column description.");
                                }

                                newRelations.Add(newRow);
                            }
                        }
                    }
                    // The returned rows are still detached; callers add them with
                    // AddViewReportRelationRow.
                    return newRelations;
                }
            }
            return new List<dsViewReport.ViewReportRelationRow>();
        }

        /// <summary>
        /// Returns the session-buffered relations for the current report, or builds and buffers
        /// them. Relations reports are generated from the dictionary, EP reports and views are
        /// loaded by name. For any other report type the table stays null, and null is buffered.
        /// </summary>
        public static dsViewReport.ViewReportRelationDataTable GetRelations()
        {
            string dictName = DesignerParamsManager.dictName;
            var bufferContainer = Containers.SessionContainer;

            // A null result here also covers a buffer left over from another report, which
            // GetRelationsFromBufferOnly rejects.
            dsViewReport.ViewReportRelationDataTable dtRelations = GetRelationsFromBufferOnly();
            if (dtRelations == null)
            {
                if (DesignerParamsManager.reportType == EReport.Relations)
                {
                    // A fresh table is created first so GenerateRelations can make rows that this
                    // same table can accept.
                    dtRelations = new dsViewReport.ViewReportRelationDataTable();
                    dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();
                    var newRelations = GenerateRelations(dtRelations, dtReportItems);
                    foreach (var r in newRelations)
                    {
                        dtRelations.AddViewReportRelationRow(r);
                    }
                }
                else if (DesignerParamsManager.reportType == EReport.EpReport)
                {
                    dtRelations = CManagerReportRelations.OpenEP(DesignerParamsManager.reportName, dictName);
                }
                else if (DesignerParamsManager.reportType == EReport.View)
                {
                    dtRelations = CManagerReportRelations.OpenView(DesignerParamsManager.reportName, dictName);
                }
                // Report type and name are saved with the table so a later call can tell whether
                // the buffer still matches.
                SetRelations(dtRelations);
            }
            return dtRelations;
        }
        /// <summary>
        /// Stores the table with the current report type and name; GetRelationsFromBufferOnly
        /// compares against these two values to invalidate the buffer after switching reports.
        /// </summary>
        public static void SetRelations(dsViewReport.ViewReportRelationDataTable dtRelations)
        {
            ISessionContainer container = Containers.SessionContainer;
            container[SKeys.Relations] = dtRelations;
            container[SKeys.Relations_ReportType] = DesignerParamsManager.reportType;
            container[SKeys.Relations_ReportName] = DesignerParamsManager.reportName;
        }
        /// <summary>
        /// Reads the buffered table without ever building one, returning null when nothing is
        /// stored or when the stored type or name differs from the current report. Methods that
        /// should only touch existing relations use this.
        /// </summary>
        public static dsViewReport.ViewReportRelationDataTable GetRelationsFromBufferOnly()
        {
            ISessionContainer container = Containers.SessionContainer;
            dsViewReport.ViewReportRelationDataTable dtRelations = container[SKeys.Relations] as dsViewReport.ViewReportRelationDataTable;
            // The as cast turns a missing or differently typed value into null.
            EReport? reportType = container[SKeys.Relations_ReportType] as EReport?;
            string reportName = container[SKeys.Relations_ReportName] as string;
            // When no report type was stored, the name is not compared either and any stored table
            // is returned as is.
            if (
                dtRelations == null
                || (
                        reportType != null
                    && (DesignerParamsManager.reportType != reportType || DesignerParamsManager.reportName != reportName)
                )
            )
            {
                return null;
            }

            return dtRelations;
        }

        /// <summary>
        /// Fills in table descriptions and the CanAddToDictionary flag for a relation row that has
        /// report table IDs and column descriptions, for example one loaded from a saved report.
        /// </summary>
        public static void CompleteRelation(dsViewReport.ViewReportRelationRow drRelation)
        {
            dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();
            // Report items are matched by IDReportTable here, unlike GenerateRelations which
            // matches by IDItem.
            dsViewReport.ViewReportItemRow[] primaryReportItems = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(String.Format("{0}={1}", dtReportItems.IDReportTableColumn.ColumnName, drRelation.IDReportTablePrimary));
            dsViewReport.ViewReportItemRow[] secondaryReportItems = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(String.Format("{0}={1}", dtReportItems.IDReportTableColumn.ColumnName, drRelation.IDReportTableSecondary));

            // Unless exactly one report item matches each side, the row is not filled in and an
            // exception is thrown; the message names multiple rows, but zero matches also end
            // here.
            if (primaryReportItems.Length == 1 && secondaryReportItems.Length == 1)
            {
                dsViewReport.ViewReportItemRow primaryReportItem = primaryReportItems[0];
                dsViewReport.ViewReportItemRow secondaryReportItem = secondaryReportItems[0];
                drRelation.ARTtablePrimaryDesc = primaryReportItem.Description;
                drRelation.ARTtableSecondaryDesc = secondaryReportItem.Description;

                // Columns are searched within the item's description by column description, the
                // same key relations store.
                dsViewReport.ViewReportItemColumnRow[] primaryColumns = CReportColumnsManager.reportColumns.GetColumns(primaryReportItem.Description, String.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(drRelation.ARTcolumnPrimaryDesc)));
                dsViewReport.ViewReportItemColumnRow[] secondaryColumns = CReportColumnsManager.reportColumns.GetColumns(secondaryReportItem.Description, String.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(drRelation.ARTcolumnSecondaryDesc)));
                // Again, any count other than one on either side throws.
                if (primaryColumns.Length == 1 && secondaryColumns.Length == 1)
                {
                    drRelation.CanAddToDictionary = CanAddToDictionary(primaryReportItem, secondaryReportItem, primaryColumns[0], secondaryColumns[0]);
                }
                else
                {
                    throw new Exception("While loading relations column query returned multiple rows.");
                }
            }
            else
            {
                throw new Exception("While loading relations reportItems query returned multiple rows.");
            }
        }
        /// <summary>
        /// Validates and adds a relation given by table and column descriptions. Checks run in
        /// order: duplicate, then type consistency with other relations between the same two
        /// tables, then lookup of columns and report items. The return value tells the caller which
        /// check failed.
        /// </summary>
        public static EAddRelationResult AddRelation(string primaryTableDesc, string secondaryTableDesc, string primaryColumnDesc, string secondaryColumnDesc, EOperator relOperator, ERelationType relationType, bool typeConflictConfirmed, dsViewReport.ViewReportRelationDataTable dtRelations)
        {
            // A relation equals an existing one in either direction. Example: adding
            // Orders.CustID→Customers.ID is a duplicate if Customers.ID→Orders.CustID already
            // exists.
            if (dtRelations.Select(String.Format("({0}='{1}' AND {2}='{3}' AND {4}='{5}' AND {6}='{7}') OR ({0}='{3}' AND {2}='{1}' AND {4}='{7}' AND {6}='{5}')", dtRelations.ARTtablePrimaryDescColumn, Common.EscapeValueForSqlQuotes(primaryTableDesc), dtRelations.ARTtableSecondaryDescColumn, Common.EscapeValueForSqlQuotes(secondaryTableDesc), dtRelations.ARTcolumnPrimaryDescColumn, Common.EscapeValueForSqlQuotes(primaryColumnDesc), dtRelations.ARTcolumnSecondaryDescColumn, Common.EscapeValueForSqlQuotes(secondaryColumnDesc))).Length > 0)
            {
                return (EAddRelationResult.DuplicateRelationViolated);
            }
            else if (!CheckFamilyRelationTypes(typeConflictConfirmed, dtRelations, null, primaryTableDesc, secondaryTableDesc, relationType))
            {
                return (EAddRelationResult.FamilyTypeViolated);
            }
            else
            {
                dsViewReport.ViewReportItemColumnRow[] primaryColumns = CReportColumnsManager.reportColumns.GetColumns(primaryTableDesc, String.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(primaryColumnDesc)));
                dsViewReport.ViewReportItemColumnRow[] secondaryColumns = CReportColumnsManager.reportColumns.GetColumns(secondaryTableDesc, String.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(secondaryColumnDesc)));
                if (primaryColumns.Length == 1 && secondaryColumns.Length == 1)
                {
                    dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();

                    // The report item is found through the column's TableDescription, and IDItem
                    // and IsView come from it.
                    dsViewReport.ViewReportItemRow[] primaryReportItems = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(String.Format("{0}='{1}'", dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(primaryColumns[0].TableDescription)));
                    dsViewReport.ViewReportItemRow[] secondaryReportItems = (dsViewReport.ViewReportItemRow[])dtReportItems.Select(String.Format("{0}='{1}'", dtReportItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(secondaryColumns[0].TableDescription)));
                    if (primaryReportItems.Length == 1 && secondaryReportItems.Length == 1)
                    {
                        dsViewReport.ViewReportRelationRow newRow = dtRelations.NewViewReportRelationRow();
                        newRow.ARTcolumnPrimaryDesc = primaryColumnDesc;
                        newRow.ARTcolumnSecondaryDesc = secondaryColumnDesc;
                        newRow.ARTtablePrimaryDesc = primaryTableDesc;
                        newRow.ARTtableSecondaryDesc = secondaryTableDesc;
                        // IDItem values let CanAddToDictionary compare this relation with the
                        // dictionary's ID-keyed relations.
                        newRow.IDItemPrimary = primaryReportItems[0].IDItem;
                        newRow.IDItemSecondary = secondaryReportItems[0].IDItem;
                        newRow.IsViewPrimary = primaryReportItems[0].IsView;
                        newRow.IsViewSecondary = secondaryReportItems[0].IsView;
                        // Enums are stored as short in the typed row, which is why they are cast
                        // here and compared through int casts elsewhere.
                        newRow.Operator = (short)relOperator;
                        newRow.RelationType = (short)relationType;
                        newRow.PrimaryColumnName = primaryColumns[0].Name;
                        newRow.SecondaryColumnName = secondaryColumns[0].Name;

                        newRow.CanAddToDictionary = CanAddToDictionary(primaryReportItems[0], secondaryReportItems[0], primaryColumns[0], secondaryColumns[0]);

                        // The row is added to the table passed in, which can be the session table
                        // or a separate working table.
                        dtRelations.AddViewReportRelationRow(newRow);
                    }
                    else if (primaryReportItems.Length > 1 || secondaryReportItems.Length > 1)
                    {
                        throw new Exception("While adding relation query, tables returned multiple rows.");
                    }
                }
                else if (primaryColumns.Length > 1 || secondaryColumns.Length > 1)
                {
                    throw new Exception("While adding relation query, columns returned multiple rows.");
                }

                return (EAddRelationResult.Success);
            }
        }
        // Returns false only if confirmed variable is false and family check failed.
        public static bool CheckFamilyRelationTypes(bool confirmed, dsViewReport.ViewReportRelationDataTable dtRelations, dsViewReport.ViewReportRelationRow drOldRelation, string newPrimaryTableDesc, string newSecondaryTableDesc, ERelationType newRelationType)
        {
            // The family is every relation between these two tables in either direction, whatever
            // columns they join.
            dsViewReport.ViewReportRelationRow[] tableRelations = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(String.Format("({0}='{1}' AND {2}='{3}') OR ({0}='{3}' AND {2}='{1}')", dtRelations.ARTtablePrimaryDescColumn, Common.EscapeValueForSqlQuotes(newPrimaryTableDesc), dtRelations.ARTtableSecondaryDescColumn, Common.EscapeValueForSqlQuotes(newSecondaryTableDesc)));
            foreach (dsViewReport.ViewReportRelationRow row in tableRelations)
            {
                // drOldRelation is the row being edited, if any; it is skipped so it cannot
                // conflict with its own new type.
                if (row != drOldRelation)
                {
                    // Rows oriented like the new relation must have the same type; reversed rows
                    // must have the reverted type. Example: new A→B of type T conflicts with an
                    // existing B→A row unless that row holds RevertRelationType(T).
                    if (
                        (row.ARTtablePrimaryDesc == newPrimaryTableDesc && row.RelationType != (int)newRelationType) ||
                        (row.ARTtablePrimaryDesc != newPrimaryTableDesc && row.RelationType != (int)CRelation.RevertRelationType(newRelationType))
                       )
                    {
                        if (confirmed)
                        {
                            // Rewrites the whole family, including drOldRelation, to match the new
                            // type; after that no further conflicts remain, so the scan stops.
                            ChangeFamilyRelationType(dtRelations, newPrimaryTableDesc, newSecondaryTableDesc, newRelationType);
                            break;
                        }
                        else
                        {
                            return (false);
                        }
                    }
                }
            }
            return (true);
        }

        /// <summary>
        /// Sets every relation between the two tables to relationType, or to its reverted form when
        /// the row is stored in the opposite direction, so the whole family ends up consistent.
        /// </summary>
        private static void ChangeFamilyRelationType(dsViewReport.ViewReportRelationDataTable dtRelations, string primaryTableDesc, string secondaryTableDesc, ERelationType relationType)
        {
            dsViewReport.ViewReportRelationRow[] tableRelations = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(String.Format("({0}='{1}' AND {2}='{3}') OR ({0}='{3}' AND {2}='{1}')", dtRelations.ARTtablePrimaryDescColumn, Common.EscapeValueForSqlQuotes(primaryTableDesc), dtRelations.ARTtableSecondaryDescColumn, Common.EscapeValueForSqlQuotes(secondaryTableDesc)));
            foreach (dsViewReport.ViewReportRelationRow row in tableRelations)
            {
                // Orientation is decided only by the primary table description, so a row whose
                // primary side is the given primary table keeps the type unchanged.
                if (row.ARTtablePrimaryDesc == primaryTableDesc)
                {
                    row.RelationType = (short)relationType;
                }
                else
                {
                    row.RelationType = (short)CRelation.RevertRelationType(relationType);
                }
            }
        }
        /// <summary>
        /// Copies a relation row into the current session relation table as a new row, so the
        /// source row can belong to any table with this schema.
        /// </summary>
        public static void AddRelation(dsViewReport.ViewReportRelationRow drRelation)
        {
            dsViewReport.ViewReportRelationDataTable dt = GetRelations();
            dsViewReport.ViewReportRelationRow newRow = dt.NewViewReportRelationRow();
            // Nullable columns are copied only when set, since reading a null typed-DataSet column
            // throws StrongTypingException.
            if (!drRelation.IsARTcolumnPrimaryDescNull())
            {
                newRow.ARTcolumnPrimaryDesc = drRelation.ARTcolumnPrimaryDesc;
            }
            if (!drRelation.IsARTcolumnSecondaryDescNull())
            {
                newRow.ARTcolumnSecondaryDesc = drRelation.ARTcolumnSecondaryDesc;
            }
            if (!drRelation.IsARTtablePrimaryDescNull())
            {
                newRow.ARTtablePrimaryDesc = drRelation.ARTtablePrimaryDesc;
            }
            if (!drRelation.IsARTtableSecondaryDescNull())
            {
                newRow.ARTtableSecondaryDesc = drRelation.ARTtableSecondaryDesc;
            }
            // These columns are read directly, so the source row must have them set or this copy
            // throws.
            newRow.CanAddToDictionary = drRelation.CanAddToDictionary;
            newRow.IDItemPrimary = drRelation.IDItemPrimary;
            newRow.IDItemSecondary = drRelation.IDItemSecondary;
            if (!drRelation.IsIDReportTablePrimaryNull())
            {
                newRow.IDReportTablePrimary = drRelation.IDReportTablePrimary;
            }
            if (!drRelation.IsIDReportTableSecondaryNull())
            {
                newRow.IDReportTableSecondary = drRelation.IDReportTableSecondary;
            }
            newRow.IsViewPrimary = drRelation.IsViewPrimary;
            newRow.IsViewSecondary = drRelation.IsViewSecondary;
            newRow.Operator = drRelation.Operator;
            newRow.PrimaryColumnName = drRelation.PrimaryColumnName;
            newRow.RelationType = drRelation.RelationType;
            newRow.SecondaryColumnName = drRelation.SecondaryColumnName;
            dt.AddViewReportRelationRow(newRow);
        }

        /// <summary>
        /// True only when both tables are real tables, both columns are plain columns, and the
        /// dictionary has no relation with the same item IDs and column names in either direction.
        /// Views and computed fields are never offered for the dictionary.
        /// </summary>
        public static bool CanAddToDictionary(dsViewReport.ViewReportItemRow drPrimaryTable, dsViewReport.ViewReportItemRow drSecondaryTable, dsViewReport.ViewReportItemColumnRow drPrimaryColumn, dsViewReport.ViewReportItemColumnRow drSecondaryColumn)
        {
            if (!drPrimaryTable.IsView && !drSecondaryTable.IsView && !drPrimaryColumn.IsComputedField && !drSecondaryColumn.IsComputedField)
            {
                dsViewReport.ViewReportRelationDataTable dtDictRelations = CManagerReportRelations.GetDictRelations(DesignerParamsManager.dictName);
                // In DataTable expressions AND binds tighter than OR, so the filter reads as (same
                // direction) OR (reversed direction).
                return
                    (dtDictRelations.Select(String.Format(
                    "{0}={1} AND {2}='{3}' AND {4}={5} AND {6}='{7}' OR " +
                    "{0}={5} AND {2}='{7}' AND {4}={1} AND {6}='{3}'",
                        dtDictRelations.IDItemPrimaryColumn.ColumnName, drPrimaryTable.IDItem,
                        dtDictRelations.PrimaryColumnNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(drPrimaryColumn.Name),
                        dtDictRelations.IDItemSecondaryColumn.ColumnName, drSecondaryTable.IDItem,
                        dtDictRelations.SecondaryColumnNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(drSecondaryColumn.Name))
                    ).Length == 0);
            }
            return (false);
        }
        /// <summary>
        /// Removes every relation whose primary or secondary table description matches a removed
        /// report item.
        /// </summary>
        public static void RemoveByReportItems(List<dsViewReport.ViewReportItemRow> removedItems)
        {
            dsViewReport.ViewReportRelationDataTable dt = GetRelations();
            if (dt != null)
            {
                foreach (var riRow in removedItems)
                {
                    // Select returns an array snapshot, so removing rows from dt while looping
                    // over it does not disturb the loop.
                    var relations = (dsViewReport.ViewReportRelationRow[])dt.Select(
                        String.Format(
                            "{0}='{1}' OR {2}='{1}'",
                            dt.ARTtablePrimaryDescColumn,
                            Common.EscapeValueForSqlQuotes(riRow.Description),
                            dt.ARTtableSecondaryDescColumn
                        )
                    );

                    foreach (var relationRow in relations)
                    {
                        dt.RemoveViewReportRelationRow(relationRow);
                    }
                }
            }
        }

        /// <summary>
        /// Changes table descriptions in buffered relations after a report item is renamed. It uses
        /// the buffer only, so no relations are built just to rename them.
        /// </summary>
        public static void RenameItems(string oldItemDescription, string newItemDescription)
        {
            dsViewReport.ViewReportRelationDataTable dtRelations = GetRelationsFromBufferOnly();
            if (dtRelations != null)
            {
                // Primary and secondary sides are updated in separate passes, so a relation from a
                // table to itself gets both sides renamed.
                dsViewReport.ViewReportRelationRow[] primaryRelations = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(String.Format("{0}='{1}'", dtRelations.ARTtablePrimaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(oldItemDescription)));
                foreach (dsViewReport.ViewReportRelationRow r in primaryRelations)
                {
                    r.ARTtablePrimaryDesc = newItemDescription;
                }
                primaryRelations = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(String.Format("{0}='{1}'", dtRelations.ARTtableSecondaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(oldItemDescription)));
                foreach (dsViewReport.ViewReportRelationRow r in primaryRelations)
                {
                    r.ARTtableSecondaryDesc = newItemDescription;
                }
            }
        }
        /// <summary>
        /// Renames a column description on both sides of the relations of one table and returns
        /// true if at least one row changed. Identical old and new descriptions, or a null table,
        /// give false with no change.
        /// </summary>
        private static bool OnColumnRename(string itemDescription, string oldColumnDescription, string newColumnDescription, dsViewReport.ViewReportRelationDataTable dtRelations)
        {
            if (oldColumnDescription != newColumnDescription)
            {
                if (dtRelations != null)
                {
                    bool foundAtLeastOneRelation = false;
                    dsViewReport.ViewReportRelationRow[] primaryRelations = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(String.Format("{0}='{1}' AND {2}='{3}'", dtRelations.ARTtablePrimaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(itemDescription), dtRelations.ARTcolumnPrimaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(oldColumnDescription)));
                    foreach (dsViewReport.ViewReportRelationRow r in primaryRelations)
                    {
                        r.ARTcolumnPrimaryDesc = newColumnDescription;
                        foundAtLeastOneRelation = true;
                    }
                    primaryRelations = (dsViewReport.ViewReportRelationRow[])dtRelations.Select(String.Format("{0}='{1}' AND {2}='{3}'", dtRelations.ARTtableSecondaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(itemDescription), dtRelations.ARTcolumnSecondaryDescColumn.ColumnName, Common.EscapeValueForSqlQuotes(oldColumnDescription)));
                    foreach (dsViewReport.ViewReportRelationRow r in primaryRelations)
                    {
                        r.ARTcolumnSecondaryDesc = newColumnDescription;
                        foundAtLeastOneRelation = true;
                    }
                    return foundAtLeastOneRelation;
                }
            }
            return false;
        }
        /// <summary>
        /// Works on the buffered relations only, so it reports false when no valid buffer exists
        /// for the current report.
        /// </summary>
        public static bool OnColumnRename(string itemDescription, string oldColumnDescription, string newColumnDescription)
        {
            return OnColumnRename(itemDescription, oldColumnDescription, newColumnDescription, GetRelationsFromBufferOnly());
        }
        /// <summary>
        /// Same rename applied to a table supplied by the caller, such as a working copy; whether
        /// any row changed is not returned.
        /// </summary>
        public static void OnColumnRename_Temporary(string itemDescription, string oldColumnDescription, string newColumnDescription, dsViewReport.ViewReportRelationDataTable dtRelations)
        {
            OnColumnRename(itemDescription, oldColumnDescription, newColumnDescription, dtRelations);
        }

        /// <summary>
        /// Groups columns linked by relations. Each relation yields its two column rows, then lists
        /// that share a column row are merged until none overlap, so a group holds every column
        /// reachable through a chain of relations. Returns null when GetRelations has no table.
        /// </summary>
        public static ColumnRelationIndeces GetColumnRelationIndices()
        {
            dsViewReport.ViewReportRelationDataTable dtRelations = GetRelations();
            if (dtRelations != null)
            {
                List<List<dsViewReport.ViewReportItemColumnRow>> lstLstColumnRelations = new List<List<dsViewReport.ViewReportItemColumnRow>>();
                foreach (dsViewReport.ViewReportRelationRow r in dtRelations)
                {
                    List<dsViewReport.ViewReportItemColumnRow> lstColumnRelations = new List<dsViewReport.ViewReportItemColumnRow>();
                    // Both columns are looked up in the shared all-columns table by table and
                    // column description, so the rows compared later are the same instances.
                    dsViewReport.ViewReportItemColumnRow[] columnRows = (dsViewReport.ViewReportItemColumnRow[])CReportColumnsManager.reportColumns.dtAllColumns.Select(String.Format("{0}='{1}' AND {2}='{3}'", CReportColumnsManager.reportColumns.dtAllColumns.TableDescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTtablePrimaryDesc), CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTcolumnPrimaryDesc)));
                    dsViewReport.ViewReportItemColumnRow[] columnRows2 = (dsViewReport.ViewReportItemColumnRow[])CReportColumnsManager.reportColumns.dtAllColumns.Select(String.Format("{0}='{1}' AND {2}='{3}'", CReportColumnsManager.reportColumns.dtAllColumns.TableDescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTtableSecondaryDesc), CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(r.ARTcolumnSecondaryDesc)));
                    // Any relation whose columns do not resolve to exactly one row each ends the
                    // whole call with an exception.
                    if (columnRows.Length == 1 && columnRows2.Length == 1)
                    {
                        dsViewReport.ViewReportItemColumnRow primaryColumn = columnRows[0];
                        dsViewReport.ViewReportItemColumnRow secondaryColumn = columnRows2[0];
                        lstColumnRelations.Add(primaryColumn);
                        lstColumnRelations.Add(secondaryColumn);
                    }
                    else
                    {
                        throw new Exception("GetColumnRelationIndices fetched multiple rows.");
                    }
                    lstLstColumnRelations.Add(lstColumnRelations);
                }

                bool continueToJoin;
                // Each JoinRelations call merges one pair and then restarts the scan. Example:
                // [A.x, B.y] and [B.y, C.z] merge into [A.x, B.y, B.y, C.z], and the loop ends
                // once no two lists share a column.
                do
                {
                    continueToJoin = JoinRelations(lstLstColumnRelations);
                }
                while (continueToJoin);

                return (new ColumnRelationIndeces(lstLstColumnRelations));
            }
            return null;
        }
        /// <summary>
        /// Finds the first pair of lists sharing a column row and appends the later list to the
        /// earlier one. It returns true after a single merge because removing an item shifts the
        /// indices being looped over.
        /// </summary>
        private static bool JoinRelations(List<List<dsViewReport.ViewReportItemColumnRow>> listOfLists)
        {
            for (int listIndexI = 0; listIndexI < listOfLists.Count - 1; listIndexI++)
            {
                for (int listIndexII = listIndexI + 1; listIndexII < listOfLists.Count; listIndexII++)
                {
                    List<dsViewReport.ViewReportItemColumnRow> firstList = listOfLists[listIndexI];
                    List<dsViewReport.ViewReportItemColumnRow> secondList = listOfLists[listIndexII];
                    foreach (dsViewReport.ViewReportItemColumnRow firstListColumn in firstList)
                    {
                        foreach (dsViewReport.ViewReportItemColumnRow secondListColumn in secondList)
                        {
                            // Reference equality on the DataRow instances; it works because every
                            // row came from the same dtAllColumns table. Duplicates from the
                            // merged list are kept.
                            if (firstListColumn == secondListColumn)
                            {
                                listOfLists[listIndexI].AddRange(listOfLists[listIndexII]);
                                listOfLists.RemoveAt(listIndexII);
                                return (true);
                            }
                        }
                    }
                }
            }
            return (false);
        }
        /// <summary>
        /// Clears the buffered relations and their report type and name, so the next GetRelations
        /// builds or loads them again.
        /// </summary>
        public static void ClearAll()
        {
            ISessionContainer container = Containers.SessionContainer;
            container[SKeys.Relations] = null;
            container[SKeys.Relations_ReportType] = null;
            container[SKeys.Relations_ReportName] = null;
        }
    }
}
