/*
 * Builds, for each report item, a summary of which column positions play which roles: excluded,
 * sorted, subtotalled, grouped, in a relation, string-typed or used by a criterion. It also keeps
 * one report-wide grouping flag. The constructor walks the item table, fetches each item's column
 * rows and hands them to AddTable. AddTable appends one summary per item to data and records each
 * column by its index in that array. The stored indices refer to positions in the array GetColumns
 * returned, so they match only that ordering.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using eXPorter2DataSources;
using eXPorter2DataAccess;
using eXPorter2DataSets;

using eXPorter2Logic.sql;
using eXPorter2Common;
using eXPorter2Logic.variables;
using eXPorter2Utils;

namespace eXPorter2Logic {
    public class ReportItemsSummaryForJS
    {
        /// <summary>
        /// Holds every item summary in the order items were visited, plus isGroupingUsed, which
        /// becomes true once any column of any item has a group function set.
        /// </summary>
        public ReportItemsSummaryForJS_data data = new ReportItemsSummaryForJS_data();

        public ReportItemsSummaryForJS(dsViewReport.ViewReportItemDataTable dtReportItems, dsViewReport.ViewReportRelationDataTable dtRelations, List<eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField>> criterias)
        {
            // One summary is added per row, so the summaries follow the row order of
            // dtReportItems.
            foreach(dsViewReport.ViewReportItemRow drItem in dtReportItems)
            {
                dsViewReport.ViewReportItemColumnRow[] drColumns = CReportColumnsManager.reportColumns.GetColumns(drItem.Description, null);
                this.AddTable(drColumns, drItem.Description, dtRelations, criterias);
            }
        }

        public void AddTable(dsViewReport.ViewReportItemColumnRow[] drColumns, string reportItemDesc, dsViewReport.ViewReportRelationDataTable dtRelations, List<eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField>> criterias)
        {
            // The summary is added to data before its index lists are filled; the lists below fill
            // it in place.
            ReportItemSummaryForJS itemData = new ReportItemSummaryForJS(reportItemDesc);
            this.data.reportItemSummaries.Add(itemData);

            for (int i = 0; i < drColumns.Length; i++)
            {
                dsViewReport.ViewReportItemColumnRow drColumn = drColumns[i];
                bool isRelationColumn = CReportItemManager.IsReportColumnInRelation(drColumn, dtRelations);

                #region exclusion
                // A column counts as excluded only when it is both selected and marked Exclude; an
                // unselected column with Exclude set is not listed.
                if (drColumn.IsSelected && drColumn.Exclude)
                {
                    itemData.excludeColumnIndices.Add(i);
                }
                #endregion

                #region sorting
                if (!drColumn.IsSortNumNull())
                {
                    itemData.sortColumnIndices.Add(i);
                }
                #endregion

                #region subtotals
                if (!drColumn.IsSubtotalFunctionNull())
                {
                    itemData.subtotalsColumnIndices.Add(i);
                }
                #endregion

                #region grouping
                // A non-null group function turns on report-wide grouping even when it is None,
                // but only columns with a real function (not None) are recorded as group columns.
                if (!drColumn.IsGroupFunctionNull())
                {
                    data.isGroupingUsed = true;

                    if (drColumn.GroupFunction != (int)EColumnFunction.None)
                    {
                        itemData.groupColumnIndices.Add(i);
                    }
                }
                #endregion

                #region relations
                if (isRelationColumn)
                {
                    itemData.relationColumnIndices.Add(i);
                }
                #endregion

                #region nText columns
                // HTMLString and SimpleString columns are both listed here; other column types are
                // not.
                if (drColumn.ColumnType == (int)EColumnType.HTMLString || drColumn.ColumnType == (int)EColumnType.SimpleString)
                {
                    itemData.ntextColumnIndices.Add(i);
                }
                #endregion

                #region critetias
                // A column matches a criterion through the criterion's own field or, for
                // field-to-field criteria, through the field it is compared to. The break stops at
                // the first match, so each index is added at most once, and an empty criteria list
                // adds none.
                foreach(eXPorter2Logic.sql.ReportCriteria<eXPorter2Logic.sql.IField> crit in criterias)
                {
                    bool isCritColumn = false;

                    if (crit.field.IsEqual(drColumn.TableDescription, drColumn.Description))
                    {
                        isCritColumn = true;
                    }
                    else
                    {
                        ReportCriteriaField<eXPorter2Logic.sql.IField> critField = crit as ReportCriteriaField<eXPorter2Logic.sql.IField>;
                        if (critField != null && critField.compareToField.IsEqual(drColumn.TableDescription, drColumn.Description))
                        {
                            isCritColumn = true;
                        }
                    }

                    if (isCritColumn)
                    {
                        itemData.criteriaColumnIndices.Add(i);
                        break;
                    }
                }
                #endregion
            }
        }
    }
}
