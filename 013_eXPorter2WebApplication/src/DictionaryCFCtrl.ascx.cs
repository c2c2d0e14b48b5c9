/*
 * Edits the CF rows kept for a dictionary, using two tables in session state: an original under
 * oldWSKeys.DictCF_Org and a working copy under oldWSKeys.DictCF. The original is filled lazily,
 * from the saved dictionary when the command is not cmdNew and otherwise as an empty table, and
 * the working copy is copied from it on first use. The grid shows rows from the working copy and
 * Remove deletes from it. OK makes the working table the new original and drops the working key,
 * while Cancel only drops it, so the next read starts again from the original. The static rename
 * handlers and CleanUp let other screens keep both keys in step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Common.exportImport;

using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;

using ViewCFsDataTable = eXPorter2DataSets.dsViewDict.ViewCFsDataTable;
using ViewCFsRow = eXPorter2DataSets.dsViewDict.ViewCFsRow;
using SysTablesViewsRow = eXPorter2DataSets.dsViewDict.SysTablesViewsRow;

namespace eXPorter2WebApplication
{
    public partial class DictionaryCFCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // SelectTablesCtrl.dtTablesViews is checked here because RemoveCFsForDeletedTables
            // below reads it to decide which CF rows survive.
            if (this.Parameters == null || SelectTablesCtrl.dtTablesViews == null)
            {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress(), true);
            }

            // The delegate is assigned on every request, postbacks included, because the edit and
            // remove handlers rebind the grid, and the grid gets its rows by calling GetDataTable.
            this.GridViewCF.GetDataTableDelegate = this.GetDataTable;

            if (!this.IsPostBack)
            {
                // Both tables are pruned on the first load, so CFs for tables that are no longer
                // checked disappear from the original as well as from the working copy. Reading
                // either property here may first create that table in session.
                DictionaryCFCtrl.RemoveCFsForDeletedTables(this.dtCFsOrg);
                DictionaryCFCtrl.RemoveCFsForDeletedTables(this.dtCFsTemp);

                this.MyDataBind();

                this.Page.SetFocus(this.ButtonAdd);
            }
        }

        #region Properties
        /// <summary>
        /// Comes from the hosting DictionaryCF page; on any other page type the as-cast gives null
        /// and reading Parameters throws.
        /// </summary>
        private DictionaryCFParams Parameters
        {
            get { return (this.Page as DictionaryCF).Parameters; }
        }
        #endregion

        #region MyDataBind
        private void MyDataBind()
        {
            // pageIdx is stored by the Add and Edit handlers before they leave, so returning to
            // this screen shows the same grid page.
            if (this.Parameters != null && this.Parameters.pageIdx.HasValue)
            {
                this.GridViewCF.PageIndex = this.Parameters.pageIdx.Value;
            }

            this.GridViewCF.MyDataBind();
        }
        /// <summary>
        /// Removes every CF row whose TableDescription is not the ARTdescription of a table checked
        /// (ARTchecked = 1) in SelectTablesCtrl.dtTablesViews; a null or empty table is left alone.
        /// Example: with tables A and B checked and CF rows for A and C, only the C row goes. Rows
        /// are removed from the passed table in place, so the session object itself changes.
        /// </summary>
        public static void RemoveCFsForDeletedTables(ViewCFsDataTable dtCFs)
        {
            if (dtCFs != null && dtCFs.Count > 0)
            {
                // get selected tables
                SysTablesViewsRow[] foundRowsSelectedTables = SelectTablesCtrl.dtTablesViews.Select(
                    string.Format("{0}=1", SelectTablesCtrl.dtTablesViews.ARTcheckedColumn.ColumnName)) as SysTablesViewsRow[];
                // With no checked table there is nothing to keep, so the else branch clears every
                // row.
                if (foundRowsSelectedTables.Length > 0)
                {
                    List<string> selectedTables = new List<string>(foundRowsSelectedTables.Length);
                    foreach (SysTablesViewsRow row in foundRowsSelectedTables)
                    {
                        selectedTables.Add(row.ARTdescription);
                    }

                    // remove deleted tables
                    string filter = string.Format("{0} NOT IN {1}", dtCFs.TableDescriptionColumn.ColumnName, Utils.ListToStringForSql(selectedTables));

                    // remove rows
                    ViewCFsRow[] foundRowsCircumstantialFilters = dtCFs.Select(filter) as ViewCFsRow[];
                    // Matches are collected by Select first and removed afterwards, so the row
                    // collection is not changed while it is being searched.
                    foreach (var row in foundRowsCircumstantialFilters)
                    {
                        dtCFs.Rows.Remove(row);
                    }
                }
                else
                {
                    // all are removed
                    dtCFs.Clear();
                }
            }
        }

        #region CFs original
        /// <summary>
        /// Returns the original CF table cached in session under DictCF_Org, creating it once: from
        /// the saved dictionary named by savedDictName, or as an empty typed table when the name is
        /// null. Once a table is cached the argument is ignored until CleanUp clears the key or
        /// SetDtCFsOrg replaces it.
        /// </summary>
        public static ViewCFsDataTable GetCFs(string savedDictName)
        {
            HttpSessionState session = HttpContext.Current.Session;

            ViewCFsDataTable dtCFs = session[oldWSKeys.DictCF_Org] as ViewCFsDataTable;

            if (dtCFs == null)
            {
                if (savedDictName != null)
                {
                    # region read from saved dictionary

                    // The loaded table is copied before caching, so edits to the session table
                    // stay apart from the table CManagerDictColumns returned; the as-cast yields
                    // null unless the copy is a ViewCFsDataTable.
                    DataTable dtDictCFs = CManagerDictColumns.GetViewDictCFs(savedDictName);

                    // clone
                    dtCFs = dtDictCFs.Copy() as ViewCFsDataTable;
    
                    # endregion
                }
                else
                {
                    dtCFs = new ViewCFsDataTable();
                }

                session[oldWSKeys.DictCF_Org] = dtCFs;
            }

            return dtCFs;
        }

        /// <summary>
        /// Both accessors go through the static helpers so this control and other screens share one
        /// session slot. The getter passes cmd and dictName only when parameters exist; otherwise
        /// both stay null and an empty table is created if none is cached.
        /// </summary>
        private ViewCFsDataTable dtCFsOrg
        {
            set
            {
                DictionaryCFCtrl.SetDtCFsOrg(value);
            }
            get
            {
                ECmd? cmd = null;
                string dictName = null;

                // browsing by menu?
                if (this.Parameters != null)
                {
                    cmd = this.Parameters.cmd;
                    dictName = this.Parameters.dictName;
                }

                return DictionaryCFCtrl.GetDtCFsOrg(cmd, dictName);
            }
        }
        /// <summary>
        /// Only a command that has a value other than cmdNew reads the saved dictionary. Example:
        /// cmd = cmdNew with a dictName given still creates an empty table, and so does a null cmd.
        /// </summary>
        private static ViewCFsDataTable GetDtCFsOrg(ECmd? cmd, string dictName)
        {
            string savedDictName = null;

            if (cmd.HasValue && cmd.Value != ECmd.cmdNew)
            {
                // indicating to read from the dictionary
                savedDictName = dictName;
            }

            return DictionaryCFCtrl.GetCFs(savedDictName);
        }
        private static void SetDtCFsOrg(ViewCFsDataTable dtCFs)
        {
            HttpSessionState session = HttpContext.Current.Session;

            session[oldWSKeys.DictCF_Org] = dtCFs;
        }
        #endregion

        #region CFs temp
        /// <summary>
        /// The working copy that the grid shows and edits; it takes cmd and dictName from the
        /// parameters under the same rules as dtCFsOrg.
        /// </summary>
        private ViewCFsDataTable dtCFsTemp
        {
            set
            {
                DictionaryCFCtrl.SetDtCFsTemp(value);
            }
            get
            {
                ECmd? cmd = null;
                string dictName = null;
                // browsing by menu?
                if (this.Parameters != null)
                {
                    cmd = this.Parameters.cmd;
                    dictName = this.Parameters.dictName;
                }

                return DictionaryCFCtrl.GetDtCFsTemp(cmd, dictName);
            }
        }
        /// <summary>
        /// Returns the working copy as it stands, or null when none has been made; unlike
        /// GetDtCFsTemp it never creates one.
        /// </summary>
        public static ViewCFsDataTable GetCFsTemp()
        {
            HttpSessionState session = HttpContext.Current.Session;

            ViewCFsDataTable dtCFs = session[oldWSKeys.DictCF] as ViewCFsDataTable;

            return dtCFs;
        }
        /// <summary>
        /// Lazily creates the working copy as a DataTable.Copy of the original and stores it.
        /// Because it is a separate copy, edits to it leave the original untouched until Save puts
        /// it in place.
        /// </summary>
        public static ViewCFsDataTable GetDtCFsTemp(ECmd? cmd, string dictName)
        {
            HttpSessionState session = HttpContext.Current.Session;

            ViewCFsDataTable dtCFs = session[oldWSKeys.DictCF] as ViewCFsDataTable;

            if (dtCFs == null)
            {
                dtCFs = DictionaryCFCtrl.GetDtCFsOrg(cmd, dictName).Copy() as ViewCFsDataTable;
                DictionaryCFCtrl.SetDtCFsTemp(dtCFs);
            }

            return dtCFs;
        }
        /// <summary>
        /// Passing null drops the working copy; the next GetDtCFsTemp rebuilds it from the
        /// original.
        /// </summary>
        private static void SetDtCFsTemp(ViewCFsDataTable dtCFs)
        {
            HttpSessionState session = HttpContext.Current.Session;

            session[oldWSKeys.DictCF] = dtCFs;
        }
        #endregion

        #region parent control updates its information
        /// <summary>
        /// parents handles its on perform actions and then call
        /// this method to update us in case we get stuck in the 
        /// wrong status
        /// </summary>
        /// <param name="tableSchema"></param>
        /// <param name="tableName"></param>
        /// <param name="tableDescription"></param>
        public static void OnRenameTableDescription(string tableSchema, string tableName, string tableDescription)
        {
            // The working copy is dropped rather than patched, so any unsaved edits in it are
            // lost. Only rows whose schema and table name both match exactly (case-sensitive) get
            // the new description, and nothing happens when no original is cached.
            HttpSessionState session = HttpContext.Current.Session;

            // remove the old temporary ones in order for the
            // new ones to be picked up from the original
            session[oldWSKeys.DictCF] = null;

            // update the original ones
            ViewCFsDataTable dtCFs = session[oldWSKeys.DictCF_Org] as ViewCFsDataTable;

            if (dtCFs != null)
            {
                foreach (ViewCFsRow row in dtCFs)
                {
                    if (row.TableName == tableName && row.TableSchema == tableSchema)
                    {
                        row.TableDescription = tableDescription;
                    }
                }
            }
        }
        /// <summary>
        /// handles its on perform actions and then call
        /// this method to update us in case we get stuck in the 
        /// wrong status
        /// </summary>
        /// <param name="tableSchema"></param>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="columnDescription"></param>
        public static void OnRenameColumnDescription(string tableSchema, string tableName,
            string columnName, string columnDescription)
        {
            // As with table renames, unsaved edits in the working copy are discarded; here a row
            // must also match the column name, again with case-sensitive string equality.
            HttpSessionState session = HttpContext.Current.Session;

            // remove the old temporary ones in order for the
            // new ones to be picked up from the original
            session[oldWSKeys.DictCF] = null;

            // update the original ones
            ViewCFsDataTable dtCFs = session[oldWSKeys.DictCF_Org] as ViewCFsDataTable;

            if (dtCFs != null)
            {
                foreach (ViewCFsRow row in dtCFs)
                {
                    if (row.TableName == tableName && row.TableSchema == tableSchema &&
                        row.ColumnName == columnName)
                    {
                        row.ColumnDescription = columnDescription;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Flattens the working copy into a plain four-column table for the grid, turning each
        /// row's operation code and value into one display formula. Edit and Remove are enabled
        /// only when the working copy holds at least one row. This runs each time the grid asks for
        /// data, so the button state follows removals.
        /// </summary>
        private DataTable GetDataTable()
        {
            bool emptyCFs = (this.dtCFsTemp.Count == 0);

            this.ButtonEdit.Enabled = !emptyCFs;
            this.ButtonRemove.Enabled = !emptyCFs;

            if (this.dtCFsTemp != null)
            {
                DataTable dtResult = new DataTable();
                dtResult.Columns.Add("TableDescription");
                dtResult.Columns.Add("ColumnName");
                dtResult.Columns.Add("ARTFormula");
                dtResult.Columns.Add("ARTid", typeof(Int32));

                foreach (var cf in this.dtCFsTemp)
                {
                    DataRow dr = dtResult.NewRow();

                    dr["TableDescription"] = cf.TableDescription;
                    dr["ColumnName"] = cf.ColumnName;

                    dr["ARTFormula"] = GenerateFormula((EDictCFOperation)cf.CFOperation, cf.CFValue);

                    dr["ARTid"] = cf.ARTid;

                    dtResult.Rows.Add(dr);
                }

                return dtResult;
            }

            return null;
        }
        #endregion

        #region generate formula
        /// <summary>
        /// Joins the operator text from CEnumToString.GetDictCFSqlOperation and the value with one
        /// space. If the lookup returned "&gt;=" for a value of 2.5, the result would be "&gt;=
        /// 2.5". The number is formatted with the current culture, so its decimal separator follows
        /// that culture.
        /// </summary>
        private string GenerateFormula(EDictCFOperation cfOperation, double value)
        {
            string op = CEnumToString.GetDictCFSqlOperation(cfOperation);

            return string.Format("{0} {1}", op, value);
        }
        #endregion

        #region button handlers
        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid page is saved in the shared parameters before leaving, so MyDataBind
                // can restore it when the user returns.
                this.Parameters.pageIdx = this.GridViewCF.PageIndex;

                HistoryManager.Redirect(DictionaryCFDetails.GetRedirectAddress(this.Parameters), true);

                this.MyDataBind();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", this.ButtonAdd);
            }
        }
        protected void ButtonEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Null when nothing is selected or the ID does not parse; then no navigation
                // happens and the grid is only rebound.
                int? rowID = this.SelectedRowID;

                if (rowID.HasValue)
                {
                    this.Parameters.pageIdx = this.GridViewCF.PageIndex;

                    HistoryManager.Redirect(DictionaryCFDetails.GetRedirectAddress(this.Parameters, rowID.Value), true);
                }

                this.MyDataBind();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", this.ButtonEdit);
            }
        }
        protected void ButtonRemove_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected ID is matched against ARTid in the working copy, and only the first
                // match is removed. No match throws, and the catch shows that as an alert under
                // the "errorRemove" key. The removal acts on the session table itself, so it lasts
                // across postbacks without storing the table again.
                int? rowID = this.SelectedRowID;

                if (rowID.HasValue)
                {
                    // remove it
                    DataRow[] foundRows = this.dtCFsTemp.Select(
                        string.Format("{0}={1}", this.dtCFsTemp.ARTidColumn.ColumnName, rowID.Value)) 
                        as DataRow[];
                    if (foundRows.Length > 0)
                    {
                        this.dtCFsTemp.Rows.Remove(foundRows[0]);
                    }
                    else
                    {
                        // weird case, this should not happen
                        throw new Exception("No row of the given ID found.");
                    }
                }
              

                this.MyDataBind();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "errorRemove", this.ButtonRemove);
            }
        }
        protected void ButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                // cmd and dictName are passed so that Save can build a working copy from the
                // original if none exists yet, before it is put in place.
                ECmd? cmd = null;
                string dictName = null;

                // browsing by menu?
                if (this.Parameters != null)
                {
                    cmd = this.Parameters.cmd;
                    dictName = this.Parameters.dictName;
                }

                DictionaryCFCtrl.SaveAndCleanLocal(cmd, dictName);

                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", this.ButtonOK);
            }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // clean up local
                DictionaryCFCtrl.CleanUpLocal();

                this.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", this.ButtonCancel);
            }
        }
        #endregion

        #region helper method
        /// <summary>
        /// Parses the grid's selected row ID. It returns null for no selection or for text that
        /// int.TryParse rejects, such as "12a".
        /// </summary>
        private int? SelectedRowID
        {
            get
            {
                string rawRowID = this.GridViewCF.GetSelectedRowIDValue;

                int rowID;
                if (rawRowID != null && int.TryParse(rawRowID, out rowID))
                {
                    return rowID;
                }

                // unknown
                return null;
            }
        }
        /// <summary>
        /// synch the two contents
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="dictName"></param>
        private static void Save(ECmd? cmd, string dictName)
        {
            // empty the original one, copy from the edited one
            DictionaryCFCtrl.SetDtCFsOrg(DictionaryCFCtrl.GetDtCFsTemp(cmd, dictName));

            // remove edited ones
            DictionaryCFCtrl.SetDtCFsTemp(null);
        }
        /// <summary>
        /// The working table object itself becomes the original, with no copy made, and then the
        /// working key is cleared; the next read makes a fresh working copy from it. CleanUpLocal
        /// then clears the same key a second time.
        /// </summary>
        public static void SaveAndCleanLocal(ECmd? cmd, string dictName)
        {
            // synch
            DictionaryCFCtrl.Save(cmd, dictName);

            DictionaryCFCtrl.CleanUpLocal();
        }
        #endregion

        #region navigate
        /// <summary>
        /// History is told about the cancel first. Then the parameters, when present, lead to the
        /// table selection page; otherwise the address stored in history under the DictionaryCF
        /// type name is used, and nothing happens if none is stored.
        /// </summary>
        private void GoBack()
        {
            HistoryManager.OnCancelButtonClick();
            if (this.Parameters != null)
            {
                this.Response.Redirect(SelectTables.GetRedirectAddress(this.Parameters));
                return;
            }
            else
            {
                if (History.HasItem(typeof(DictionaryCF).ToString()))
                {
                    this.Response.Redirect(
                        History.GetItem(typeof(DictionaryCF).ToString()), true);
                }
            }
        }
        #endregion

        #region clean up
        /// <summary>
        /// Drops only the working copy; the original stays cached in session.
        /// </summary>
        private static void CleanUpLocal()
        {
            DictionaryCFCtrl.SetDtCFsTemp(null);
        }
        /// <summary>
        /// org goes with the session as well
        /// </summary>
        public static void CleanUp()
        {
            // Both keys are cleared, so the next read reloads the original from the saved
            // dictionary or starts with an empty table.
            HttpSessionState session = HttpContext.Current.Session;

            session[oldWSKeys.DictCF_Org] = null;
            session[oldWSKeys.DictCF] = null;
        }
        #endregion

        #region IMenuTitle Members

        /// <summary>
        /// Get Name Control
        /// </summary>
        /// <returns></returns>
        public string GetMenuTitle()
        {
            // Falls back to an empty string when the local resources have no MenuTitle entry.
            string menuTitle = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                menuTitle = obj.ToString();
            }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            // Returns the raw resource object, which is null when no PageTitle entry exists.
            return this.GetLocalResourceObject("PageTitle");
        }
        #endregion

    }
}
