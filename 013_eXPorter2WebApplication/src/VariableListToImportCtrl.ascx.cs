/*
 * Lists the predefined and runtime variables that can be imported for the report owner and imports
 * the one chosen. GetDataTable packs each variable's kind, ID and name into the Type_Id column as
 * space-separated text. ImportVariable splits it back apart, whether it is called from a grid row
 * command or from the Import button's selected row. Importing needs the current user to own the
 * report or the report to allow modification. Both import and cancel return to the variable list.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class VariableListToImportCtrl : eControl {
        /// <summary>
        /// Without parameters the user is sent back to the designer for their default dictionary.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if (this.Parameters == null) {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }
            // Assigned on every request, before the IsPostBack check, so the grid also has its
            // data source on postbacks.
            this.GridViewVariables.GetDataTableDelegate = GetDataTable;
            if (!this.IsPostBack) {
                MyDataBind();
                Page.SetFocus(this.GridViewVariables);
            }
        }

        private VariableListToImportParams Parameters {
            get {
                return ((VariableListToImport)Page).Parameters;
            }
        }

        private string reportOwnerName {
            get {
                return eXPorter2Logic.DesignerParamsManager.reportOwner;
            }
        }

        /// <summary>
        /// Fetches the owner's user record on every access; UserType 0 counts as basic, and basic
        /// owners get an empty list.
        /// </summary>
        private bool reportOwnerIsNotBasicUser {
            get {
                eXPorter2DataSets.ds1.UserRow uowner = eXPorter2DataAccess.CManagerUsers.GetUser(reportOwnerName);
                return uowner.UserType != 0;
            }
        }

        /// <summary>
        /// True when the current user is the owner or the designer state allows modification.
        /// </summary>
        private bool canEditReport {
            get {
                return reportOwnerName == eXPorter2Logic.Current.user.UserName || eXPorter2Logic.DesignerParamsManager.allowModify;
            }
        }

        private void MyDataBind() {
            this.GridViewVariables.MyDataBind();
        }
        /// <summary>
        /// Builds the grid's rows and, as a side effect, sets whether Import is enabled. An empty
        /// list or a user who cannot edit leaves the button disabled.
        /// </summary>
        private System.Data.DataTable GetDataTable() {
            System.Data.DataTable myDataTable = new System.Data.DataTable();
            myDataTable.Columns.Add("Type_Id");
            myDataTable.Columns.Add("NameUpper");
            myDataTable.Columns.Add("Description");
            myDataTable.Columns.Add("ColumnType");
            myDataTable.Columns.Add("Value");
            myDataTable.Columns.Add("CreatedBy");


            if (reportOwnerIsNotBasicUser) {

                using (eXPorter2DataSets.ds1TableAdapters.VarPredefinedTableAdapter daVar = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.VarPredefinedTableAdapter>()) {
                    eXPorter2DataSets.ds1.VarPredefinedDataTable dtVarPredefined = daVar.GetVariablesToImport(reportOwnerName);

                    foreach (eXPorter2DataSets.ds1.VarPredefinedRow row in dtVarPredefined) {
                        System.Data.DataRow dr = myDataTable.NewRow();
                        // Type_Id format is kind, ID and name separated by spaces, for example pre
                        // 12 MYVAR.
                        dr["Type_Id"] = "pre " + row.IDVarPredefined + " " + row.Name;
                        dr["NameUpper"] = CVariablePredefined.PrintIdentifier(row.Name, row.SystemVariable);
                        dr["Description"] = row.Description;
                        dr["ColumnType"] = eXPorter2Common.CEnumToString.ColumnTypeToString((eXPorter2Common.EColumnType)row.ColumnType);
                        dr["Value"] = row.VarValue;
                        dr["CreatedBy"] = row.CreatorName;
                        myDataTable.Rows.Add(dr);
                    }
                }

                using (eXPorter2DataSets.ds1TableAdapters.VarRuntimeTableAdapter daVar = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.VarRuntimeTableAdapter>()) {
                    eXPorter2DataSets.ds1.VarRuntimeDataTable dtVarRuntime = daVar.GetVariablesToImport(reportOwnerName);
                    foreach (eXPorter2DataSets.ds1.VarRuntimeRow row in dtVarRuntime) {
                        System.Data.DataRow dr = myDataTable.NewRow();
                        dr["Type_Id"] = "run " + row.IDVarRuntime + " " + row.Name;
                        dr["NameUpper"] = CVariableRuntime.PrintIdentifier(row.Name);
                        dr["Description"] = row.Description;
                        dr["ColumnType"] = eXPorter2Common.CEnumToString.ColumnTypeToString((eXPorter2Common.EColumnType)row.ColumnType);
                        // Runtime variables show the fixed printValue in the Value column instead
                        // of a stored value.
                        dr["Value"] = CVariableRuntime.printValue;
                        dr["CreatedBy"] = row.CreatorName;
                        myDataTable.Rows.Add(dr);
                    }
                }
            }

            ButtonImport.Enabled = (canEditReport && myDataTable.Rows.Count > 0);

            return myDataTable;
        }
        /// <summary>
        /// Only the ImportVariable command is handled; any other command is ignored.
        /// </summary>
        protected void GridViewVariables_RowCommand(object sender, GridViewCommandEventArgs e) {
            if (e.CommandName == "ImportVariable") {
                string id = e.CommandArgument.ToString();
                ImportVariable(id);
                return;
            }
        }

        private void ImportVariable(string type_id) {
            if (canEditReport) {
                // Example: run 8 START_DATE gives ID 8, name START_DATE and a runtime variable;
                // any prefix other than pre is treated as runtime.
                string[] parts = type_id.Split(' ');
                int id = int.Parse(parts[1]);
                string name = parts[2];
                bool predefined = (parts[0] == "pre");

                string newName;
                eXPorter2Logic.variables.VariableImport.ActualImportVariable(id, name, predefined, reportOwnerName, out newName);

                // Returns to the variable list after importing; nothing is done when the user
                // cannot edit.
                GoBack();
            }
        }
        protected void ButtonImport_Click(object sender, EventArgs e) {
            try {
                if (canEditReport) {
                    // The selected row's ID is URL-decoded before it is parsed.
                    string type_id = Utils.UrlDecode(this.GridViewVariables.GetSelectedRowIDValue);
                    ImportVariable(type_id);
                }
            }
            catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }
        protected void ButtonCancel_Click(object sender, EventArgs e) {
            try {
                GoBack();
            }
            catch (Exception ex) {
                WebUtils.Alert(eXPorter2Common.MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Redirects to the variable list with the same parameters.
        /// </summary>
        private void GoBack() {
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(VariableList.GetRedirectAddress(this.Parameters));
        }

        /// <summary>
        /// Returns an empty string when the resource is missing.
        /// </summary>
        public string GetMenuTitle() {
            string menu = string.Empty;
            object temp = this.GetLocalResourceObject("MenuTitle");
            if (temp != null) {
                menu = temp.ToString();
            }
            return menu;
        }

        public object GetPageTitle() {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
