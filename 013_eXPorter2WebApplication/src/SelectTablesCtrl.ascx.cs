/*
 * Runs the table-selection step of the dictionary wizard. An EditChkDataGrid lists the tables and
 * views of the connected database and lets the user check them. Column tables for each table are
 * loaded on demand and registered in SelectColumnsCtrl.dictColumnsContainer. Handlers that leave
 * the page first pull posted checkbox state into the grid's tablesViews and validate it, then
 * record this page's URL under the target page's history key before redirecting. The grid has two
 * tabs, and OnPreRender shows the main wizard buttons on the all-items tab and only Ok/Cancel on
 * the selected-items tab. Static CleanUp clears the state of this and later wizard controls
 * together.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Common;
    using eXPorter2DataSets;
    using eXPorter2Logic;
    using eXPorter2Logic.exportImport;
    using eXPorter2WebApplication.controls;
    using eXPorter2WebApplication.WebLogic;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class SelectTablesCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;

        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;

        protected eXPorter2Controls.eLabel LabelTitle;

        protected eXPorter2WebApplication.controls.EditChkDataGrid EditChkDataGrid1;

        protected System.Web.UI.WebControls.Button ButtonSelectAll;

        protected System.Web.UI.WebControls.Button ButtonSelectAllColumns;

        protected System.Web.UI.WebControls.Button ButtonFilters;

        protected System.Web.UI.WebControls.Button ButtonCancel;

        protected System.Web.UI.WebControls.Button ButtonBack;

        protected System.Web.UI.WebControls.Button ButtonNext;

        protected System.Web.UI.WebControls.Button ButtonCancelList;

        protected System.Web.UI.WebControls.Button ButtonOk;

        protected System.Web.UI.WebControls.Button ButtonDeselectAll;

        protected System.Web.UI.WebControls.Button ButtonCleanDict;

        protected System.Web.UI.WebControls.Button ButtonCF;

        protected System.Web.UI.WebControls.Button btnDecimalFix;

        protected System.Web.UI.UpdateProgress UpdateProgress1;

        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
            {
                // Without parameters the wizard cannot continue, so the user is sent back to the
                // dictionary list.
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            // The async postback timeout is set to 3600 seconds (one hour), since listing tables
            // and loading columns can take long.
            System.Web.UI.ScriptManager.GetCurrent(this.Page).AsyncPostBackTimeout = 3600;
            // Assigned on every load so the grid can reload its tables and views on any postback.
            this.EditChkDataGrid1.GetDataWithTablesDelegate =
                new controls.EditChkDataGrid.DGetDataWithTables(this.GetDataTable);

            if (!this.IsPostBack)
            {
                if (this.Parameters != null)
                {
                    string title = string.Empty;
                    object resource = GetLocalResourceObject("WizardTitle");
                    if (resource != null)
                    {
                        title = resource.ToString();
                    }

                    // {0} receives the dictionary name in Update mode and "[New Dictionary]"
                    // otherwise, Copy included. {1} receives the DSN name.
                    title = string.Format(
                        title,
                        this.Parameters.cmd == ECmd.Update ? this.Parameters.dictName : "[New Dictionary]",
                        this.Parameters.dsnName);
                    this.LabelTitle.Text = title;
                    this.LabelTitle.ToolTip = title;
                    this.ButtonCleanDict.Visible = this.Parameters.cmd == ECmd.Update;
                    this.btnDecimalFix.Visible = ExtDecimalFix.DecimalFix.CanWork(this.Parameters.driverName);
                }
            }

            // setup edit control:
            this.EditChkDataGrid1.ControlsToDisableExceptions.Clear();
            this.EditChkDataGrid1.ControlsToDisableExceptions.Add(ButtonCancel.ClientID);
            this.EditChkDataGrid1.ControlsToDisableExceptions.Add(this.ButtonBack.ClientID);
        }

        private SelectTablesParams Parameters { get { return ((SelectTables)Page).Parameters; } }

        /// <summary>
        /// Create mode passes a null dictionary name, so tables are listed without an existing
        /// dictionary. Update and Copy pass the dictionary name. The DSN name, the stored
        /// credentials and the connection opened on the DSN step are used. Returns null with error
        /// left null when there are no parameters.
        /// </summary>
        private dsViewDict.SysTablesViewsDataTable GetDataTable(out MyError error)
        {
            error = null;
            if (this.Parameters != null)
            {
                string dictName = this.Parameters.cmd == ECmd.Create ? null : this.Parameters.dictName;
                dsViewDict.SysTablesViewsDataTable tables = DictImportManager.GetTablesViews(this.Parameters.dsnName, Current.credentials.username,
                    Current.credentials.password, Current.anyDB, dictName, out error);

                return tables;
            }

            return null;
        }

        /// <summary>
        /// Runs after the click handlers, so a tab switch made in ButtonOk_Click or
        /// ButtonCancelList_Click is reflected in the same response. This overrides the visibility
        /// set in Page_Load for ButtonCleanDict and btnDecimalFix by also requiring the all-items
        /// tab.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            EditChkDataGrid.ETab tab = this.EditChkDataGrid1.SelectedTab;
            this.ButtonBack.Visible = tab == EditChkDataGrid.ETab.allItems;
            this.ButtonNext.Visible = tab == EditChkDataGrid.ETab.allItems;

            this.ButtonCancel.Visible = tab == EditChkDataGrid.ETab.allItems;
            this.ButtonFilters.Visible = tab == EditChkDataGrid.ETab.allItems;
            this.ButtonCF.Visible = tab == EditChkDataGrid.ETab.allItems;
            this.ButtonCleanDict.Visible =
                this.Parameters.cmd == ECmd.Update && tab == EditChkDataGrid.ETab.allItems;
            this.btnDecimalFix.Visible =
                ExtDecimalFix.DecimalFix.CanWork(this.Parameters.driverName) && tab == EditChkDataGrid.ETab.allItems;

            this.ButtonOk.Visible = tab == EditChkDataGrid.ETab.selectedItems;
            this.ButtonCancelList.Visible = tab == EditChkDataGrid.ETab.selectedItems;
            this.ButtonSelectAll.Visible = tab == EditChkDataGrid.ETab.allItems;
            this.ButtonDeselectAll.Visible = tab == EditChkDataGrid.ETab.allItems;

            base.OnPreRender(e);
        }

        protected void ButtonSelectAllColumns_Click(
            object sender,
            System.EventArgs e)
        {
            try
            {
                if (this.Parameters != null)
                {
                    // Posted checkbox state is gathered into tablesViews first, so the Select
                    // below sees the user's current checks.
                    this.EditChkDataGrid1.GatherData();
                    this.EditChkDataGrid1.SaveCheckboxState();

                    dsViewDict.SysTablesViewsDataTable tablesViews = this.EditChkDataGrid1.tablesViews;
                    dsViewDict.SysTablesViewsRow[] selTables = (dsViewDict.SysTablesViewsRow[])
                        tablesViews.Select(string.Format("{0}=1", tablesViews.ARTcheckedColumn.ColumnName));
                    foreach (dsViewDict.SysTablesViewsRow tv in selTables)
                    {
                        string tableSchema = tv.owner;
                        string tableName = tv.name;
                        dsViewDict.SysColumnsDataTable table = this.GetColumns(tableSchema, tableName);

                        foreach (dsViewDict.SysColumnsRow row in table)
                        {
                            if (!row.selected)
                            {
                                // Before a column is selected, its description is renamed until no
                                // already-selected column shares it. For example, "Price" clashing
                                // with a selected "Price" becomes "Price1", and if "Price1" is
                                // also taken it becomes "Price2". The row itself is unselected, so
                                // the filter never matches it. The suffix is always appended to
                                // the original description, not to the last attempt.
                                string baseDescription = row.ARTdescription;
                                int n = 1;
                                do
                                {
                                    string filter = string.Format(
                                        "{0}=1 AND {1}='{2}'",
                                        table.selectedColumn.ColumnName,
                                        table.ARTdescriptionColumn.ColumnName,
                                        Common.EscapeValueForSqlQuotes(row.ARTdescription));
                                    dsViewDict.SysColumnsRow[] rows =
                                        (dsViewDict.SysColumnsRow[])table.Select(filter);
                                    if (rows.Length == 0)
                                        break;
                                    row.ARTdescription = string.Format("{0}{1}", baseDescription, n);
                                    n++;
                                }
                                while (n <= 1000);
                                // After 1000 renames the loop gives up and throws, which the catch
                                // below reports as an alert.
                                if (n > 1000)
                                    throw new Exception("Maximum number of same described columns reached.");

                                row.selected = true;
                            }
                        }
                    }

                    // The grid refreshes its selected values so the new column selections show.
                    this.EditChkDataGrid1.RefreshSelectedValues();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonSelectAll);
            }
        }

        protected void ButtonSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.EditChkDataGrid1.SelectAll();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonSelectAll);
            }
        }

        protected void ButtonDeselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                this.EditChkDataGrid1.DeselectAll();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonDeselectAll);
            }
        }

        protected void ButtonCF_Click(object sender, EventArgs e)
        {
            try
            {
                // The calculated-field step is only reached when validation passes. Otherwise the
                // error is shown and the user stays here.
                MyError error = this.ValidateBeforeSave();
                if (error != null)
                {
                    WebUtils.Alert(error.Print(), "error", this.ButtonCF);
                }
                else
                {
                    if (this.Parameters != null)
                    {
                        // This page's URL is stored under the DictionaryCF key so that step can
                        // return here.
                        History.AddItem(typeof(DictionaryCF).ToString(), this.Request.RawUrl);
                        HistoryManager.Redirect(DictionaryCF.GetRedirectAddress(this.Parameters));
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCF);
            }
        }

        /// <summary>
        /// Loads the column table for one table according to the wizard mode and dictionary, and
        /// registers it in the shared container under the table name and schema. Later steps and
        /// the relation check read the columns from there.
        /// </summary>
        private dsViewDict.SysColumnsDataTable GetColumns(string tableSchema, string tableName)
        {
            dsViewDict.SysColumnsDataTable table = SelectColumnsCtrl.GetDataTable(this.Parameters.cmd,
                this.Parameters.dictName,
                this.Parameters.dsnName, tableSchema, tableName);
            SelectColumnsCtrl.dictColumnsContainer.Set(tableName, tableSchema, table);

            return table;
        }

        protected void ButtonCleanDict_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Parameters != null && this.Parameters.cmd == ECmd.Update)
                {
                    this.EditChkDataGrid1.GatherData();
                    this.EditChkDataGrid1.SaveCheckboxState();
                    dsViewDict.SysTablesViewsDataTable tablesViews = this.EditChkDataGrid1.tablesViews;
                    // Columns are loaded for every listed table, checked or not, so CleanDict
                    // receives a container covering the whole list.
                    foreach (dsViewDict.SysTablesViewsRow tv in tablesViews)
                    {
                        string tableSchema = tv.owner;
                        string tableName = tv.name;
                        this.GetColumns(tableSchema, tableName);
                    }

                    eXPorter2Logic.DictionaryOperations.CleanDict(this.Parameters.dictName, tablesViews, SelectColumnsCtrl.dictColumnsContainer);

                    this.EditChkDataGrid1.RefreshSelectedValues();
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCleanDict);
            }
        }

        protected void ButtonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Ok accepts the order edited on the selected-items tab by dropping the saved
                // original sequence before returning to the all-items tab.
                this.EditChkDataGrid1.ClearOrgSequence();
                this.EditChkDataGrid1.SetAllTablesTab();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonOk);
            }
        }

        protected void ButtonCancelList_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel restores the saved original sequence, discarding reordering done on the
                // selected-items tab.
                this.EditChkDataGrid1.ApplyOrgSequence();
                this.EditChkDataGrid1.SetAllTablesTab(false);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCancelList);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                // This entry is removed by SelectDSNCtrl before it redirects here, so in that path
                // Back goes to the SelectDSN address built from the current parameters.
                if (History.HasItem(typeof(SelectTables).ToString()))
                {
                    this.Response.Redirect(History.GetItem(typeof(SelectTables).ToString()), true);
                }
                else if (this.Parameters != null)
                {
                    this.Response.Redirect(SelectDSN.GetRedirectAddress((SelectDBTypeParams)this.Parameters));
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonBack);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Local state is reset before leaving, so a later wizard run starts empty.
                this.CleanUpLocal();
                HistoryManager.OnCancelButtonClick();
                this.Response.Redirect(DictionaryTable.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonCancel);
            }
        }

        private void CleanUpLocal()
        {
            this.EditChkDataGrid1.ResetAll();
            SelectTablesCtrl.CleanUp();
        }

        /// <summary>
        /// Clears the state held by the column, grid, criteria, relation, calculated-field and
        /// DSN-login controls. SelectDSNCtrl calls it after a successful connection test, and
        /// Cancel calls it too.
        /// </summary>
        public static void CleanUp()
        {
            SelectColumnsCtrl.CleanUp();
            EditChkDataGrid.CleanUp();
            DictionaryCriteriaCtrl.CleanUp();
            DictTableRelationCtrl.CleanUp();
            DictionaryCFCtrl.CleanUp();
            DSNLoginCtrl.CleanUp();
        }

        /// <summary>
        /// Reads the tables-and-views table from session under oldWSKeys.Dict_Tables. It is null
        /// when the key is absent or holds another type.
        /// </summary>
        public static dsViewDict.SysTablesViewsDataTable dtTablesViews
        {
            get
            {
                System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
                return session[oldWSKeys.Dict_Tables] as dsViewDict.SysTablesViewsDataTable;
            }
        }

        /// <summary>
        /// Gathers posted checks, then validates the tables and views, passing a callback for
        /// description renames and the dictionary name outside Create mode. If that passes, it
        /// checks that each checked table has selected columns. On any error the grid is rebound
        /// before returning so it shows the current data. Null means valid.
        /// </summary>
        private MyError ValidateBeforeSave()
        {
            this.EditChkDataGrid1.GatherData();
            this.EditChkDataGrid1.SaveCheckboxState();
            eXPorter2DataSets.DictUtils.OnRenameTableDescriptionDel callback = new eXPorter2DataSets.DictUtils.OnRenameTableDescriptionDel(
                                    EditChkDataGrid.OnRenameTableDescription);
            string dictName = null;
            if (this.Parameters != null && this.Parameters.cmd != ECmd.Create)
            {
                dictName = this.Parameters.dictName;
            }

            MyError error = eXPorter2DataSets.DictUtils.ValidateTables(this.EditChkDataGrid1.tablesViews,
                Current.anyDB.supportsDictSchema, true, callback, dictName);
            if (error == null)
            {
                error = CheckWhetherEverySelTableHasSelColumns();
            }

            if (error != null)
            {
                this.EditChkDataGrid1.MyDataBind();
                return error;
            }

            return null;
        }

        /// <summary>
        /// Loads the columns of every checked table and collects the descriptions of tables with no
        /// selected column. For example, with tables A (two columns selected) and B (none), the
        /// error lists only B, quoted.
        /// </summary>
        private
        MyError CheckWhetherEverySelTableHasSelColumns()
        {
            dsViewDict.SysTablesViewsDataTable tablesViews = this.EditChkDataGrid1.tablesViews;
            dsViewDict.SysTablesViewsRow[] selTables = (dsViewDict.SysTablesViewsRow[]) tablesViews.
                Select(string.Format("{0}=1", tablesViews.ARTcheckedColumn.ColumnName));
            List<string> list = new List<string>();
            foreach (dsViewDict.SysTablesViewsRow tv in selTables)
            {
                string tableSchema = tv.owner;
                string tableName = tv.name;
                dsViewDict.SysColumnsDataTable table = this.GetColumns(tableSchema, tableName);
                int numSelCols = table.Select(string.Format("{0}=1", table.selectedColumn.ColumnName)).Length;
                if (numSelCols == 0)
                {
                    list.Add(tv.ARTdescription);
                }
            }

            if (list.Count > 0)
            {
                string msg = string.Format("The following tables have no selected columns:\r\n{0}",
                    eXPorter2Utils.Utils.ListToStringForDisplay(list, "\""));
                return new MyError(msg);
            }

            return null;
        }

        private
        void RemoveInvalidRelations()
        {
            string dictName = null;
            if (this.Parameters != null && this.Parameters.cmd != ECmd.Create)
            {
                dictName = this.Parameters.dictName;
            }

            // Each relation is checked against the session's tables-and-views and the columns of
            // both its primary and secondary tables. Relations that fail are removed from the
            // list.
            List<eXPorter2Utils.CRelation> relations = DictTableRelationCtrl.GetRelations(dictName);
            for (int iel = 0; iel < relations.Count; iel++)
            {
                eXPorter2Utils.CRelation relation = relations[iel];
                dsViewDict.SysColumnsDataTable primTab = GetColumns(relation.PrimaryTableSchema,
                    relation.PrimaryTableName);
                dsViewDict.SysColumnsDataTable secTab = GetColumns(relation.SecondaryTableSchema,
                    relation.SecondaryTableName);
                if (!eXPorter2DataSets.DictUtils.IsRelationValid(relation, dtTablesViews, primTab, secTab))
                {
                    relations.RemoveAt(iel);
                    // Stepping the index back after RemoveAt keeps the next relation, which has
                    // shifted into the freed slot, from being skipped. For example, removing at 0
                    // from [r0, r1] sets iel to -1, and the loop then checks r1 at 0.
                    iel--;
                }
            }
        }

        protected void ButtonNext_Click(object sender, EventArgs e)
        {
            try
            {
                MyError error = this.ValidateBeforeSave();
                if (error != null)
                {
                    WebUtils.Alert(error.Print(), "error", this.ButtonNext);
                }
                else
                {
                    if (this.Parameters != null)
                    {
                        this.RemoveInvalidRelations();

                        // With fewer than two checked tables in the session table there is nothing
                        // to relate, so the relation step is skipped and the wizard goes straight
                        // to saving.
                        if (dtTablesViews.Select(string.Format("{0}=1", dtTablesViews.ARTcheckedColumn.ColumnName)).Length < 2)
                        {
                            HistoryManager.Redirect(SaveDictionary.GetRedirectAddress(this.Parameters), true);
                        }
                        else
                        {
                            HistoryManager.Redirect(DictTableRelation.GetRedirectAddress(this.Parameters), true);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonNext);
            }
        }

        protected void btnDecimalFix_Click(object sender, EventArgs e)
        {
            try
            {
                MyError error = this.ValidateBeforeSave();
                if (error != null)
                {
                    WebUtils.Alert(error.Print(), "error", this.ButtonFilters);
                }
                else
                {
                    if (this.Parameters != null)
                    {
                        // This page's URL is stored under the DecimalFixStart key before the
                        // redirect, so that step can return here.
                        History.AddItem(typeof(DecimalFixStart).ToString(), this.Request.RawUrl);
                        HistoryManager.Redirect(DecimalFixStart.GetRedirectAddress(this.Parameters));
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonFilters);
            }
        }

        protected void ButtonFilters_Click(object sender, EventArgs e)
        {
            try
            {
                MyError error = this.ValidateBeforeSave();
                if (error != null)
                {
                    WebUtils.Alert(error.Print(), "error", this.ButtonFilters);
                }
                else
                {
                    if (this.Parameters != null)
                    {
                        // Same pattern as the other exits: validate, record this page's URL under
                        // the target's key, then redirect to the criteria step.
                        History.AddItem(typeof(DictionaryCriteria).ToString(), this.Request.RawUrl);
                        HistoryManager.Redirect(DictionaryCriteria.GetRedirectAddress(this.Parameters));
                    }
                }
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", this.ButtonFilters);
            }
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object resource = GetLocalResourceObject("MenuTitle");
            if (resource != null)
            {
                title = resource.ToString();
            }

            return title;
        }

        /// <summary>
        /// Returns the raw resource object, which is null when PageTitle is missing.
        /// </summary>
        public new object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
