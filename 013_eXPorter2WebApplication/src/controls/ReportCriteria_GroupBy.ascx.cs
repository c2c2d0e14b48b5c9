/*
 * Lets the user choose a grouping function for each report column that is not excluded, and
 * reorder those columns. The work is done directly on the SqlColumn objects returned by
 * CReportColumnsManager.Columns. Every view of the columns goes through
 * GetNotExcludedColumns_Sorted, so grid rows, dropdown reads and the up/down moves all index the
 * same list, ordered by groupOrder. On a postback while the group-by tab is active, Page_Load
 * first copies the dropdown choices back into the columns with GatherData. The grid gets its rows
 * from GetData through a delegate, and RowDataBound then fills each row's function dropdown
 * according to the column's type.
 */
namespace eXPorter2WebApplication.controls
{
    using eXPorter2Common;
    using eXPorter2Controls;
    using eXPorter2Logic;
    using eXPorter2Logic.sql;
    using eXPorter2Utils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class ReportCriteria_GroupBy : eControl
    {
        #region Objeto visual

        #region controls

        protected Panel PanelData;
        protected Panel Panel1;
        protected Panel PanelGridView;
        protected UpdatePanel UpdatePanel1;
        protected CheckBoxGridView GridViewGroupFunctions;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected Button ButtonUp;
        protected Button ButtonDown;
        protected Panel PanelMessage;
        protected Label Label1;
        protected Repeater RepeaterWrongColumns;
        protected Label Label2;

        #endregion

        #endregion

        #region Events

        #region Page

        protected override void OnInit(EventArgs e)
        {
            // Header texts and button captions are assigned before the base initialisation runs.
            Translate();
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/ReportCriteria_GroupBy.ascx.js");

            // The delegate is set on every request, postback or not, so whenever the grid binds
            // itself it rebuilds its table from the current columns through GetData.
            GridViewGroupFunctions.GetDataTableDelegate = new CheckBoxGridView.DGetDataTable(GetData);

            if (IsPostBack)
            {
                CriteriaPanel panel = this.Page as CriteriaPanel;
                // Only on the group-by tab do the posted dropdowns belong to this control; on
                // other tabs, or when the page is not a CriteriaPanel, the stored functions are
                // left untouched. Page_Load runs before postback event handlers, so the up/down
                // buttons work on already updated functions.
                if (panel != null && panel.Parameters.tab.HasValue && panel.Parameters.tab.Value == CriteriaPanelCtrl.ETab.groupBy)
                {
                    GatherData();
                }
            }
        }

        #endregion Page

        #region GridView

        private void Translate()
        {
            // Column indexes 1 to 4 must match the grid's column order in the markup: table,
            // column, type and group function.
            this.GridViewGroupFunctions.Columns[1].HeaderText = Resources.WebResources.Table;
            this.GridViewGroupFunctions.Columns[2].HeaderText = Resources.WebResources.Column;
            this.GridViewGroupFunctions.Columns[3].HeaderText = Resources.WebResources.Type;
            this.GridViewGroupFunctions.Columns[4].HeaderText = Resources.WebResources.FunctionGroupBy;

            this.ButtonUp.Text = Resources.WebResources.Up;
            this.ButtonDown.Text = Resources.WebResources.Down;
        }


        public void MyDataBind()
        {
            // Grouping is refused as a whole if any non-excluded column is boolean or binary. In
            // that case the grid panel is hidden and the message panel lists each such column
            // instead; for example, one binary column among ten hides the whole grid.
            List<SqlColumn> columns = GetNotExcludedColumns_Sorted();

            List<SqlColumn> wrongColumns = new List<SqlColumn>();
            foreach (SqlColumn column in columns)
            {
                if (column.columnType == EColumnType.boolean || column.columnType == EColumnType.binary)
                    wrongColumns.Add(column);
            }

            if (wrongColumns.Count > 0)
            {
                this.PanelData.Visible = false;
                this.PanelMessage.Visible = true;
                this.RepeaterWrongColumns.DataSource = wrongColumns;
                this.RepeaterWrongColumns.DataBind();
            }
            else
            {
                this.PanelData.Visible = true;
                this.PanelMessage.Visible = false;
                GridViewGroupFunctions.MyDataBind();
            }
        }

        /// <summary>
        /// Builds the grid's table with one row per non-excluded column, in group order. It first
        /// renumbers groupOrder as 0, 1, 2 and so on in sorted order, which closes gaps and gives
        /// unset orders a value; for example, orders 5, null, 2 sort to 2, 5, null and become 0, 1,
        /// 2. GroupFunction stays empty for a column with no function.
        /// </summary>
        private DataTable GetData()
        {
            DataTable returnTable = new DataTable();
            returnTable.Columns.Add("TableDescription");
            returnTable.Columns.Add("ColumnDescription");
            returnTable.Columns.Add("DataType");
            returnTable.Columns.Add("GroupFunction");
            returnTable.Columns.Add("GroupOrder");

            List<SqlColumn> columns = GetNotExcludedColumns_Sorted();

            int i = 0;
            foreach (SqlColumn column in columns)
            {
                column.groupOrder = i++;
            }

            foreach (SqlColumn column in columns)
            {
                DataRow row = returnTable.NewRow();
                row["TableDescription"] = column.reportItemDesc;
                row["ColumnDescription"] = column.columnDesc;
                row["DataType"] = column.columnType;
                if (column.groupFunction != null)
                {
                    row["GroupFunction"] = column.groupFunction.Value;
                }
                // After the renumbering above, groupOrder is never null here, so this branch
                // always runs.
                if (column.groupOrder != null)
                {
                    row["GroupOrder"] = column.groupOrder.Value;
                }
                returnTable.Rows.Add(row);
            }

            return returnTable;
        }

        /// <summary>
        /// Returns a new list of the non excluded columns, sorted by group order.
        /// Remove the group order from the excluded ones.
        /// </summary>
        private List<SqlColumn> GetNotExcludedColumns_Sorted()
        {
            List<SqlColumn> notExcludedColumns = new List<SqlColumn>();
            List<SqlColumn> columns = this.Columns;
            foreach (SqlColumn column in columns)
            {
                if (!column.exclude)
                {
                    notExcludedColumns.Add(column);
                }
                else
                {
                    // The clearing is written to the shared column objects, so an excluded column
                    // that is included again later has no order and sorts to the end.
                    column.groupOrder = null;
                }
            }
            notExcludedColumns.Sort(CompareColumnsByGroupOrder);
            return notExcludedColumns;
        }

        private int CompareColumnsByGroupOrder(SqlColumn a, SqlColumn b)
        {
            // A null order counts as int.MaxValue, so columns without an order sort after every
            // ordered one; for example, null against 3 compares as MaxValue against 3 and the null
            // one goes last.
            int valueA = (a.groupOrder != null) ? a.groupOrder.Value : int.MaxValue;
            int valueB = (b.groupOrder != null) ? b.groupOrder.Value : int.MaxValue;
            return valueA.CompareTo(valueB);
        }

        /// <summary>
        /// Reads and writes CReportColumnsManager.Columns; every edit in this control is made on
        /// the SqlColumn objects this property returns.
        /// </summary>
        private List<SqlColumn> Columns
        {
            get
            {
                return CReportColumnsManager.Columns;
            }
            set
            {
                CReportColumnsManager.Columns = value;
            }
        }

        #region Up and Down

        /// <summary>
        /// Converts the grid's selected values to ints and silently drops any entry that does not
        /// parse. A null list gives null, not an empty list.
        /// </summary>
        private List<int> ListStringToInt(List<string> strList)
        {
            if (strList != null)
            {
                List<int> intList = new List<int>(strList.Count);
                int v;
                foreach (string s in strList)
                {
                    if (int.TryParse(s, out v))
                    {
                        intList.Add(v);
                    }
                }
                return intList;
            }
            return null;
        }

        /// <summary>
        /// Inverse of ListStringToInt, used to write the selection back; null in gives null out.
        /// </summary>
        private List<string> ListIntToString(List<int> list)
        {
            if (list != null)
            {
                List<string> stringList = new List<string>(list.Count);
                foreach (int i in list)
                {
                    stringList.Add(i.ToString());
                }
                return stringList;
            }
            return null;
        }

        private List<int> GetSelectedIndices()
        {
            // Refreshes the grid's selection from the posted checkboxes before reading it.
            this.GridViewGroupFunctions.GatherData();
            List<string> selectedValues = this.GridViewGroupFunctions.SelectedValues;
            if (selectedValues != null)
            {
                // The values are used as positions in the sorted non-excluded list. A null
                // selection becomes an empty list, so callers can test Count.
                return ListStringToInt(selectedValues);
            }
            else
            {
                return new List<int>();
            }
        }

        private void SetSelectedIndices(List<int> newSelectedIndices)
        {
            List<string> strList = ListIntToString(newSelectedIndices);
            this.GridViewGroupFunctions.SelectedValues = strList;
        }

        #endregion Up and Down

        /// <summary>
        /// Moves every selected row up one place while keeping the selected rows in the same
        /// relative order. A selected top row, and any selected rows directly under it, stay where
        /// they are.
        /// </summary>
        protected void ButtonUp_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> selectedIndices = GetSelectedIndices();
                if (selectedIndices.Count > 0)
                {
                    List<SqlColumn> columns = this.Columns;
                    if (columns.Count > 1)
                    {
                        List<SqlColumn> notExcludedColumns = GetNotExcludedColumns_Sorted();
                        if(notExcludedColumns.Count > 1)
                        {
                            // lastNonSelected becomes true once an unselected row has been seen
                            // above the current one, and only then can a selected row move up.
                            // Trace with rows A, B, C, D and selection {1, 2}: row 0 is
                            // unselected, so i = 1 swaps A and B and the selection becomes {0, 2};
                            // at i = 2, A swaps with C, giving B, C, A, D with selection {0, 1}.
                            // With selection {0, 1} nothing moves.
                            bool lastNonSelected = selectedIndices.IndexOf(0) < 0;

                            for (int i = 1; i < notExcludedColumns.Count; i++)
                            {
                                if (selectedIndices.IndexOf(i) >= 0)
                                {
                                    if (lastNonSelected)
                                    {
                                        SqlColumn tempColumn = notExcludedColumns[i - 1];
                                        notExcludedColumns[i - 1] = notExcludedColumns[i];
                                        notExcludedColumns[i] = tempColumn;
                                        // The selection follows the moved row, so the same columns
                                        // stay checked after rebinding.
                                        selectedIndices[selectedIndices.IndexOf(i)] = i - 1;
                                    }
                                }
                                else
                                {
                                    lastNonSelected = true;
                                }
                            }

                            // Renumbering from 0 in list order stores the new order in groupOrder,
                            // which GetData and every later sort read.
                            int j = 0;
                            foreach (SqlColumn column in notExcludedColumns)
                            {
                                column.groupOrder = j++;
                            }
                        }
                        // Restores the shifted selection, then rebinds the grid from the new
                        // order.
                        SetSelectedIndices(selectedIndices);
                        MyDataBind();
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Mirror of ButtonUp: it scans upward from the second-to-last row and moves each selected
        /// row down once an unselected row has been seen below it. Trace with rows A, B, C, D and
        /// selection {1, 2}: row 3 is unselected, so i = 2 swaps C and D, then i = 1 swaps B and D.
        /// The result is A, D, B, C with selection {2, 3}.
        /// </summary>
        protected void ButtonDown_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> selectedIndices = GetSelectedIndices();
                if (selectedIndices.Count > 0)
                {
                    List<SqlColumn> columns = this.Columns;
                    if (columns.Count > 1)
                    {
                        List<SqlColumn> notExcludedColumns = GetNotExcludedColumns_Sorted();
                        if(notExcludedColumns.Count > 1)
                        {
                            bool lastNonSelected = selectedIndices.IndexOf(notExcludedColumns.Count - 1) < 0;

                            for (int i = notExcludedColumns.Count - 2; i >= 0; i--)
                            {
                                if (selectedIndices.IndexOf(i) >= 0)
                                {
                                    if (lastNonSelected)
                                    {
                                        SqlColumn tempColumn = notExcludedColumns[i + 1];
                                        notExcludedColumns[i + 1] = notExcludedColumns[i];
                                        notExcludedColumns[i] = tempColumn;
                                        selectedIndices[selectedIndices.IndexOf(i)] = i + 1;
                                    }
                                }
                                else
                                {
                                    lastNonSelected = true;
                                }
                            }

                            int j = 0;
                            foreach (SqlColumn column in notExcludedColumns)
                            {
                                column.groupOrder = j++;
                            }
                            SetSelectedIndices(selectedIndices);
                            MyDataBind();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Fills each data row's function dropdown with the functions allowed for that column's
        /// type and preselects the stored function. The list is rebuilt with
        /// GetNotExcludedColumns_Sorted, the same order GetData used, so a row's position picks its
        /// column.
        /// </summary>
        protected void GridViewGroupFunctions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                List<SqlColumn> columns = GetNotExcludedColumns_Sorted();

                // Maps the row to its place in the whole list across pages; with PageSize 10, page
                // index 2 and row 3, the column is at position 23.
                int rowIndex = this.GridViewGroupFunctions.PageSize * this.GridViewGroupFunctions.PageIndex + e.Row.RowIndex;
                if (rowIndex >= 0 && rowIndex < columns.Count)
                {
                    SqlColumn column = columns[rowIndex];
                    // The dropdown is taken as the second control of the fifth cell. GatherData
                    // reads the same position, so both must follow any change to the markup.
                    DropDownList DDLFunctions = (DropDownList)e.Row.Cells[4].Controls[1];

                    List<EColumnFunction> functions = null;

                    switch (column.columnType)
                    {
                        case EColumnType.date:
                        case EColumnType.datetime:
                        case EColumnType.text:
                            functions = dateTextFunctions;
                            break;

                        case EColumnType.number:
                            functions = numberFunctions;
                            break;
                    }

                    // Types with no list, such as long text, get an empty dropdown.
                    if(functions != null)
                    {
                        foreach (EColumnFunction function in functions)
                        {
                            // Each item shows the localized function name and carries the enum's
                            // integer value, which GatherData parses back into an EColumnFunction.
                            DDLFunctions.Items.Add(new ListItem(CEnumToString.ColumnFunctionToString(function),
                                ((int)function).ToString()));
                        }

                        if (column.groupFunction != null)
                        {
                            // The stored function is preselected by its integer value, matching
                            // the item values added above.
                            DDLFunctions.SelectedValue = ((int)column.groupFunction.Value).ToString();
                        }
                    }
                }
            }
        }

        #region dictionaries
        /// <summary>
        /// Allowed functions by type: date, datetime and text columns get none, min, max and count
        /// distinct, and number columns also get sum and avg. The order of each list is the order
        /// shown in the dropdown.
        /// </summary>
        private List<EColumnFunction> dateTextFunctions = new List<EColumnFunction>() {EColumnFunction.none, 
            EColumnFunction.min, EColumnFunction.max, EColumnFunction.count_distinct};
        private List<EColumnFunction> numberFunctions = new List<EColumnFunction>() {EColumnFunction.none, 
            EColumnFunction.min, EColumnFunction.max, EColumnFunction.count_distinct, EColumnFunction.sum, EColumnFunction.avg};
        #endregion

        /// <summary>
        /// Copies each rendered row's dropdown choice back onto the matching column, using the same
        /// page offset as RowDataBound.
        /// </summary>
        private void GatherData()
        {
            List<SqlColumn> notExcludedColumns = this.GetNotExcludedColumns_Sorted();
            bool allNone = true;
            for (int i = 0; i < this.GridViewGroupFunctions.Rows.Count; i++)
            {
                DropDownList DDLFunctions = (DropDownList)this.GridViewGroupFunctions.Rows[i].Cells[4].Controls[1];
                int functionIndex;
                if (int.TryParse(DDLFunctions.SelectedValue, out functionIndex))
                {
                    int columnIndex = this.GridViewGroupFunctions.PageSize * this.GridViewGroupFunctions.PageIndex + i;
                    // A value of -1 clears the column's function, and a value that does not parse
                    // leaves the column unchanged.
                    if (functionIndex != -1)
                    {
                        notExcludedColumns[columnIndex].groupFunction = (EColumnFunction)functionIndex;
                        allNone = false;
                    }
                    else
                    {
                        notExcludedColumns[columnIndex].groupFunction = null;
                    }
                }
            }

            // Grouping is all or nothing. If no row chose a function, every non-excluded column
            // loses its function; otherwise every column still without one gets
            // EColumnFunction.none. For example, with three rows where only the second is set to
            // sum, the other two become none. The all-nothing branch is also taken when the grid
            // has no rows.
            if (allNone)
            {
                foreach (SqlColumn column in notExcludedColumns)
                {
                    column.groupFunction = null;
                }
            }
            else
            {
                foreach (SqlColumn column in notExcludedColumns)
                {
                    if (column.groupFunction == null)
                    {
                        column.groupFunction = EColumnFunction.none;
                    }
                }
            }
        }
        #endregion

        #region HTML
        /// <summary>
        /// Turns the type names number, text, ntext and other into localized text; any other type
        /// name is returned unchanged.
        /// </summary>
        protected string GetTextColumnType(object type)
        {
            string typeStr = type.ToString();
            switch (typeStr)
            {
                case "number":
                    typeStr = Resources.WebResources.Number; break;
                case "text":
                    typeStr = Resources.WebResources.Text; break;
                case "ntext":
                    typeStr = Resources.WebResources.Ntext; break;
                case "other":
                    typeStr = Resources.WebResources.Other; break;
            }
            return typeStr;
        }
        #endregion

        #region Client Script
        protected override void OnPreRender(EventArgs e)
        {
            System.Text.StringBuilder script = new System.Text.StringBuilder();

            // Passes the grid's client id to the client-side function manager at start-up; the
            // fixed script key gives one registration per page.
            script.Append("exp_rcFunctionGroupBy_FunctionManager.GridViewGroupFunctions_Id = '" + this.GridViewGroupFunctions.ClientID + "';\r\n");

            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_ReportCriteria_GroupBy_startValues", script.ToString(), true);
            base.OnPreRender(e);
        }
        #endregion

        #endregion
    }
}
