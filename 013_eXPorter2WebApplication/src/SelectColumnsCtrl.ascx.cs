/*
 * Column-selection control shown on the SelectColumns page. It lists a table's columns in an
 * EditChkDataGrid that has an all-items tab and a selected-items tab, where the user checks
 * columns, cleans the table, or saves and returns. The grid pulls its rows through the
 * GetDataTable delegate, which returns a per-session DictColumnsContainer entry when one exists
 * and otherwise asks DictImportManager. Each handler that reads the grid calls GatherData, then
 * SaveCheckboxState, so that the grid's columns table holds the user's latest checkbox state. Done
 * validates, stores the columns in the session container and redirects to table selection, while
 * Cancel redirects without storing.
 */
using System;
using System.Data;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication {
    public partial class SelectColumnsCtrl : eControl {
        /// <summary>
        /// The cast means this control only works when hosted on a SelectColumns page; any other
        /// host page throws on the first access.
        /// </summary>
        private SelectColumnsParams Parameters { get { return ((SelectColumns)this.Page).Parameters; } }
        

        
        private void Reset() {
            EditChkDataGrid1.Reset();
		}

        /// <summary>
        /// This is the instance overload given to the grid as its data delegate; it returns null
        /// when the page has no parameters.
        /// </summary>
        private dsViewDict.SysColumnsDataTable GetDataTable() {
            if (Parameters != null) {
                return GetDataTable(Parameters.cmd, Parameters.dictName, Parameters.dsnName, Parameters.ownerName, Parameters.tableName);
            }
            return null;
        }
        /// <summary>
        /// Looks up the table by its description among the checked rows of
        /// SelectTablesCtrl.dtTablesViews, then loads columns by that row's owner and name. For
        /// tableDesc Orders, the filter reads description='Orders' AND checked=1. Only the first
        /// matching row is used, and null is returned when nothing matches.
        /// </summary>
        public static dsViewDict.SysColumnsDataTable GetDataTable(ECmd cmd, string dictName, string dsnName, string tableDesc) {
            string filter = string.Format("{0}='{1}' AND {2}=1",
                                SelectTablesCtrl.dtTablesViews.ARTdescriptionColumn.ColumnName,
                                Common.EscapeValueForSqlQuotes(tableDesc),
                                SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName);
            dsViewDict.SysTablesViewsRow[] rows = (dsViewDict.SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.Select(filter);
            if (rows.Length > 0) {
                return GetDataTable(cmd, dictName, dsnName, rows[0].owner, rows[0].name);
            } else {
                return null;
            }
        }
        /// <summary>
        /// Fixing the command to Update means the dictionary name is always passed to the loader.
        /// </summary>
        public static dsViewDict.SysColumnsDataTable GetDataTable_update(string dictName, string dsnName, string ownerName, string tableName) {
            return GetDataTable(ECmd.Update, dictName, dsnName, ownerName, tableName);
        }
        public static dsViewDict.SysColumnsDataTable GetDataTable(ECmd cmd, string dictName, string dsnName, string ownerName, string tableName) {
            // A column set already held in the session container wins over a fresh load.
            if (dictColumnsContainer.Contains(ownerName, tableName)) {
                return dictColumnsContainer.Get(ownerName, tableName);
            }
            string dict=null;
            // An export reads columns without a dictionary, so dict stays null; every other
            // command passes the dictionary name.
            if (cmd != ECmd.Export) {
                dict = dictName;
            }
            dsViewDict.SysColumnsDataTable columns;
            columns = eXPorter2Logic.exportImport.DictImportManager.GetColumns(dsnName, eXPorter2Logic.Current.credentials.username, eXPorter2Logic.Current.credentials.password, ownerName, tableName, dict, eXPorter2Logic.Current.anyDB, true);
            return columns;
        }

        #region overrides
        /// <summary>
        /// This runs after the click handlers, so button visibility follows the tab the grid ended
        /// on in this request. The all-items tab shows Done, Cancel, Select all and Deselect all;
        /// the selected-items tab shows OK and Cancel list. Clean table also needs an update
        /// command.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            EditChkDataGrid.ETab selectedTab = this.EditChkDataGrid1.SelectedTab;
            
            this.ButtonDone.Visible = selectedTab == EditChkDataGrid.ETab.allItems;
            this.ButtonCancel.Visible = selectedTab == EditChkDataGrid.ETab.allItems;

            this.ButtonOk.Visible = selectedTab == EditChkDataGrid.ETab.selectedItems;
            this.ButtonCancelList.Visible = selectedTab == EditChkDataGrid.ETab.selectedItems;

            this.ButtonSelectAll.Visible = selectedTab == EditChkDataGrid.ETab.allItems;
            this.ButtonDeselectAll.Visible = selectedTab == EditChkDataGrid.ETab.allItems;
            this.ButtonCleanTable.Visible = selectedTab == EditChkDataGrid.ETab.allItems && Parameters != null && Parameters.cmd == ECmd.Update;
            base.OnPreRender(e);
        }
        #endregion

        protected void Page_Load(object sender, System.EventArgs e) {
            if (Parameters == null) {
                // Without parameters there is no table to edit, so the user is sent back to the
                // dictionary table page.
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            // The delegate is set on every request, postbacks included, so the grid can always
            // fetch its data.
            EditChkDataGrid1.GetDataWithColumnsDelegate = new EditChkDataGrid.DGetDataWithColumns(GetDataTable);

            if (!IsPostBack) {
                Reset();

                if (Parameters != null) {
                    string s = string.Empty;
                    object o = GetLocalResourceObject("WizardTitle");
                    if (o != null) {
                        s = o.ToString();
                    }
                    // The WizardTitle resource takes the table name as {0} and the owner as {1},
                    // both HTML-encoded. When the resource is missing, the title is empty.
                    s = string.Format(s, Utils.HtmlEncode(Parameters.tableName), Utils.HtmlEncode(Parameters.ownerName));
                    this.LabelTitle.Text = s;
                    this.LabelTitle.ToolTip = s;
                }
                // Cleaning a table applies only to an update; OnPreRender also limits it to the
                // all-items tab.
                ButtonCleanTable.Visible = (Parameters.cmd == ECmd.Update);
            }
            // Clearing the list first keeps exactly one entry, the Cancel button's client ID,
            // across postbacks.
            EditChkDataGrid1.ControlsToDisableExceptions.Clear();
            EditChkDataGrid1.ControlsToDisableExceptions.Add(ButtonCancel.ClientID);
        }

        protected void ButtonSelectAll_Click(object sender, System.EventArgs e) {
            try {
                EditChkDataGrid1.SelectAll();
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonSelectAll);
            }
        }

        protected void ButtonDeselectAll_Click(object sender, System.EventArgs e) {
            try {
                EditChkDataGrid1.DeselectAll();
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonDeselectAll);
            }
        }

        protected void ButtonCleanTable_Click(object sender, System.EventArgs e) {
            try {
                if (Parameters != null) {
                    // Gathering and saving the checkbox state first means CleanTable receives the
                    // user's current selection. Refreshing afterwards reloads the grid's selected
                    // values after the clean.
                    EditChkDataGrid1.GatherData();
                    EditChkDataGrid1.SaveCheckboxState();
                    dsViewDict.SysColumnsDataTable columns = EditChkDataGrid1.columns;
                    string ownerName = Parameters.ownerName;
                    string tableName = Parameters.tableName;
                    string dictName = Parameters.dictName;

                    eXPorter2Logic.DictionaryOperations.CleanTable(dictName, ownerName, tableName, columns);
                    EditChkDataGrid1.RefreshSelectedValues();
                }
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonCleanTable);
            }
        }

        protected void ButtonOk_Click(object sender, EventArgs e) {
            try {
                // OK leaves the selected-items view and returns to the all-items tab.
                EditChkDataGrid1.SetAllTablesTab();
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonOk);
            }
        }

        protected void ButtonCancelList_Click(object sender, EventArgs e) {
            try {
                // Cancel on the list view also returns to the all-items tab, passing false where
                // OK uses the default.
                EditChkDataGrid1.SetAllTablesTab(false);
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonCancelList);
            }
        }


        #region dictionary data store
        /// <summary>
        /// Column sets are stored per user session under oldWSKeys.Dict_AllColumns and created on
        /// the first read, so the getter never returns null. It needs a current HttpContext with
        /// session state.
        /// </summary>
        public static DictColumnsContainer dictColumnsContainer {
            get {
                System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
                DictColumnsContainer temp = session[oldWSKeys.Dict_AllColumns] as DictColumnsContainer;
                if (temp == null) {
                    temp = new DictColumnsContainer();
                    dictColumnsContainer = temp;
                }

                return temp;
            }
            set {
                System.Web.SessionState.HttpSessionState session = System.Web.HttpContext.Current.Session;
                session[oldWSKeys.Dict_AllColumns] = value;
            }
        }
        #endregion

        /// <summary>
        /// The gathered columns are stored in the session container under the table and owner names
        /// of the current parameters.
        /// </summary>
        private void Save() {
            if (Parameters != null) {
                EditChkDataGrid1.GatherData();
                EditChkDataGrid1.SaveCheckboxState();
                dsViewDict.SysColumnsDataTable columns = EditChkDataGrid1.columns;

                dictColumnsContainer.Set(Parameters.tableName, Parameters.ownerName, columns);
            }
        }

        /// <summary>
        /// When validation fails, the grid is rebound so it redisplays the gathered data, and the
        /// error goes back to the caller. A null result means the columns are valid.
        /// </summary>
        private MyError ValidateBeforeSave() {
            EditChkDataGrid1.GatherData();
            EditChkDataGrid1.SaveCheckboxState();
            MyError error = DictUtils.ValidateColumns(EditChkDataGrid1.columns, Parameters.tableName);
            if (error != null) {
                EditChkDataGrid1.MyDataBind();
                return error;
            }
            return null;
        }

        protected void ButtonDone_Click(object sender, System.EventArgs e) {
            try {
                MyError error = ValidateBeforeSave();
                if (error == null) {
                    // Save and redirect happen only after validation passes; an invalid set stays
                    // on the page and is shown in an alert.
                    Save();
                    GoBack();
                }
                else {
                    WebUtils.Alert(error.Print(), "error", ButtonDone);
                }
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonDone);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                GoBack();
            } catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", ButtonCancel);
            }
        }

        /// <summary>
        /// The history manager is told of the cancel before the redirect to the table selection
        /// page for the same parameters.
        /// </summary>
        private void GoBack() {
            if (Parameters != null) {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(SelectTables.GetRedirectAddress(Parameters));
            }
        }

        /// <summary>
        /// Setting the container to null drops every stored column set for the session; the next
        /// read creates an empty container.
        /// </summary>
        public static void CleanUp() {
            dictColumnsContainer = null;
        }

        #region informations methods
        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle() {
            string s = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null) {
                s = o.ToString();
            }
            return s;
        }
        /// <summary>
        /// The raw resource object is returned and may be null when PageTitle is not defined.
        /// </summary>
        public Object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
