/*
 * Keeps the report designer's working list of report items (columns or tables) in the user's
 * session and answers relation lookups for a column. The cached table is stored together with the
 * report type and name it was built for. GetReportItems rebuilds it from the data layer when
 * nothing is cached or the designer has moved to another report. SetReportItems records the
 * current report beside the table, and Clear resets everything. A separate list of parent report
 * ids sits under its own session key and is created on first read.
 */
using System;
using System.Data;
using eXPorter2DataSets;
using static eXPorter2DataSets.dsViewReport;
using eXPorter2DataAccess;
using eXPorter2Utils;
using System.Collections.Generic;
using eXPorter2Common;
using System.Web;

namespace eXPorter2Logic
{
    /// <summary>
    /// Class that manages collection of ViewReportItem rows (DataTable)
    /// Type ViewReportItem can be either a column or a table 
    /// </summary>
    public class CReportItemManager
    {
        /// <summary>
        /// Create and add a new ReportItem row in a given datatable
        /// </summary>
        public static ViewReportItemRow AddNewReportItem(ViewReportItemDataTable dtReportItems, bool isView, int idItem, string name, int? idReportTable, string dictTableName)
        {
            // The new row's Description starts equal to its name. IDReportTable and DictTableName
            // are only assigned when a value is given, so otherwise they stay null in the row.
            ViewReportItemRow drNewReportItem = dtReportItems.NewViewReportItemRow();
            drNewReportItem.IsView = isView;
            drNewReportItem.IDItem = idItem;

            drNewReportItem.Name = name;
            drNewReportItem.Description = name;
            if (idReportTable.HasValue) drNewReportItem.IDReportTable = idReportTable.Value;

            if (dictTableName != null) drNewReportItem.DictTableName = dictTableName;

            // The row is added to the given table before it is returned, so the caller receives a
            // row that is already part of the collection.
            dtReportItems.AddViewReportItemRow(drNewReportItem);
            return drNewReportItem;
        }

        public static ViewReportItemDataTable GetReportItems_FromBufferOnly()
        {
            string dictName = DesignerParamsManager.dictName;
            ISessionContainer sc = eXPorter2Utils.Containers.SessionContainer;
            ViewReportItemDataTable dtReportItems = sc[SKeys.ReportItems] as ViewReportItemDataTable;

            EReport? reportType = sc[SKeys.ReportItems_ReportType] as EReport?;
            string reportName = sc[SKeys.ReportItems_ReportName] as string;

            // The cache is stale when a report type was recorded and either the type or the name
            // differs from the designer's current report. A stale or missing cache yields a fresh
            // empty table, which is not written back to the session, unlike in GetReportItems.
            if (dtReportItems == null || (reportType.HasValue &&
                (DesignerParamsManager.reportType != reportType.Value || DesignerParamsManager.reportName != reportName)))
            {
                dtReportItems = new ViewReportItemDataTable();
            }

            return dtReportItems;
        }

        public static ViewReportItemDataTable GetReportItems()
        {
            string dictName = DesignerParamsManager.dictName;
            ISessionContainer sc = eXPorter2Utils.Containers.SessionContainer;
            ViewReportItemDataTable dtReportItems = sc[SKeys.ReportItems] as ViewReportItemDataTable;

            EReport? reportType = sc[SKeys.ReportItems_ReportType] as EReport?;
            string reportName = sc[SKeys.ReportItems_ReportName] as string;
            // The staleness test matches GetReportItems_FromBufferOnly. Here, though, the
            // replacement depends on the report type and is saved to the session.
            if (dtReportItems == null || ((reportType.HasValue) &&
                (DesignerParamsManager.reportType != reportType.Value || DesignerParamsManager.reportName != reportName)))
            {
                // A query report starts with no items. Extraction and view reports load their
                // items through CManagerReportItems and take a Copy, so later edits change only
                // the session table and not the table that call returned.
                if (DesignerParamsManager.reportType == EReport.Query)
                {
                    dtReportItems = new ViewReportItemDataTable();
                }
                else if (DesignerParamsManager.reportType == EReport.Extraction)
                {
                    dtReportItems = CManagerReportItems.GetEPItems(DesignerParamsManager.reportName, dictName).Copy() as ViewReportItemDataTable;
                }
                else if (DesignerParamsManager.reportType == EReport.View)
                {
                    dtReportItems = CManagerReportItems.GetViewItems(DesignerParamsManager.reportName, dictName).Copy() as ViewReportItemDataTable;
                }
                // Storing the table also records the current report type and name, so the next
                // call finds the cache current and returns it unchanged.
                SetReportItems(dtReportItems);
            }
            return dtReportItems;
        }

