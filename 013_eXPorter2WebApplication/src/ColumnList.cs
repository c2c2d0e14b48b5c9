using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.columns;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// The columns of every report item of the designed report, as the column search shows them,
    /// with the flags the designer page marks them with (ReportItemsSummaryForJS).
    /// </summary>
    public class ColumnList
    {
        public List<ColumnFVM> columns = new List<ColumnFVM>();

        public ColumnList()
        {
            dsViewReport.ViewReportItemDataTable dtItems = CReportItemManager.GetReportItems_FromBufferOnly();
            ReportItemsSummaryForJS summary = new ReportItemsSummaryForJS(dtItems, RelationManager.GetRelations(), ReportCriteriaManager.Criterias);
            int id = 0;
            for (int i = 0; i < dtItems.Count; i++)
            {
                dsViewReport.ViewReportItemRow drItem = dtItems[i];
                ReportItemSummaryForJS itemSummary = summary.data.reportItemSummaries[i];
                dsViewReport.ViewReportItemColumnRow[] drColumns = CReportColumnsManager.reportColumns.GetColumns(drItem.Description, null);
                string schema = drItem.IsTableSchemaNull() ? null : drItem.TableSchema;
                for (int j = 0; j < drColumns.Length; j++)
                {
                    // Text columns cannot be grouped, so they are not selectable in a grouped report;
                    // deselecting a column used for sorting, subtotals, grouping, relations or
                    // criteria drops those settings too.
                    bool canBeSelected = !(summary.data.isGroupingUsed && itemSummary.ntextColumnIndices.Contains(j));
                    bool hasConsequences = drColumns[j].IsSelected &&
                        (itemSummary.sortColumnIndices.Contains(j) || itemSummary.subtotalsColumnIndices.Contains(j) ||
                         itemSummary.groupColumnIndices.Contains(j) || itemSummary.relationColumnIndices.Contains(j) ||
                         itemSummary.criteriaColumnIndices.Contains(j));
                    columns.Add(new ColumnFVM(id++, j, drColumns[j], schema, canBeSelected, hasConsequences,
                        itemSummary.excludeColumnIndices.Contains(j)));
                }
            }
        }
    }
}
