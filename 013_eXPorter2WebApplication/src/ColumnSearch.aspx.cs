/*
 * Lets the user choose which report columns are selected, through a grid that JavaScript fills
 * from JSON URLs, and writes that choice back into the report's column table. GetRedirectAddress
 * reserves a DataStore<ColumnList> slot and puts its index in the query string. On first load
 * MyDataBind stores a new ColumnList in that slot, gives the script its data and edit URLs, and
 * fills the schema, report-item and data-type filter lists. Done runs Save, frees the slot and
 * returns to the designer. Cancel only returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Logic;
using eXPorter2Logic.columns;
using eXPorter2Logic.sql;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;
using ViewReportItemColumnRow = eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow;

namespace eXPorter2WebApplication
{
    public partial class ColumnSearch : eXPorter2Page<ColumnSearchParams>
    {
        #region Event Handling
        /// <summary>
        /// Binding runs only on the first request, so a postback never replaces the ColumnList
        /// stored under storeIdx and never rebuilds the filter lists.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("Column Search");
            if (this.IsPostBack == false)
            {
                MyDataBind();
            }
        }
        #endregion

        /// <summary>
        /// The reserved slot stays empty until MyDataBind fills it on the target page. Its index is
        /// appended with "&amp;" after whatever pars.Print() returns, and ColumnSearchParams.Gather
        /// reads it back.
        /// </summary>
        public static string GetRedirectAddress(EPDesignerParams pars)
        {
            int storeIdx = DataStore<ColumnList>.ReserveStore();
            return String.Format("~/designer/ColumnSearch.aspx{0}&storeIdx={1}",
                                    pars.Print(),
                                    storeIdx
                );
        }

        #region IGuiPage Members

        public override String GetMenuTitle()
        {
            return "Column Search";
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Each filter list holds the distinct values of one column property, sorted; schemas "b",
        /// "a", "b" give "a", "b". Storing the new list overwrites the slot's contents.
        /// </summary>
        private void MyDataBind()
        {
            ColumnList columnList = new ColumnList();
            DataStore<ColumnList>.SetToStore(columnList, Parameters.storeIdx);

            // Both URLs carry the same storeIdx, so the script's searches and edits work on the
            // ColumnList stored just above.
            lblDataUrl.Text = JsonColumnSearch.GetUrl(Parameters.storeIdx); // used by the javascript code
            lblEditUrl.Text = JsonColumnSearch.GetUrlEdit(Parameters.storeIdx); // used by the javascript code

            // Blank schemas are left out of the schema filter list, and duplicates are removed, so a
            // schema appears only once however many columns use it.
            List<string>
                lsTableSchema = columnList.columns
                                        .Where(i => (i.tableSchema != null && i.tableSchema != ""))
                                        .Select(i => i.tableSchema)
                                        .Distinct()
                                        .OrderBy(s => s)
                                        .ToList();
            ddlTableSchema.DataSource = lsTableSchema;
            ddlTableSchema.DataBind();

            // Report descriptions are not filtered for blanks, so a null description becomes an
            // entry and sorts first.
            List<string>
                lsTableReportDescs = columnList.columns
                                                .Select(i => i.tableReportDesc)
                                                .Distinct()
                                                .OrderBy(s => s)
                                                .ToList();
            // This is added after sorting, so the computed-field item sits last.
            if (CReportColumnsManager.reportColumns.AreThereAnyComputedFields())
            {
                lsTableReportDescs.Add(SqlComputedField.computedFieldReportItemName);
            }
            ddlTableReportDesc.DataSource = lsTableReportDescs;
            ddlTableReportDesc.DataBind();

            List<string>
                lsDataTypes = columnList.columns.Select(i => i.dataType).Distinct().OrderBy(s => s).ToList();
            ddlDataType.DataSource = lsDataTypes;
            ddlDataType.DataBind();

            ShowHideNotes(columnList);
        }

        /// <summary>
        /// Each note label is shown only if at least one column has its flag. When no column has
        /// any of the three flags, or the list is null, the whole panel is hidden and the labels
        /// are left untouched.
        /// </summary>
        private void ShowHideNotes(ColumnList columnList)
        {
            bool hasUnselectableColumns = false;
            bool hasDysOrUsedColumns = false;
            bool hasExcludedColumns = false;
            if (columnList != null)
            {
                hasUnselectableColumns = columnList.columns.Where(p => p.canBeSelected == false).Count() > 0;
                hasDysOrUsedColumns = columnList.columns.Where(p => p.deselectingHasConsequences == true).Count() > 0;
                hasExcludedColumns = columnList.columns.Where(p => p.isExcluded == true).Count() > 0;
            }
            if (hasUnselectableColumns == false && hasDysOrUsedColumns == false && hasExcludedColumns == false)
            {
                this.pnlNotes.Visible = false;
            }
            else
            {
                lblNoteDisDesel.Visible = hasUnselectableColumns;
                lblNoteUsed.Visible = hasDysOrUsedColumns;
                lblNoteExcluded.Visible = hasExcludedColumns;
            }

        }

        /// <summary>
        /// The selection is recomputed through JsonColumnSearch.SearchColumns on the same store
        /// index, using the grid's show-unselectable setting and order map. The steps then run in a
        /// fixed order: flag the list, select rows, unselect rows, rename.
        /// </summary>
        private void Save()
        {
            ColumnList columnList = DataStore<ColumnList>.GetFromStore(Parameters.storeIdx);

            bool? showUnselectableColumns;
            Dictionary<int,int> order;
            ColumnSearchGrid1.FetchData( out showUnselectableColumns, out order );

            List<ColumnFVM> selectedColumns =
                JsonColumnSearch.SearchColumns(Parameters.storeIdx,
                                                          null,
                                                          null,
                                                          null,
                                                          null,
                                                          null,
                                                          true,
                                                          showUnselectableColumns,
                                                          order
                                                          );

            foreach (ColumnFVM col in columnList.columns)
            {
                col.selected = selectedColumns.Contains(col);
            }

            // all columns of the report
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] cols;

            eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable dtAllCols = CReportColumnsManager.reportColumns.dtAllColumns;
            // With a column named IsSelected this builds the Select expression "IsSelected=1". The
            // snapshot is taken before new rows are filled, and it later decides which rows to
            // unselect.
            String filter = String.Format("{0}=1", dtAllCols.IsSelectedColumn.ColumnName);
            cols = (ViewReportItemColumnRow[]) dtAllCols.Select(filter);

            // group functions stuff
            bool uses_group_functions_column = false;
            // Both maxima scan every row, not only the selected ones, and a row counts for
            // group-by only when it has both a group function and a group-by order. For output
            // sequences 1, 4 and 2, max_out_seq ends at 4.
            int max_group_by_order = 0;
            int max_out_seq = 0;
            foreach (ViewReportItemColumnRow col in dtAllCols)
            {
                if (!col.IsGroupFunctionNull() && !col.IsGroupByOrderNull())
                {
                    uses_group_functions_column = true;
                    max_group_by_order = Math.Max(max_group_by_order, col.GroupByOrder);
                }
                max_out_seq = Math.Max(max_out_seq, col.OutputSequence);
            }

            List<ViewReportItemColumnRow> lsColsSelected = new List<ViewReportItemColumnRow>();
            if (CReportColumnsManager.Columns != null) // the report has at least one column
            {
                // New columns start after the highest existing sequence, so with a maximum of 4
                // the first new column gets 5. The ref argument lets FillColumnRow move the value
                // on.
                max_out_seq++;
                eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable tableReportColumns = CReportColumnsManager.reportColumns.dtAllColumns;

                foreach (ColumnFVM colFVM in selectedColumns)
                {
                    String tableRepName = colFVM.tableReportDesc;
                    String colRepName = colFVM.columnReportDescOrg;
                    ViewReportItemColumnRow col = CReportColumns.GetColumn(tableRepName, colRepName, tableReportColumns);
                    // Rows that are already selected keep their settings, but they are still added
                    // to lsColsSelected so the loop below leaves them selected.
                    if (!col.IsSelected)
                    {
                        // A new column gets no function and the next group-by order; with a
                        // current maximum of 2, the pre-increment gives 3, then 4.
                        if (uses_group_functions_column)
                        {
                            CReportColumnsManager.FillColumnRow(col,
                                                                    false,
                                                                    EColumnFunction.none,
                                                                    ++max_group_by_order,
                                                                    null,
                                                                    null,
                                                                    ref max_out_seq
                                                                    );
                        }
                        else
                        {
                            CReportColumnsManager.FillColumnRow(col,
                                                                    false,
                                                                    null,
                                                                    null,
                                                                    null,
                                                                    null,
                                                                    ref max_out_seq
                                                                    );
                        }
                    }
                    lsColsSelected.Add(col);
                }
            } // CReportColumnsManager.Columns != null

            // Matching is by row identity, which holds because GetColumn looks rows up in the same
            // dtAllColumns table. With no report columns, lsColsSelected stays empty and every
            // snapshot row is unselected.
            foreach (ViewReportItemColumnRow row in cols)
            {
                if (lsColsSelected.IndexOf(row) < 0)
                {
                    EPDesignerCtrl.UnselectColumn(row);
                }
            }

            // Renames run last because the loop above looks rows up by columnReportDescOrg.
            foreach (ColumnFVM col in columnList.columns)
            {
                if (col.columnReportDesc != col.columnReportDescOrg)
                {
                    ColumnDescChanger.ChangeReportColumnDesc(col.tableReportDesc, col.columnReportDescOrg, col.columnReportDesc, col.columnIndexInReportItem);
                }
            }
        }
        #endregion

        #region Control Events
        /// <summary>
        /// The slot is freed only after Save succeeds. If Save throws, the error is shown and the
        /// ColumnList stays stored.
        /// </summary>
        protected void ButtonDone_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
                DataStore<ColumnList>.ClearStore(Parameters.storeIdx);
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }
        #endregion
    }
}
