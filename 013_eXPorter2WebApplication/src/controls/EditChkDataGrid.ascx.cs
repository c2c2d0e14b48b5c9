/*
 * Lets a user pick database tables and views, or the columns of one table, through two tabs. One
 * tab is an 'all items' grid with checkboxes, search text, type and schema filters and paging. The
 * other is a 'selected items' list box whose order can be changed in the browser and posted back
 * in a hidden field. The host picks the mode by which data delegate it sets. The data tables are
 * fetched once through that delegate and kept in session, so checkbox state, descriptions and
 * sequence numbers are written straight into those session rows. Page_Load reconciles posted
 * checkbox values with the filter and the current tab before click handlers run, and description
 * changes are pushed to other dictionary controls through static rename calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;

using SysTablesViewsDataTable = eXPorter2DataSets.dsViewDict.SysTablesViewsDataTable;
using SysTablesViewsRow = eXPorter2DataSets.dsViewDict.SysTablesViewsRow;
using SysColumnsDataTable = eXPorter2DataSets.dsViewDict.SysColumnsDataTable;
using SysColumnsRow = eXPorter2DataSets.dsViewDict.SysColumnsRow;

namespace eXPorter2WebApplication.controls {
    /// <summary>
    /// Most members branch on WorkingWithColumns, so one instance serves either tables/views or
    /// columns, but never both in the same request.
    /// </summary>
    public class EditChkDataGrid : eXPorter2Controls.eControl {
        protected HiddenField HiddenFieldSequence;
        protected Literal script_ClientIDs;
        protected Panel pnlSelectTables;
        protected Panel pnlSearch;
        protected RadioButtonList RadioListSearchType;
        protected eXPorter2Controls.eTextBox TextBoxSearch;
        protected HtmlTableRow TR_searchOnlyForTables;
        protected RadioButtonList RadioListTableType;
        protected Label lblSchema;
        protected eXPorter2Controls.eDropDownList DDLSchema;
        protected AjaxControlToolkit.ListSearchExtender ListSearchExtender3;
        protected Button ButtonList;
        protected ImageButton ImageButtonAllItems;
        protected ImageButton ImageButtonSelItems;
        protected Panel PanelAll;
        protected eXPorter2Controls.EditChkGridView GridViewTablesViews;
        protected eXPorter2Controls.EditChkGridView GridViewColumns;
        protected Panel pnlNavigateButtons;
        protected eXPorter2Controls.eTextBox TextBoxPageNum;
        protected Label LabelLastPage;
        protected Button ButtonGo;
        protected Label LabelCurrentPage;
        protected RequiredFieldValidator RequiredFieldValidatorPager;
        protected RangeValidator RangeValidatorPager;
        protected ValidationSummary ValidationSummaryPager;
        protected Panel PanelSelected;
        protected eXPorter2Controls.bListBox ListBoxSelTables;
        protected HtmlInputButton btnUp;
        protected HtmlInputButton btnDown;
        protected Button ButtonViewColumns;

        /// <summary>
        /// Setting only this delegate puts the control in table mode; the tablesViews getter calls
        /// it the first time the session holds no table list.
        /// </summary>
        public DGetDataWithTables GetDataWithTablesDelegate;
        /// <summary>
        /// A non-null value here switches the whole control to column mode, because
        /// WorkingWithColumns tests only this field.
        /// </summary>
        public DGetDataWithColumns GetDataWithColumnsDelegate;

        /// <summary>
        /// Runs before the click handlers, so on postback the session rows and SelectedValues
        /// already reflect the posted checkboxes when a handler uses them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            // Registers the client script that the ids emitted in OnPreRender are assigned to.
            ResourceHelper.AddLocalizedJavascript(Page, "~/controls/EditChkDataGrid.js");

            // in edit mode
            GridViewEdit.GetDataTableDelegate = GetDataTable;

            // Only the grid for the current mode is shown; GridViewEdit returns the same one.
            GridViewColumns.Visible = WorkingWithColumns;
            GridViewTablesViews.Visible = !WorkingWithColumns;

            // On first load the filter controls are filled from session, the starting tab is
            // chosen and the grid or list is bound once. On postback only the checkbox state is
            // reconciled, because binding is done by the event handlers.
            if (!IsPostBack) {
                BindDDLSchema();
                RestoreFilterSettings();

                // The mode test comes first so that the page is cast to SelectTables only in table
                // mode; a host page that passes allTables chooses the tab, otherwise the tab kept
                // in ViewState (default allItems) stays.
                if (!WorkingWithColumns && ((SelectTables)Page).Parameters != null) {
                    SelectedTab = ((SelectTables)Page).Parameters.allTables ?
                        ETab.allItems : ETab.selectedItems;
                }

                // all tables
                if (SelectedTab == ETab.allItems) {
                    // Sorting on the 'selected' field descending puts checked columns at the top
                    // of the first page.
                    if (WorkingWithColumns) {
                        GridViewColumns.SortDirection = SortDirection.Descending;
                        GridViewColumns.SortExpression = "selected";
                    }
                    // Switching to the all tab also loads SelectedValues from the checked rows and
                    // saves the browser sequence.
                    SetAllTablesTab();
                }
                // selected tables
                else {
                    // For the selected tab the grid's SelectedValues are rebuilt from the rows
                    // whose checked flag is set, which is what GetListOfSelectedValues then turns
                    // into the list box content.
                    GridViewEdit.SelectedValues = WorkingWithColumns ? GetSelectedNames(columns) : GetSelectedNames(tablesViews);
                }

                // MANUAL BINDING
                MyDataBind();
                // Puts the cursor on the search type choice so the user can start filtering at
                // once.
                Page.SetFocus(RadioListSearchType);
            } else {
                // The order matters: visible rows are first updated from the posted checkboxes,
                // then checked rows hidden by the filter are added back to SelectedValues, so
                // SelectedValues ends up covering every checked row and not only the visible ones.
                SaveCheckboxState();
                AddHiddenSelectedItems();
            }

            // set controls to be disabled when grid is loafing *
            AdditionalControlsToDisable.Clear();
            if (SelectedTab == ETab.allItems) {
                AdditionalControlsToDisable.Add(ImageButtonSelItems.ClientID);
            }
            else { //SelectedTab == ETab.selectedItems
                AdditionalControlsToDisable.Add(ImageButtonAllItems.ClientID);
            }

            // Only the all tab shows a grid, so gathering grid data is allowed only there.
            GridViewTablesViews.CanGatherData = (SelectedTab == ETab.allItems);
            GridViewColumns.CanGatherData = (SelectedTab == ETab.allItems);

            // store copy of SelectedValues for later use
            if (GridViewEdit.SelectedValues != null) {
                // A new list is copied so that later additions to SelectedValues during this
                // request do not also change KnownSelectedValues; OnUnload compares the two.
                KnownSelectedValues = new List<string>(GridViewEdit.SelectedValues);
            } else {
                KnownSelectedValues.Clear();
            }
        }

        // known selected values are used when managing table description updates
        // we need to know whether it's the first time (unchecked to checked) or 
        // the table was alredy selected (so trigger row updating event nevertheless)
        // or it was in KnownSelectedValues but unchecked in the meantime
        private List<string> KnownSelectedValues {
            // The getter creates and stores an empty list when ViewState has none, so callers
            // never get null and can add to it directly.
            get {
                List<string> cl = ViewState["KnownSelectedValues"] as List<string>;
                if (cl == null) {
                    cl = new List<string>();
                    KnownSelectedValues = cl;
                }
                return cl;
            }
            set {
                ViewState["KnownSelectedValues"] = value;
            }
        }
        
        // when ascx check if user has made unsaved changes
        protected override void OnUnload(EventArgs e) {
            if (GridViewEdit.SelectedValues != null) {
                foreach (string selectedValue in GridViewEdit.SelectedValues) {
                    if (KnownSelectedValues.IndexOf(selectedValue) < 0) {
                        if (WorkingWithColumns) {
                            string columnName = selectedValue;
                            // Row lookup is by exact name in a DataTable filter; the value is
                            // quote-escaped so that a name containing an apostrophe still forms a
                            // valid expression.
                            SysColumnsRow[] selrows = (SysColumnsRow[])columns.Select(
                                String.Format("{0}='{1}'", columns.nameColumn.ColumnName, 
                                                           Common.EscapeValueForSqlQuotes(columnName)));
                            if (selrows.Length > 0) {
                                SysColumnsRow row = selrows[0];
                                // The row's name and its generated description are passed in that
                                // order as the column name and the column description.
                                string columnDesc = row.name;
                                string columnName2 = row.ARTdescription;
                                OnRenameColumnDescription(columnDesc, columnName2);
                            }
                        } else {
                            string tableName = selectedValue;
                            // Tables are looked up by ARTname, the key the grid posts as its
                            // checkbox values, while the rename call needs the owner and plain
                            // name from the row.
                            SysTablesViewsRow[] selrows = (SysTablesViewsRow[])tablesViews.Select(
                                String.Format("{0}='{1}'", tablesViews.ARTnameColumn.ColumnName,
                                                           Common.EscapeValueForSqlQuotes(tableName)));
                            if (selrows.Length > 0) {
                                SysTablesViewsRow row = selrows[0];
                                string owner = row.owner;
                                string name = row.name;
                                string desc = row.ARTdescription;
                                OnRenameTableDescription(owner, name, desc);
                            }
                        }
                    }
                }
            }

            base.OnUnload(e);
        }

        /// <summary>
        /// Drops both cached tables from session, so the next read of tablesViews or columns
        /// fetches fresh data through whichever delegate is set.
        /// </summary>
        public void ResetAll() {
            columns = null;
            tablesViews = null;
            GridViewEdit.SelectedValues = null;
        }

        /// <summary>
        /// Unlike ResetAll, clears only the table for the current mode and leaves the other one in
        /// session.
        /// </summary>
        public void Reset() {
            if (WorkingWithColumns) {
                columns = null;
            } else {
                tablesViews = null;
            }
            GridViewEdit.SelectedValues = null;
        }

        public void GatherData() {
            GridViewEdit.GatherData();
        }

        /// <summary>
        /// Session-backed list of tables and views. The getter fetches it through
        /// GetDataWithTablesDelegate when the session has none and stores it. When the delegate
        /// returns null it throws using the error's message; with neither a cached table nor a
        /// delegate it returns null.
        /// </summary>
        public SysTablesViewsDataTable tablesViews {
            get {
                SysTablesViewsDataTable dtTablesViews = Session[oldWSKeys.Dict_Tables] as SysTablesViewsDataTable;

                if (dtTablesViews == null && GetDataWithTablesDelegate != null) {
                    MyError error;
                    dtTablesViews = GetDataWithTablesDelegate(out error);
                    if (dtTablesViews == null) { throw new Exception(String.Format(
                        "Error fetching table list from DSN. Message: {0}", error.Msg)); }
                    tablesViews = dtTablesViews;
                }

                return dtTablesViews;
            }
            set {
                Session[oldWSKeys.Dict_Tables] = value;
            }
        }
        /// <summary>
        /// Session-backed column list, lazily filled from GetDataWithColumnsDelegate. Unlike
        /// tablesViews, a null result from the delegate is stored and returned without an
        /// exception.
        /// </summary>
        public SysColumnsDataTable columns {
            get {
                SysColumnsDataTable dtColumns = Session[oldWSKeys.Dict_Columns] as SysColumnsDataTable;

                if (dtColumns == null && GetDataWithColumnsDelegate != null) {
                    dtColumns = GetDataWithColumnsDelegate();
                    columns = dtColumns;
                }

                return dtColumns;
            }
            set {
                Session[oldWSKeys.Dict_Columns] = value;
            }
        }

        /// <summary>
        /// Fills the schema drop-down with the distinct owner values of the table list. It keeps
        /// the previously selected index across the rebind, so the same position stays selected as
        /// long as the owner list has not changed. Column mode has no schema filter.
        /// </summary>
        private void BindDDLSchema() {
            if (!WorkingWithColumns) {
                int ddlindex = DDLSchema.SelectedIndex;
                DDLSchema.DataSource = DataTableHelper.SelectDistinct(tablesViews, tablesViews.ownerColumn.ColumnName);
                DDLSchema.DataTextField = tablesViews.ownerColumn.ColumnName;
                DDLSchema.DataValueField = tablesViews.ownerColumn.ColumnName;
                DDLSchema.DataBind();
                DDLSchema.SelectedIndex = ddlindex;
            }
        }

        /// <summary>
        /// Manual bind. One time bind table selection, list binding after each
        /// retrieval and search
        /// </summary>
        public void MyDataBind() {
            // all tables/columns
            if (SelectedTab == ETab.allItems) {
                // The grid reads the id and checked state of each row from these field names,
                // which differ between the column table and the table/view table.
                GridViewEdit.IDFieldName = WorkingWithColumns ? columns.nameColumn.ColumnName : tablesViews.ARTnameColumn.ColumnName;
                GridViewEdit.CheckedFieldName = WorkingWithColumns ? columns.selectedColumn.ColumnName : tablesViews.ARTcheckedColumn.ColumnName;

                GridViewEdit.MyDataBind();
                return;
            }

            // just bind the listview box with content
            if (SelectedTab == ETab.selectedItems) {
                // The posted checkbox state is written into the rows before the IN list is built,
                // so the list box shows what the user just ticked.
                SaveCheckboxState();
                // Returns an SQL-style list of names for use in an IN expression, or null, in
                // which case the list box is emptied below.
                string selectedValues = GetListOfSelectedValues();

                if (selectedValues != null) {
                    if (WorkingWithColumns) {
                        // Rows are first sorted by their stored ARTsequence; BindListBox then
                        // reorders them by the Sequence kept in ViewState when one exists.
                        SysColumnsRow[] drSelected = (SysColumnsRow[])columns.Select(
                            String.Format("{0} in {1}", columns.nameColumn.ColumnName, selectedValues),
                            columns.ARTsequenceColumn.ColumnName);
                        BindListBoxWithColumns(new List<SysColumnsRow>(drSelected), Sequence);
                    } else {
                        SysTablesViewsRow[] drSelected = (SysTablesViewsRow[])tablesViews.Select(
                            String.Format("{0} in {1}", tablesViews.ARTnameColumn.ColumnName, selectedValues),
                            tablesViews.ARTsequenceColumn.ColumnName);
                        BindListBoxWithTables(new List<SysTablesViewsRow>(drSelected), Sequence);

                        // if there are parameters inside, that means we were redirected from selecttables page
                        // after this selection we should return to it
                        SelectTablesParams parameters = ((SelectTables)Page).Parameters;
                        // Preselects the table the page was opened with. For example, owner 'dbo'
                        // and table 'Orders' from the page parameters are matched on owner and
                        // name to find the ARTname used as list item value.
                        if (parameters != null && parameters.tableName != null && !parameters.allTables) {
                            SysTablesViewsRow[] trows = (SysTablesViewsRow[]) tablesViews.Select(String.Format(
                               "{0}='{1}' AND {2}='{3}'", tablesViews.ownerColumn.ColumnName, 
                               Common.EscapeValueForSqlQuotes(parameters.ownerName),
                               tablesViews.nameColumn.ColumnName,
                               Common.EscapeValueForSqlQuotes(parameters.tableName)));
                            if (trows.Length > 0) { ListBoxSelTables.SelectedValue = trows[0].ARTname; }
                        }
                    }

                    // either the parameters weren't supplied or sth wrong
                    if (ListBoxSelTables.SelectedIndex < 0 && ListBoxSelTables.Items.Count > 0) {
                        ListBoxSelTables.SelectedIndex = 0;
                    }
                } else {
                    ListBoxSelTables.Items.Clear();
                }
            }
        }

        private string GetListOfSelectedValues() {
            List<string> selectedValues = GridViewEdit.SelectedValues;
            // When the grid has no SelectedValues in table mode, the names are taken from rows
            // already flagged as checked in the data table. In column mode a null list is passed
            // straight on.
            if (selectedValues == null && !WorkingWithColumns) {
                selectedValues = new List<string>();
                SysTablesViewsRow[] drSelected = (SysTablesViewsRow[])tablesViews.Select(
                    String.Format("{0}=1", tablesViews.ARTcheckedColumn.ColumnName));
                foreach (SysTablesViewsRow dr in drSelected) {
                    selectedValues.Add(dr.ARTname);
                }
            }
            return Utils.ListToStringForSql(selectedValues);
        }

        /// <summary>
        /// Builds the list box from the selected rows in the order given by sequence. For sequence
        /// [B, A] and rows [A, B, C] the result is B, A, C: names found in the sequence come first
        /// in that order, and rows not named in it keep their original order at the end. Sequence
        /// entries with no matching row, or repeated after their row was taken, are skipped.
        /// </summary>
        private void BindListBoxWithTables(List<SysTablesViewsRow> drSelected, List<string> sequence) {
            List<SysTablesViewsRow> ordered = null;
            if (sequence == null) {
                ordered = drSelected;
            } else {
                ordered = new List<SysTablesViewsRow>(drSelected.Count);
                foreach (string sequenceValue in sequence) {
                    foreach (SysTablesViewsRow dr in drSelected) {
                        if (sequenceValue == dr.ARTname) {
                            ordered.Add(dr);
                            // Removing from the list being enumerated is allowed only because the
                            // loop breaks at once; continuing the foreach after Remove would throw
                            // InvalidOperationException. The removal also keeps a row from being
                            // added twice.
                            drSelected.Remove(dr);
                            break;
                        }
                    }
                }
                ordered.AddRange(drSelected);
            }

            ListBoxSelTables.Items.Clear();
            foreach (SysTablesViewsRow dr in ordered) {
                // The item text shows the description with the owner in brackets, and the value is
                // ARTname, the same key used by the grid checkboxes and by the sequence.
                ListBoxSelTables.Items.Add(new ListItem(
                    String.Format("{0} [{1}]", dr.ARTdescription, dr.owner), 
                    dr.ARTname));
            }
        }
        /// <summary>
        /// Same ordering as BindListBoxWithTables, matched on the column name. The list box is then
        /// data-bound to the ordered rows, using the name column as value and the description as
        /// text.
        /// </summary>
        private void BindListBoxWithColumns(List<SysColumnsRow> drSelected, List<string> sequence) {
            List<SysColumnsRow> ordered = null;
            if (sequence == null) {
                ordered = drSelected;
            } else {
                ordered = new List<SysColumnsRow>(drSelected.Count);
                foreach (string sequenceValue in sequence) {
                    foreach (SysColumnsRow dr in drSelected) {
                        if (sequenceValue == dr.name) {
                            ordered.Add(dr);
                            drSelected.Remove(dr);
                            break;
                        }
                    }
                }
                ordered.AddRange(drSelected);
            }

            ListBoxSelTables.Items.Clear();
            ListBoxSelTables.DataSource = ordered;
            ListBoxSelTables.DataValueField = columns.nameColumn.ColumnName;
            ListBoxSelTables.DataTextField = columns.ARTdescriptionColumn.ColumnName;
            ListBoxSelTables.DataBind();
        }

        /// <summary>
        /// Copies the search controls into the session filter settings for the current mode.
        /// GetFilter reads only these settings, so this must run before it to take new input into
        /// account. The search radio list is read by position: item 0 means 'starts with', anything
        /// else means 'anywhere'.
        /// </summary>
        private void GatherFilterSettings() {
            FilterSettings filterSettings = WorkingWithColumns ? columnsFilterSettings : tablesFilterSettings;

            filterSettings.text = TextBoxSearch.Text.Trim();
            filterSettings.search = RadioListSearchType.Items[0].Selected ?
                FilterSettings.ESearch.startsWith : FilterSettings.ESearch.anywhere;

            if (!WorkingWithColumns) {
                // Item 0 of the type list means tables only, item 1 views only, and any other
                // choice means both.
                if (RadioListTableType.Items[0].Selected) {
                    filterSettings.type = FilterSettings.EType.tables;
                } else if (RadioListTableType.Items[1].Selected) {
                    filterSettings.type = FilterSettings.EType.views;
                } else {
                    filterSettings.type = FilterSettings.EType.all;
                }

                // A negative index means no schema is chosen, and null then drops the schema
                // condition from GetFilter.
                if (DDLSchema.SelectedIndex >= 0) {
                    filterSettings.schema = DDLSchema.SelectedValue;
                } else {
                    filterSettings.schema = null;
                }
            }
        }

        /// <summary>
        /// The reverse of GatherFilterSettings, used on first load so that the filter last used in
        /// this session is shown again. Only non-default choices are applied, leaving the markup
        /// defaults in place otherwise.
        /// </summary>
        private void RestoreFilterSettings() {
            FilterSettings filterSettings = WorkingWithColumns ? columnsFilterSettings : tablesFilterSettings;

            if (filterSettings.text != null) {
                TextBoxSearch.Text = filterSettings.text;
            }

            if (filterSettings.search == FilterSettings.ESearch.anywhere) {
                RadioListSearchType.Items[0].Selected = false;
                RadioListSearchType.Items[1].Selected = true;
            }

            if (!WorkingWithColumns) {
                if (filterSettings.type == FilterSettings.EType.views) {
                    RadioListTableType.Items[0].Selected = false;
                    RadioListTableType.Items[1].Selected = true;
                } else if (filterSettings.type == FilterSettings.EType.all) {
                    RadioListTableType.Items[0].Selected = false;
                    RadioListTableType.Items[2].Selected = true;
                }

                if (filterSettings.schema != null) {
                    // Runs after BindDDLSchema, so the drop-down already holds the owner values
                    // that this selects from.
                    DDLSchema.SelectedValue = filterSettings.schema;
                }
            }
        }

        /// <summary>
        /// Builds a DataTable filter expression from the session filter settings. For text 'ord'
        /// and 'starts with' it matches name or remarks LIKE 'ord%'; for 'anywhere' it uses
        /// '%ord%'. In table mode it adds the isView flag and the owner. An empty result means no
        /// filtering, which AddHiddenSelectedItems tests for.
        /// </summary>
        private string GetFilter() {
            FilterSettings filterSettings = WorkingWithColumns ? columnsFilterSettings : tablesFilterSettings;

            // filtering
            string drFilter = String.Empty;
            if (filterSettings.text != null && filterSettings.text != String.Empty) {
                if (filterSettings.search == FilterSettings.ESearch.startsWith) {
                    // The search text is escaped for LIKE, so wildcard characters typed by the
                    // user are matched as plain text inside the pattern.
                    drFilter = Utils.AddFilterPart(drFilter, String.Format(
                        "({0} LIKE '{2}%' OR {1} LIKE '{2}%')",
                        WorkingWithColumns ? columns.nameColumn.ColumnName : tablesViews.nameColumn.ColumnName, 
                        WorkingWithColumns ? columns.remarksColumn.ColumnName : tablesViews.remarksColumn.ColumnName,
                        Common.EscapeValueForSqlLike(filterSettings.text)));
                } else {
                    drFilter = Utils.AddFilterPart(drFilter, String.Format(
                        "({0} LIKE '%{2}%' OR {1} LIKE '%{2}%')",
                        WorkingWithColumns ? columns.nameColumn.ColumnName : tablesViews.nameColumn.ColumnName,
                        WorkingWithColumns ? columns.remarksColumn.ColumnName : tablesViews.remarksColumn.ColumnName,
                        Common.EscapeValueForSqlLike(filterSettings.text)));
                }
            }
         
            if (!WorkingWithColumns) {
                // table or view ?
                if (filterSettings.type == FilterSettings.EType.tables) {
                    drFilter = Utils.AddFilterPart(drFilter, String.Format(
                        "({0} = 0)", tablesViews.isViewColumn.ColumnName));
                } else if (filterSettings.type == FilterSettings.EType.views) {
                    drFilter = Utils.AddFilterPart(drFilter, String.Format(
                        "({0} = 1)", tablesViews.isViewColumn.ColumnName));
                }

                // schema ?
                if (filterSettings.schema != null) {
                    // The schema value is escaped only for quotes because it is compared with '='
                    // and not with LIKE.
                    drFilter = Utils.AddFilterPart(drFilter, String.Format("{0} = '{1}'",
                        tablesViews.ownerColumn.ColumnName, Common.EscapeValueForSqlQuotes(filterSettings.schema)));
                }
            }

            return drFilter;
        }

        /// <summary>
        /// PASTE NEW DATA INTO GRID ! Backup checkbox state, get filts from
        /// HTTP request, save filter settings into viewstate
        /// </summary>
        public DataTable GetDataTable() {
            // save previous checkbox state, by the time we retreat to önly displaying mode
            // restore saved state - data have already been updated, so this operation
            // will have no effect, just save the checkbox state
            if (!onceSkipSavingCheckboxState) {
                // The grid calls this through GetDataTableDelegate whenever it needs rows. Posted
                // checkboxes are normally saved into the rows first, but just after
                // SetAllTablesTab that save is skipped once: SelectedValues has then just been
                // rebuilt from the rows, so saving would change nothing. The flag is reset so the
                // next call saves again.
                SaveCheckboxState();
            } else {
                onceSkipSavingCheckboxState = false;
            }

            GatherFilterSettings();
            // The filter is gathered from the current controls and handed to the grid as its row
            // filter; the full, unfiltered table is returned.
            GridViewEdit.RowFilter = GetFilter();

            if (WorkingWithColumns) {
                return columns;
            } else {
                return tablesViews;
            }
        }

        // when switching to 'selected tables' tab or doing some search, it's no use 
        // to save checkboxstates in talbe, see documentation of method for details
        private bool onceSkipSavingCheckboxState {
            // Kept in ViewState so that a skip set in one request survives to the postback where
            // the grid next asks for data. A missing value counts as false.
            get {
                object val = ViewState["onceSkipSavingCheckboxState"];
                return (val != null) && (bool)val;
            }
            set {
                ViewState["onceSkipSavingCheckboxState"] = value;
            }
        }

        /// <summary>
        /// Set the input/checkbox checked attribute based on user selection. 
        /// Use the highest field of checkbox view control.(like userselectedmax)
        /// Update the table with saved state ... it might have been changed 
        /// (not checked from outside)
        /// There is also an other function in eChkGridView which does the same thing and/or updates
        /// the table with the data gathered, make sure the two functions don't clash !!! 
        /// </summary>
        public void SaveCheckboxState() {
            // Only rows that match the current filter are updated, because only those were shown
            // and could have been ticked or unticked. Rows hidden by the filter keep their stored
            // state. When SelectedValues is null nothing is written at all.
            List<string> valuesFromHTTPPOST = GridViewEdit.SelectedValues;
            //This if is to avoid the case where the page was loaded in 'Selected items' tab view,
            //our objects had no change to load '' and then user switched to 'All items' tab

            if (valuesFromHTTPPOST != null) {

                if (WorkingWithColumns) {
                    SysColumnsRow[] drSelected = (SysColumnsRow[])columns.Select(GetFilter());

                    foreach (SysColumnsRow dr in drSelected) {
                        bool selected = valuesFromHTTPPOST.IndexOf(dr.name) >= 0;
                        dr.selected = selected;
                        if (!selected) {
                            // An unchecked row gets its description regenerated from the row data,
                            // with illegal characters removed, which discards any edited
                            // description.
                            dr.ARTdescription = Utils.RemoveIllegalChars(CManagerSys.GenColumnDescription(dr));
                        }
                    }
                } else {
                    SysTablesViewsRow[] drSelected = (SysTablesViewsRow[])tablesViews.Select(GetFilter());

                    foreach (SysTablesViewsRow dr in drSelected) {
                        bool selected = valuesFromHTTPPOST.IndexOf(dr.ARTname) >= 0;
                        dr.ARTchecked = selected;
                        if (!selected) {
                            dr.ARTdescription = Utils.RemoveIllegalChars(DictUtils.GenTableDescription(dr));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The link button's first child control must be a Label whose text is the ARTname; the
        /// code casts it without a check.
        /// </summary>
        private string GetARTNameFromLinkButton(LinkButton linkButton) { return ((Label)linkButton.Controls[0]).Text; }

        /// <summary>
        /// 'save' click event in gridview manager
        /// </summary>
        protected void GridViewTablesViews_RowUpdating(object sender, GridViewUpdateEventArgs e) {
            // these are controls
            string tabName = GetARTNameFromLinkButton((LinkButton)((GridView)sender).Rows[e.RowIndex].FindControl("LinkButton1") );
            // The edited description comes from the row's TextBox1, and the table is found by its
            // ARTname from the link button in the same row.
            string newTabDesc = ((TextBox)((GridView)sender).Rows[e.RowIndex].FindControl("TextBox1")).Text;
            // iterate through it looking for tableName
            SysTablesViewsDataTable dtTablesViews = tablesViews;

            // Linear scan over all rows; only the first row with a matching ARTname is changed.
            foreach (SysTablesViewsRow rowTable in dtTablesViews.Rows) {
                if (rowTable.ARTname == tabName) {
                    rowTable.ARTdescription = newTabDesc;
                    OnRenameTableDescription(rowTable.owner, rowTable.name, newTabDesc);

                    // to scope this value, add it to KnownSelectedValues
                    KnownSelectedValues.Add(tabName);

                    break;
                }
            }
        }

        /// <summary>
        /// Same flow as the table handler, keyed on the column name shown in LabelName2 instead of
        /// ARTname.
        /// </summary>
        protected void GridViewColumns_RowUpdating(object sender, GridViewUpdateEventArgs e) {
            // these are controls
            string colName = ((Label)((GridView)sender).Rows[e.RowIndex].FindControl("LabelName2")).Text;
            string colDesc = ((TextBox)((GridView)sender).Rows[e.RowIndex].FindControl("TextBox1")).Text;
            // iterate through it looking for tableName
            SysColumnsDataTable dtColumns = columns;
            foreach (SysColumnsRow rowColumn in dtColumns.Rows) {
                if (rowColumn.name == colName) {
                    rowColumn.ARTdescription = colDesc;
                    OnRenameColumnDescription(colName, colDesc);

                    // to scope this value, add it to KnownSelectedValues
                    KnownSelectedValues.Add(colName);

                    break;
                }
            }
        }

        /// <summary>
        /// Table-mode wrapper that reads the page parameters. A dictionary name is passed on only
        /// when the page was opened with a known command; otherwise null is passed.
        /// </summary>
        private void OnRenameTableDescription(string tableSchema, string tableName, string tableDesc) {
            SelectTablesParams parameters = ((SelectTables)Page).Parameters;
            string savedDictName = null;
            if (parameters != null && parameters.cmd != ECmd.Unknown) {
                savedDictName = parameters.dictName;
            }

            OnRenameTableDescription(tableSchema, tableName, tableDesc, savedDictName);
        }

        // also from DictionaryCFCtrl!!
        public static void OnRenameTableDescription(string tableSchema, string tableName, string tableDesc, string savedDictName) {
            DictionaryCriteriaCtrl.OnRenameTableDescription(tableSchema, tableName, tableDesc);
            DictTableRelationCtrl.OnRenameTableDescription(tableSchema, tableName, tableDesc, savedDictName);
            DictionaryCFCtrl.OnRenameTableDescription(tableSchema, tableName, tableDesc);
        }

        private void OnRenameColumnDescription(string columnName, string columnDesc) {
            // Assumes the host page is SelectColumns. Schema and table name come from its
            // parameters and are null when there are none.
            SelectColumnsParams parameters = ((SelectColumns)Page).Parameters;
            string tableSchema = parameters != null ? parameters.ownerName : null;
            string tableName = parameters != null ? parameters.tableName : null;
            string savedDictName = null;
            if (parameters != null && parameters.cmd != ECmd.Unknown) {
                savedDictName = parameters.dictName;
            }

            DictionaryCriteriaCtrl.OnRenameColumnDescription(tableSchema, tableName, columnName, columnDesc);
            DictTableRelationCtrl.OnRenameColumnDescription(tableSchema, tableName, columnName, columnDesc, savedDictName);
            DictionaryCFCtrl.OnRenameColumnDescription(tableSchema, tableName, columnName, columnDesc);
        }

        /// <summary>
        /// A new search starts from the first page; any error is shown to the user as an alert
        /// instead of being thrown.
        /// </summary>
        protected void ButtonList_Click(object sender, EventArgs e) {
            try {
                GridViewEdit.PageIndex = 0;
                MyDataBind();
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Before leaving the page for a table's columns, the checkbox state and the filter are
        /// saved to the session. allTables is set so that the user comes back to the all tab.
        /// </summary>
        protected void LinkButton_Click(object sender, EventArgs e) {
            try {
                SaveCheckboxState();
                GatherFilterSettings();

                ((SelectTables)Page).Parameters.allTables = true;
                string tableARTName = GetARTNameFromLinkButton((LinkButton)sender);
                GotoTableDetails(tableARTName);

            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Does nothing when no table is selected in the list. Otherwise the browser order is saved
        /// first so it survives the redirect, and allTables is cleared so the return lands on the
        /// selected tab.
        /// </summary>
        protected void ButtonViewColumns_Click(object sender, EventArgs e) {
            try {
                if (ListBoxSelTables.SelectedIndex >= 0) {
                    SaveSequence();    
                    ((SelectTables)Page).Parameters.allTables = false;
                    string tableARTName = ListBoxSelTables.SelectedValue;
                    GotoTableDetails(tableARTName);
                }
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Redirects only if the ARTname exists in the table list. The grid data and checkbox state
        /// are saved to the session before the redirect, because the request ends there.
        /// </summary>
        private void GotoTableDetails(string tableARTName) {
            string filter = String.Format("{0}='{1}'", tablesViews.ARTnameColumn.ColumnName, 
                                           Common.EscapeValueForSqlQuotes(tableARTName));
            SysTablesViewsRow[] sdrSelected = (SysTablesViewsRow[])tablesViews.Select(filter);

            if (sdrSelected.Length > 0) {
                GatherData(); // this will save sequence too
                SaveCheckboxState();

                string url = SelectColumns.GetRedirectAddress(((SelectTables)Page).Parameters,
                    sdrSelected[0].owner, sdrSelected[0].name);
                HistoryManager.Redirect(url, true);
            }
        }

        /// <summary>
        /// Writes the client ids and lists that the client script reads, updates the pager and
        /// shows the current tab. This runs after the click handlers, so it reflects the final page
        /// index and tab.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            // add JS bindings
            script_ClientIDs.Text = "<script type=\"text/javascript\">\r\n" +
"exp_editChkDataGrid.ListBoxSelTables_Id = '" + ListBoxSelTables.ClientID + "';\r\n" +
"exp_editChkDataGrid.HiddenFieldSequence_Id = '" + HiddenFieldSequence.ClientID + "';\r\n" +
"</script>";

            // pager stuff
            TextBoxPageNum.Text = Math.Max(1, GridViewEdit.PageIndex + 1).ToString();
            LabelLastPage.Text = "&nbsp;/&nbsp;" + Math.Max(1, GridViewEdit.PageCount).ToString();
            LabelCurrentPage.Text = String.Format("You are on page {0} of {1}", 
                Math.Max(1, GridViewEdit.PageIndex + 1), Math.Max(1, GridViewEdit.PageCount));
            // The range validator takes its upper limit from the page count, which is what lets
            // ButtonGo_Click trust the number after Page.IsValid.
            RangeValidatorPager.MaximumValue = Math.Max(1, GridViewEdit.PageCount).ToString();

            // search stuff for columns. actually this tr is encapsulated within yet an other
            // ul, but we want it to be hidden on its own, to retain spacing between other html elements
            TR_searchOnlyForTables.Visible = !WorkingWithColumns;
            ButtonViewColumns.Visible = !WorkingWithColumns;

            // set controls to be disabled when grid is loafing **
            if (ControlsToDisableExceptions.Count > 0) {
                StringBuilder sb = new StringBuilder("<script type=\"text/javascript\">\r\n");
                sb.Append("exp_editChkDataGrid.controlsToDisableExceptions = new Array();\r\n");
                foreach (string controlToDisableException in ControlsToDisableExceptions) {
                    sb.Append(String.Format(
                        "exp_editChkDataGrid.controlsToDisableExceptions.push('{0}');\r\n",
                        controlToDisableException));
                }
                sb.Append("</script>");
                script_ClientIDs.Text += sb.ToString();
            }

            // set controls to be disabled when grid is loafing *
            if (AdditionalControlsToDisable.Count > 0) {
                StringBuilder sb = new StringBuilder("<script type=\"text/javascript\">\r\n");
                sb.Append("exp_editChkDataGrid.additionalControlsToDisable = new Array();\r\n");
                foreach (string controlToDisable in AdditionalControlsToDisable) {
                    sb.Append(String.Format(
                        "exp_editChkDataGrid.additionalControlsToDisable.push('{0}');\r\n",
                        controlToDisable));
                }
                sb.Append("</script>");
                script_ClientIDs.Text += sb.ToString();
            }

            // Tab visibility is set here, late, so that any tab switch made by a click handler
            // during this request is shown.
            ShowTab(SelectedTab);
            base.OnPreRender(e);
        }

        // some controls might need to stay enabled while grid is working - 
        // controlsToDisableExceptions specify these exceptions
        public List<string> ControlsToDisableExceptions {
            // ViewState-backed and created on first read, so the host can add ids at any time and
            // they persist across postbacks.
            get {
                List<string> cl = ViewState["ControlsToDisableExceptions"] as List<string>;
                if (cl == null) {
                    cl = new List<string>();
                    ControlsToDisableExceptions = cl;
                }
                return cl;
            }
            set {
                ViewState["ControlsToDisableExceptions"] = value;
            }
        }
        // some extra controls need to be disabled while grid is working - 
        // additionalControlsToDisable specify these controls
        public List<string> AdditionalControlsToDisable {
            // Page_Load clears and refills this on every request; other ids added by a host before
            // Page_Load would be lost.
            get {
                List<string> cl = ViewState["AdditionalControlsToDisable"] as List<string>;
                if (cl == null) {
                    cl = new List<string>();
                    AdditionalControlsToDisable = cl;
                }
                return cl;
            }
            set {
                ViewState["AdditionalControlsToDisable"] = value;
            }
        }

        protected void ButtonGo_Click(object sender, EventArgs e) {
            try {
                if (Page.IsValid) {
                    // The text is parsed only when the validators have passed. For input '3' the
                    // grid moves to PageIndex 2.
                    GridViewEdit.PageIndex = Int32.Parse(TextBoxPageNum.Text) - 1;
                    MyDataBind();
                }
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns the ARTname of every row whose checked flag is 1, in the table's row order.
        /// </summary>
        private List<string> GetSelectedNames(SysTablesViewsDataTable dtTablesViews) {
            SysTablesViewsRow[] drSelected = (SysTablesViewsRow[]) tablesViews.Select(String.Format(
                "{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName));
            List<string> selectedNames = new List<string>();
            foreach (SysTablesViewsRow dr in drSelected) {
                selectedNames.Add(dr.ARTname);
            }
            return selectedNames;
        }

        /// <summary>
        /// Returns the name of every column whose 'selected' flag is 1.
        /// </summary>
        private List<string> GetSelectedNames(SysColumnsDataTable dtColumns) {
            SysColumnsRow[] drSelected = (SysColumnsRow[])columns.Select(String.Format(
                "{0}=1", dtColumns.selectedColumn.ColumnName));
            List<string> selectedNames = new List<string>();
            foreach (SysColumnsRow dr in drSelected) {
                selectedNames.Add(dr.name);
            }
            return selectedNames;
        }

        public void SetAllTablesTab() { SetAllTablesTab(true); }
        /// <summary>
        /// Switches to the all tab. SelectedValues is rebuilt from the rows, the next save of
        /// checkbox state is skipped, the sequence may be saved from the browser and the grid is
        /// rebound. saveSequence is false when the hidden field does not hold a current order.
        /// </summary>
        public void SetAllTablesTab(bool saveSequence) {
            // set selections in checkboxes
            if (WorkingWithColumns) {
                GridViewEdit.SelectedValues = GetSelectedNames(columns);
            } else {
                GridViewEdit.SelectedValues = GetSelectedNames(tablesViews);
            }

            // Set before MyDataBind so that the grid's call to GetDataTable during binding sees
            // it.
            onceSkipSavingCheckboxState = true;
            if (saveSequence) {
                SaveSequence();
            }
            SelectedTab = ETab.allItems;

            MyDataBind();
        }
        protected void ImageButtonAllTables_Click(object sender, ImageClickEventArgs e) {
            SetAllTablesTab();
        }

        /// <summary>
        /// The first entry to the selected tab in this session stores the order at that moment in
        /// OrgSequence, so ApplyOrgSequence can later restore it. The filter is saved after
        /// binding.
        /// </summary>
        protected void ImageButtonSelTables_Click(object sender, ImageClickEventArgs e) {
            SelectedTab = ETab.selectedItems;
            MyDataBind();
            if (OrgSequence == null) {
                GatherOrgSequence();
            }

            GatherFilterSettings();
        }

        /// <summary>
        /// Indicates which tab to view
        /// </summary>
        public ETab SelectedTab {
            // Defaults to allItems when ViewState holds no value.
            get {
                object cl = ViewState["SelectedTab"];
                if (cl == null) {
                    return ETab.allItems;
                } else {
                    return (ETab)cl;
                }
            }
            set {
                ViewState["SelectedTab"] = value;
            }
        }

        /// <summary>
        /// Each tab button is enabled only while the other tab is shown, so the current tab cannot
        /// be clicked again. Search and listing are disabled on the selected tab.
        /// </summary>
        private void ShowTab(ETab tab) {
            ImageButtonSelItems.Enabled = tab == ETab.allItems;
            ImageButtonAllItems.Enabled = tab == ETab.selectedItems;

            if (WorkingWithColumns) {
                ImageButtonSelItems.ImageUrl = tab == ETab.selectedItems ? "~/images/en-us/tab_selectedcolumns_on.gif" : "~/images/en-us/tab_selectedcolumns_off.gif";
                ImageButtonAllItems.ImageUrl = tab == ETab.allItems ? "~/images/en-us/tab_allcolumns_on.gif" : "~/images/en-us/tab_allcolumns_off.gif";
            } else {
                ImageButtonSelItems.ImageUrl = tab == ETab.selectedItems ? "~/images/en-us/tab_selectedtables_on.gif" : "~/images/en-us/tab_selectedtables_off.gif";
                ImageButtonAllItems.ImageUrl = tab == ETab.allItems ? "~/images/en-us/tab_alltables_on.gif" : "~/images/en-us/tab_alltables_off.gif";
            }

            PanelAll.Visible = tab == ETab.allItems;
            PanelSelected.Visible = tab == ETab.selectedItems;
            ListBoxSelTables.Visible = tab == ETab.selectedItems;

            pnlSearch.Enabled = tab == ETab.allItems;
            ButtonList.Enabled = tab == ETab.allItems;
        }

        // 'selected tables' tab -> read sequence passed from javascript
        private List<string> GetSequenceFromJS() {
            // The client script posts the order as newline-separated names. CRLF is first turned
            // into LF, and empty entries are dropped, so an empty value gives an empty list.
            string csv = HiddenFieldSequence.Value;

            if (csv != null) {
                return new List<string>(
                    csv.Replace("\r\n", "\n").Split(new string[] { "\n" },StringSplitOptions.RemoveEmptyEntries));
            }

            return null;
        }
        /// <summary>
        /// The order last saved from the browser, kept in ViewState. It is null until SaveSequence
        /// runs, and then BindListBox keeps the stored ARTsequence order.
        /// </summary>
        public List<string> Sequence {
            get {
                return ViewState["Sequence"] as List<string>;
            }
            set {
                ViewState["Sequence"] = value;
            }
        }
        
        /// <summary>
        /// Reads the browser order and writes it into the rows, so the new order is stored in the
        /// session tables and not only in ViewState.
        /// </summary>
        private void SaveSequence() {
            Sequence = GetSequenceFromJS();
            ApplySequence();
        }
        /// <summary>
        /// Sequence must be non-null here. The index in Sequence becomes each row's ARTsequence;
        /// for [X, Y], X gets 0 and Y gets 1. Names with no matching row are skipped, and rows not
        /// named keep their old number.
        /// </summary>
        private void ApplySequence() {
            // update sequence in datatables
            if (WorkingWithColumns) {
                List<string> zeczia = Sequence;
                for (int i = 0; i < zeczia.Count; i++) {
                    string value = zeczia[i];
                    SysColumnsRow[] rows = (SysColumnsRow[])columns.Select(String.Format(
                        "{0}='{1}'", columns.nameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(value)));
                    if (rows.Length > 0) { rows[0].ARTsequence = i; }
                }
            } else {
                List<string> zeczia = Sequence;
                for (int i = 0; i < zeczia.Count; i++) {
                    string value = zeczia[i];
                    SysTablesViewsRow[] rows = (SysTablesViewsRow[])tablesViews.Select(String.Format(
                        "{0}='{1}'", tablesViews.ARTnameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(value)));
                    if (rows.Length > 0) { rows[0].ARTsequence = i; }
                }
            }
        }

        /// <summary>
        /// Checks only the rows that match the current filter and makes SelectedValues exactly
        /// those names; checked rows outside the filter are added back to it by
        /// AddHiddenSelectedItems on the next postback.
        /// </summary>
        public void SelectAll() {
            List<string> selectedValues = new List<string>();
            if (WorkingWithColumns) {
                SysColumnsRow[] sdrAll = (SysColumnsRow[])columns.Select(GetFilter());
                foreach (SysColumnsRow dr in sdrAll) {
                    dr.selected = true;
                    selectedValues.Add(dr.name);
                }
            } else {
                SysTablesViewsRow[] sdrAll = (SysTablesViewsRow[])tablesViews.Select(GetFilter());
                foreach (SysTablesViewsRow dr in sdrAll) {
                    dr.ARTchecked = true;
                    selectedValues.Add(dr.ARTname);
                }
            }

            GridViewEdit.SelectedValues = selectedValues;
            MyDataBind();
        }

        /// <summary>
        /// Clears the flag only on filtered rows, but sets SelectedValues to null, so the next
        /// SaveCheckboxState writes nothing until new values are posted.
        /// </summary>
        public void DeselectAll() {
            if (WorkingWithColumns) {
                SysColumnsRow[] sdrAll = (SysColumnsRow[])columns.Select(GetFilter());
                foreach (SysColumnsRow dr in sdrAll) {
                    dr.selected = false;
                }
            } else {
                SysTablesViewsRow[] sdrAll = (SysTablesViewsRow[])tablesViews.Select(GetFilter());
                foreach (SysTablesViewsRow dr in sdrAll) {
                    dr.ARTchecked = false;
                }
            }

            GridViewEdit.SelectedValues = null;
            MyDataBind();
        }

        /// <summary>
        /// Column mode is chosen only by whether the columns delegate is set; there is no separate
        /// flag.
        /// </summary>
        private bool WorkingWithColumns { get { return GetDataWithColumnsDelegate != null; } }
        private eXPorter2Controls.EditChkGridView GridViewEdit {
            get { return WorkingWithColumns ? GridViewColumns : GridViewTablesViews; }
        }

        /// <summary>
        /// Static so it can be called without an instance; it clears the cached table and column
        /// lists in the current session, while filter settings and OrgSequence stay.
        /// </summary>
        public static void CleanUp() {
            HttpSessionState mySession = HttpContext.Current.Session;
            mySession[oldWSKeys.Dict_Columns] = null;
            mySession[oldWSKeys.Dict_Tables] = null;
        }

        /// <summary>
        /// Filter settings per mode live in session, so they carry over between pages in one
        /// session, and are created empty on first read.
        /// </summary>
        private FilterSettings tablesFilterSettings {
            get {
                FilterSettings fs = Session[oldWSKeys.Dict_TablesFilterSettings] as FilterSettings;
                if (fs == null) {
                    fs = new FilterSettings();
                    tablesFilterSettings = fs;
                }
                return fs;
            }
            set { Session[oldWSKeys.Dict_TablesFilterSettings] = value; }
        }
        private FilterSettings columnsFilterSettings {
            get {
                FilterSettings fs = Session[oldWSKeys.Dict_ColumnsFilterSettings] as FilterSettings;
                if (fs == null) {
                    fs = new FilterSettings();
                    columnsFilterSettings = fs;
                }
                return fs;
            }
            set { Session[oldWSKeys.Dict_ColumnsFilterSettings] = value; }
        }

        // to avoid problems with filters, checkbox state is saved before retreat to filtered grid.
        // now in the backgroudn there exist some table entries that are selected boy checkbox id not checked
        // BECAUSE they are not displayed - if you start removing something from table, box not checked goes
        // displayed back...
        // so we have to add hidden values to checkbox list in controls
        private void AddHiddenSelectedItems() {
            string filter = GetFilter();
            if (filter != String.Empty) {     
                List<string> selectedValues = new List<string>();
                if (WorkingWithColumns) {
                    SysColumnsRow[] sdrSelected = (SysColumnsRow[])columns.Select(
                        String.Format("NOT ({0}) AND {1}=1", filter, columns.selectedColumn.ColumnName));
                    foreach (SysColumnsRow dr in sdrSelected) {
                        selectedValues.Add(dr.name);
                    }
                } else {
                    // wstaw do zaznaczonych te ktore:
                    // * nie spełniaja warunku selekcji aktualnego widoku ALE SĄ ZAZNACZONE
                    SysTablesViewsRow[] sdrSelected = (SysTablesViewsRow[])tablesViews.Select(
                        String.Format("NOT ({0}) AND {1}=1", filter, tablesViews.ARTcheckedColumn.ColumnName));
                    foreach (SysTablesViewsRow dr in sdrSelected) {
                        selectedValues.Add(dr.ARTname);
                    }
                }

                // append it to the current list of selected item
                // it had to be 'hidden' because of incorrect check  box state saves
                if (GridViewEdit.SelectedValues == null) {
                    GridViewEdit.SelectedValues = selectedValues;
                } else {
                    foreach (string value in selectedValues) {
                        if (GridViewEdit.SelectedValues.IndexOf(value) < 0) {
                            GridViewEdit.SelectedValues.Add(value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Session-backed order of the selected tables taken when the selected tab is first opened,
        /// so it can be restored with ApplyOrgSequence.
        /// </summary>
        private List<string> OrgSequence {
            get { return Session[oldWSKeys.Dict_TablesOrgSeq] as List<string>; }
            set { Session[oldWSKeys.Dict_TablesOrgSeq] = value; }
        }
        /// <summary>
        /// Table mode only. The names are stored ordered by their current ARTsequence. If there is
        /// no selection the stored list is empty, not null, so it is not gathered again.
        /// </summary>
        private void GatherOrgSequence() {
            if (!WorkingWithColumns) {
                List<string> res = new List<string>();
                string selectedValues = GetListOfSelectedValues();

                if (selectedValues != null) {
                    SysTablesViewsRow[] drSelected = (SysTablesViewsRow[])tablesViews.Select(
                        String.Format("{0} in {1}", tablesViews.ARTnameColumn.ColumnName, selectedValues),
                        tablesViews.ARTsequenceColumn.ColumnName);
                    foreach (SysTablesViewsRow dr in drSelected) {
                        res.Add(dr.ARTname);
                    }
                }

                OrgSequence = res;
            }
        }
        /// <summary>
        /// Clearing makes the next visit to the selected tab take a fresh snapshot.
        /// </summary>
        public void ClearOrgSequence() {
            if (!WorkingWithColumns) {
                OrgSequence = null;
            }
        }
        /// <summary>
        /// Table mode only. If OrgSequence is null, Sequence becomes null and ApplySequence then
        /// has no list to read.
        /// </summary>
        public void ApplyOrgSequence() {
            if (!WorkingWithColumns) {
                Sequence = OrgSequence;
                ApplySequence();
            }
        }

        /// <summary>
        /// Rebuilds the grid's selection from the flags stored in the rows, dropping any posted
        /// values not yet saved, then rebinds.
        /// </summary>
        public void RefreshSelectedValues() {
            GridViewEdit.SelectedValues = WorkingWithColumns ? GetSelectedNames(columns) : GetSelectedNames(tablesViews);
            MyDataBind();
        }

        public delegate SysColumnsDataTable DGetDataWithColumns();
        /// <summary>
        /// Table-mode data source. A null result must come with an error whose Msg is used in the
        /// exception thrown by the tablesViews getter.
        /// </summary>
        public delegate SysTablesViewsDataTable DGetDataWithTables(out MyError error);

        public enum ETab { allItems, selectedItems };
    }
}
