/*
 * Runs the step where a dictionary's filter criteria are listed, added, edited and removed, using
 * two copies of the criteria table in session state. The committed copy under DictCrit_Org is
 * loaded once from a saved dictionary, or created empty when adding. The working copy under
 * DictCrit is a Copy() of it, and the grid edits that copy. OK moves the working copy into the
 * committed slot; Cancel only drops the working copy. Add and Edit hand off to
 * DictionaryColumnCriteria with the current grid page, and the static helpers let other pages
 * prune or rename criteria and clear both slots.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using ViewCriteriasDataTable = eXPorter2DataSets.dsViewDict.ViewCriteriasDataTable;
using ViewCriteriasRow = eXPorter2DataSets.dsViewDict.ViewCriteriasRow;
using SysTablesViewsRow = eXPorter2DataSets.dsViewDict.SysTablesViewsRow;

namespace eXPorter2WebApplication {
    public partial class DictionaryCriteriaCtrl : eXPorter2Controls.eControl {

        protected void Page_Load(object sender, EventArgs e) {
            // Later steps read both the page parameters and the static table list from
            // SelectTablesCtrl, so without either the user is sent back to the dictionary table
            // step.
            if (Parameters == null || SelectTablesCtrl.dtTablesViews == null) {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            // The grid gets its rows from this delegate, so it is set on every request, postbacks
            // included, before any bind.
            GridViewCriteria.GetDataTableDelegate = GetDataTable;

            if (!IsPostBack) {
                // On first load both copies lose criteria whose tables were unchecked on the table
                // selection step. Org is pruned first, so if Temp has to be created here it is
                // copied from an already pruned table.
                RemoveCriteriasForDeletedTables(dtCriteriasOrg);
                RemoveCriteriasForDeletedTables(dtCriteriasTemp);
                MyDataBind();
                Page.SetFocus(ButtonAdd);
            }
        }

        private DictionaryCriteriaParams Parameters { get { return ((DictionaryCriteria)this.Page).Parameters; } }

        private void MyDataBind() {
            // Restores the grid page that the Add or Edit handler recorded before leaving, so
            // coming back lands on the same page.
            if (Parameters != null && Parameters.pageIdx != null) {
                GridViewCriteria.PageIndex = Parameters.pageIdx.Value;
            }
            GridViewCriteria.MyDataBind();
        }

        /// <summary>
        /// Keeps only criteria whose TableDescription matches the ARTdescription of a row checked
        /// (ARTchecked=1) in SelectTablesCtrl.dtTablesViews, using a NOT IN filter built from those
        /// descriptions. A null or empty table is left untouched, and when no table is checked
        /// every criterion is cleared. Example: with "Orders" and "Items" checked, a criterion on
        /// "Customers" is removed. The static table list must be set whenever there are criteria.
        /// </summary>
        public static void RemoveCriteriasForDeletedTables(
            ViewCriteriasDataTable dtCriterias) {
            if (dtCriterias != null && dtCriterias.Count > 0) {
                SysTablesViewsRow[] rows =
                    (SysTablesViewsRow[])SelectTablesCtrl.dtTablesViews.
                    Select(
                    string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName)
                    );

                if (rows.Length > 0) {
                    List<string> tableDescs = new List<string>(rows.Length);
                    foreach (SysTablesViewsRow row in rows) {
                        tableDescs.Add(row.ARTdescription);
                    }
                    {
                        string s =
                            dtCriterias.TableDescriptionColumn.ColumnName + " NOT IN " + Utils.ListToStringForSql(tableDescs);
                        ViewCriteriasRow[] delRows = (ViewCriteriasRow[])(dtCriterias.Select(s));
                        foreach (ViewCriteriasRow row in delRows) {
                            dtCriterias.Rows.Remove(row);
                        }

                        // Whichever row ends up first gets SetAndOrNull, because the row that used
                        // to lead may have been removed.
                        if (dtCriterias.Count > 0) {
                            dtCriterias[0].SetAndOrNull();
                        }
                    }
                } else {
                    dtCriterias.Clear();
                }
            }
        }

        /// <summary>
        /// Returns the committed criteria cached in session and creates them only when the slot is
        /// empty. A saved dictionary name loads them through DictImportManager; a null name gives a
        /// new empty table. Once the table is cached, later calls return it whatever name is
        /// passed.
        /// </summary>
        public static ViewCriteriasDataTable GetCriterias(string savedDictName) {
            HttpSessionState session = HttpContext.Current.Session;

            ViewCriteriasDataTable dtCriteriasOrg = session[oldWSKeys.DictCrit_Org] as ViewCriteriasDataTable;
            if (dtCriteriasOrg == null) {
                if (savedDictName != null) {
                    dtCriteriasOrg = DictImportManager.GetCriterias(savedDictName);
                } else {
                    dtCriteriasOrg = new ViewCriteriasDataTable();
                }
                session[oldWSKeys.DictCrit_Org] = dtCriteriasOrg;
            }

            return dtCriteriasOrg;
        }

        private ViewCriteriasDataTable dtCriteriasOrg {
            get {
                string savedDictName = null;
                // Only an existing dictionary loads its saved criteria; with ECmd.Add, or with no
                // parameters, the name stays null and an empty table is created.
                if (Parameters != null && Parameters.cmd != ECmd.Add) {
                    savedDictName = Parameters.dictName;
                }

                return GetCriterias(savedDictName);
            }
            set {
                Session[oldWSKeys.DictCrit_Org] = value;
            }
        }

        private ViewCriteriasDataTable dtCriteriasTemp {
            get {
                ViewCriteriasDataTable _dtCriterias = Session[oldWSKeys.DictCrit] as ViewCriteriasDataTable;
                if (_dtCriterias == null) {
                    // We clone this temp because we can call Save() too, making the table immutable...
                    _dtCriterias = (ViewCriteriasDataTable)dtCriteriasOrg.Copy();

                    // Storing the copy in session makes later reads, in this request and later
                    // ones, edit this same table instead of making new copies.
                    dtCriteriasTemp = _dtCriterias;
                }


                return _dtCriterias;
            }
            set {
                Session[oldWSKeys.DictCrit] = value;
            }
        }

        /// <summary>
        /// Updates every committed criterion on the given schema and table. Clearing the working
        /// copy makes the next read copy the updated committed table again, which also discards any
        /// unsaved edits.
        /// </summary>
        public static void OnRenameTableDescription(string tableSchema, string tableName, string tableDescription) {
            HttpSessionState session = HttpContext.Current.Session;

            // Resetting the temp data table will rebind into the dictionary grid view, releecting the above updates.
            session[oldWSKeys.DictCrit] = null;

            ViewCriteriasDataTable _dtCriterias = session[oldWSKeys.DictCrit_Org] as ViewCriteriasDataTable;
            if (_dtCriterias != null) {
                foreach (ViewCriteriasRow row in _dtCriterias.Rows) {
                    if (row.TableName == tableName && row.TableSchema == tableSchema) {
                        row.TableDescription = tableDescription;
                    }
                }
            }
        }

        /// <summary>
        /// Works like OnRenameTableDescription but must match schema, table and column before it
        /// changes ColumnDescription.
        /// </summary>
        public static void OnRenameColumnDescription(
            string tableSchema, string tableName, string columnName, string columnDescription) {
            HttpSessionState session = HttpContext.Current.Session;

            // Resetting the temp data table will rebind into the dictionary grid view, releecting the above updates.
            session[oldWSKeys.DictCrit] = null;

            ViewCriteriasDataTable _dtCriterias = session[oldWSKeys.DictCrit_Org] as ViewCriteriasDataTable;
            if (_dtCriterias != null) {
                foreach (ViewCriteriasRow row in _dtCriterias.Rows) {
                    if (row.TableName == tableName && row.TableSchema == tableSchema
                        && row.ColumnName == columnName) {
                        row.ColumnDescription = columnDescription;
                    }
                }
            }
        }

        /// <summary>
        /// Besides returning the working copy, each call disables Edit and Remove while the copy
        /// has no rows, since both act on a selected row.
        /// </summary>
        private DataTable GetDataTable() {
            bool isEmpty = dtCriteriasTemp.Count == 0;
            ButtonEdit.Enabled = !isEmpty;
            ButtonRemove.Enabled = !isEmpty;

            return dtCriteriasTemp;
        }

        #region CTRL Buttons

        protected void ButtonAdd_Click(object sender, EventArgs e) {
            try {
                // Tells the next page whether the working copy already has rows.
                bool hasCriterias = dtCriteriasTemp.Count > 0;

                // Record current page index
                Parameters.pageIdx = GridViewCriteria.PageIndex;

                HistoryManager.Redirect(DictionaryColumnCriteria.GetRedirectAddress(Parameters, hasCriterias), true);

                // Grid needs to be rebound since height may have changed due to new scroll bar
                MyDataBind();
            }
            catch (Exception exc) {
                WebUtils.Alert(MyError.Print(exc), "error", ButtonAdd);
            }
        }

        protected void ButtonEdit_Click(object sender, EventArgs e) {
            try {
                int? selID = SelectedRowID;
                if (selID != null) {
                    // An ID of 0 gives false and any other ID gives true.
                    bool hasCriterias = (selID != 0);

                    // Record current page index
                    Parameters.pageIdx = GridViewCriteria.PageIndex;

                    HistoryManager.Redirect(
                        DictionaryColumnCriteria.GetRedirectAddress(Parameters, selID.Value, hasCriterias), true);
                }

                // Grid needs to be rebound since height may have changed due to new scroll bar
                MyDataBind();
            }
            catch (Exception exc) {
                WebUtils.Alert(MyError.Print(exc), "error", ButtonEdit);
            }
        }

        protected void ButtonRemove_Click(object sender, EventArgs e) {
            try {
                int? selID = SelectedRowID;
                if (selID != null) {
                    // The selected ID is used as a row position in the working copy, so it has to
                    // match that row's index.
                    dtCriteriasTemp.Rows.RemoveAt(selID.Value);
                    if (dtCriteriasTemp.Count > 0) {
                        dtCriteriasTemp[0].SetAndOrNull();
                    }
                }
                MyDataBind();
            }
            catch (Exception exc) {
                WebUtils.Alert(MyError.Print(exc), "error", ButtonRemove);
            }
        }

        /// <summary>
        /// Null when the grid has no selection or the value isn't an integer; Edit and Remove then
        /// only rebind.
        /// </summary>
        private int? SelectedRowID {
            get {
                string selRowID = GridViewCriteria.GetSelectedRowIDValue;
                int i;
                if (selRowID != null && int.TryParse(selRowID, out i)) {
                    return i;
                }
                return null;
            }
        }
        #endregion

        #region Bottom Buttons

        /// <summary>
        /// Moves the working table into the committed slot and empties the working slot. The next
        /// read therefore makes a fresh Copy() of what was just saved instead of editing the
        /// committed table directly.
        /// </summary>
        private void Save() {
            dtCriteriasOrg = dtCriteriasTemp;
            dtCriteriasTemp = null;
        }

        protected void ButtonOK_Click(object sender, EventArgs e) {
            try {
                Save();

                CleanUpLocal();
                GoBack();
            }
            catch (Exception exc) {
                WebUtils.Alert(MyError.Print(exc), "error", ButtonOK);
            }
        }

        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                // Only the working copy is discarded, so the committed criteria stay as they were
                // when this step was entered.
                CleanUpLocal();
                GoBack();
            }
            catch (Exception exc) {
                WebUtils.Alert(MyError.Print(exc), "error", ButtonCancel);
            }
        }

        /// <summary>
        /// Returns to the table selection step when parameters exist. Otherwise it goes to the
        /// address the history holds for DictionaryCriteria, and does nothing if there is none.
        /// </summary>
        private void GoBack() {
            HistoryManager.OnCancelButtonClick();

            if (Parameters != null) {
                Response.Redirect(SelectTables.GetRedirectAddress(Parameters));
            } else {
                if (History.HasItem(typeof(DictionaryCriteria).ToString())) {
                    Response.Redirect(History.GetItem(typeof(DictionaryCriteria).ToString()));
                }
            }
        }

        private void CleanUpLocal() {
            dtCriteriasTemp = null;
        }

        /// <summary>
        /// Unlike CleanUpLocal, this also clears the committed copy, so the next GetCriterias call
        /// reloads or recreates it.
        /// </summary>
        public static void CleanUp() {
            HttpSessionState session = HttpContext.Current.Session;
            session[oldWSKeys.DictCrit_Org] = null;
            session[oldWSKeys.DictCrit] = null;
        }
        #endregion

        #region IMenu Members

        public string GetMenuTitle() {
            // Falls back to an empty string when the MenuTitle resource is missing.
            string s = string.Empty;

            object pageTitle = GetLocalResourceObject("MenuTitle");
            if (pageTitle != null) {
                s = pageTitle.ToString();
            }
            return s;
        }
        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion

    }



}