        public static void SetReportItems(ViewReportItemDataTable dtReportItems)
        {
            ISessionContainer sc = eXPorter2Utils.Containers.SessionContainer;
            sc[SKeys.ReportItems] = dtReportItems;
            sc[SKeys.ReportItems_ReportType] = DesignerParamsManager.reportType;
            sc[SKeys.ReportItems_ReportName] = DesignerParamsManager.reportName;
        }

        public static void Clear()
        {
            ISessionContainer sc = eXPorter2Utils.Containers.SessionContainer;
            sc[SKeys.ReportItems] = null;
            sc[SKeys.ReportItems_ReportType] = null;
            sc[SKeys.ReportItems_ReportName] = null;
            // Setting the list to null makes the next read of ParentReports create and store a new
            // empty list.
            ParentReports = null;
        }

        /// <summary>
        /// Ids of the parent reports, kept in the session
        /// </summary>
        public static List<int> ParentReports
        {
            get
            {
                ISessionContainer sc = eXPorter2Utils.Containers.SessionContainer;
                List<int> parentReports = sc[SKeys.ParentReports] as List<int>;
                // When nothing is stored, an empty list is created and written back under the same
                // key before it is returned, so later reads find it.
                if (parentReports == null)
                {
                    parentReports = new List<int>();
                    ParentReports = parentReports;
                }
                return parentReports;
            }
            set
            {
                ISessionContainer sc = eXPorter2Utils.Containers.SessionContainer;
                sc[SKeys.ParentReports] = value;
            }
        }

        public static ViewReportItemRow CopyColumnFrom(ViewReportItemRow drSource)
        {
            // The copy goes into the session's current item table, which GetReportItems may first
            // rebuild if the designer's report has changed.
            ViewReportItemDataTable dtReportItems = GetReportItems();
            ViewReportItemRow drNewColumn = dtReportItems.NewViewReportItemRow();
            drNewColumn.Description = drSource.Description;
            drNewColumn.IDItem = drSource.IDItem;

            // Optional values are copied only when the source holds one, because the typed getters
            // of null columns cannot be read.
            if (!drSource.IsIDReportTableNull()) drNewColumn.IDReportTable = drSource.IDReportTable;
            
            drNewColumn.IsView = drSource.IsView;
            drNewColumn.Name = drSource.Name;
            if (!drSource.IsTableSchemaNull()) drNewColumn.TableSchema = drSource.TableSchema;
            if (!drSource.IsDictTableNameNull()) drNewColumn.DictTableName = drSource.DictTableName;
            dtReportItems.AddViewReportItemRow(drNewColumn);
            return drNewColumn;
        }

        public static ViewReportRelationRow[] GetRelationsByReportColumn(ViewReportItemColumnRow drColumn, ViewReportRelationDataTable dtRelations)
        {
            // The filter matches the column's table description and description against either the
            // primary pair or the secondary pair of a relation. For table "Orders" and column "Id"
            // it becomes ({primary table}='Orders' AND {primary column}='Id') OR ({secondary
            // table}='Orders' AND {secondary column}='Id'). The values are escaped for single
            // quotes so the filter expression stays well formed.
            ViewReportRelationRow[] relations = dtRelations.Select(string.Format(
                "({2}='{0}' AND {3}='{1}') OR ({4}='{0}' AND {5}='{1}')",
                Common.EscapeValueForSqlQuotes(drColumn.TableDescription),
                Common.EscapeValueForSqlQuotes(drColumn.Description),
                dtRelations.ARTtablePrimaryDescColumn.ColumnName,
                dtRelations.ARTcolumnPrimaryDescColumn.ColumnName,
                dtRelations.ARTtableSecondaryDescColumn.ColumnName,
                dtRelations.ARTcolumnSecondaryDescColumn.ColumnName)) as
                ViewReportRelationRow[];
            return relations;
        }

        public static bool IsReportColumnInRelation(ViewReportItemColumnRow drColumn, ViewReportRelationDataTable dtRelations)
        {
            // A null relations table means the column is in no relation, so the select runs only
            // when the table exists.
            return (dtRelations != null && GetRelationsByReportColumn(drColumn, dtRelations).Length > 0);
        }
    }
}
