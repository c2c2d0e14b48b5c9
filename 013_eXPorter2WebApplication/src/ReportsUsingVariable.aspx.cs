/*
 * Lists the reports that depend on one runtime or predefined variable, either directly or through
 * views built on it. OnGetData fetches the rows that use the variable directly, then queries the
 * users of each newly found view, pass after pass, until a pass finds no new view. All rows gather
 * in one dictionary keyed by report ID, which is then turned into a display table for the grid.
 * Page_Load hooks OnGetData to the grid on every request and fills the variable labels only on the
 * first request.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.variables;
using eXPorter2Controls;

using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2DataSets.dsDependencyTableAdapters;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class ReportsUsingVariableCtrl : eControl {
        #region Auxiliary Methods
        /// <summary>
        /// Adds each row whose IDReport is not yet in dictRows, so the first row seen for a report
        /// wins. It returns only the IDs of those new rows that are views, because their own users
        /// still have to be looked up. Example: rows with IDReport 5 (view), 7 (EP) and 5 again put
        /// 5 and 7 in the dictionary and return [5].
        /// </summary>
        private List<int> ProcessDataTable(dsDependency.DEP_VariableUsageDataTable dtVarUsage , Dictionary<int, dsDependency.DEP_VariableUsageRow> dictRows) {
            var viewIDReportList = new List<int>();

            foreach    (var row in dtVarUsage) {
                if      (!dictRows.ContainsKey(row.IDReport)) {
                    dictRows[row.IDReport] = row;

                    if      (!row.IsViewNameNull()) {
                        viewIDReportList.Add(row.IDReport);
                    }
                }
            }

            return viewIDReportList;
        }
        /// <summary>
        /// Runs one pass: it fetches the usage rows for each view ID and returns the view IDs newly
        /// found in that pass. Views already in dictRows are never returned again, so cycles and
        /// repeats do not keep the loop alive.
        /// </summary>
        private List<int> WorkLoop(List<int> viewIDReportList , DEP_VariableUsageTableAdapter adapter, Dictionary<int, dsDependency.DEP_VariableUsageRow> dictRows) {
            var list = new List<int>();

            foreach (var viewIDReport in viewIDReportList) {
                var dtVarUsage = adapter.GetDataByViewIDReport(viewIDReport);
                list.AddRange(ProcessDataTable(dtVarUsage , dictRows));
            }

            return list;
        }

        private DataTable OnGetData() {
            var dictRows = new Dictionary<int, eXPorter2DataSets.dsDependency.DEP_VariableUsageRow>();
            dsDependency.DEP_VariableUsageDataTable dtVarUsage;

            using (var adapter = AdapterManager.Create<DEP_VariableUsageTableAdapter>()) {
                // A runtime ID takes precedence; otherwise the predefined ID must be set, or
                // reading .Value throws.
                if (Parameters.idVarRuntime != null) {
                    dtVarUsage = adapter.GetDataByIDVarRuntime(Parameters.idVarRuntime.Value);
                }
                else {
                    dtVarUsage = adapter.GetDataByIDVarPredefined(Parameters.idVarPredefined.Value);
                }

                var viewIDReportList = ProcessDataTable(dtVarUsage, dictRows);

                // Ends because dictRows only grows and each pass returns only views it added for
                // the first time.
                while (viewIDReportList.Count > 0) {
                    viewIDReportList = WorkLoop(viewIDReportList, adapter, dictRows);
                }
            }

            var dt = new DataTable();
            dt.Columns.Add(new DataColumn("ReportType"));
            dt.Columns.Add(new DataColumn("ReportName"));
            dt.Columns.Add(new DataColumn("EPType"));
            dt.Columns.Add(new DataColumn("Dict"));
            dt.Columns.Add(new DataColumn("Creator"));
            dt.Columns.Add(new DataColumn("DateCreated"));
            dt.Columns.Add(new DataColumn("Modificator"));
            dt.Columns.Add(new DataColumn("DateModified"));
            dt.Columns.Add(new DataColumn("EPOwner"));
            dt.Columns.Add(new DataColumn("Direct"));

            foreach (var drv in dictRows) {
                var row = drv.Value;

                DataRow dr = dt.NewRow();

                // Falls back to an empty string when the resource entry is missing; the same
                // pattern is used for Yes and No below.
                string ViewValue = String.Empty;
                object temp = GetGlobalResourceObject("WebResources", "View");
                if (temp != null) {
                    ViewValue = temp.ToString();
                }

                // A row with no EP name is a view and gets the localized View label; otherwise it
                // is labelled EP.
                dr["ReportType"] = row.IsEPNameNull()? ViewValue : "EP";
                dr["ReportName"] = row.IsEPNameNull() ? row.ViewName : row.EPName;
                dr["EPType"] = row.IsEPTypeNameNull() ? null : row.EPTypeName;
                dr["Dict"] = row.DictName;
                dr["Creator"] = row.IsCreatorNameNull() ? null : row.CreatorName;
                dr["DateCreated"] = row.DateCreated;
                dr["Modificator"] = row.IsModificatorNameNull() ? null : row.ModificatorName;

                if (!row.IsDateModifiedNull()) {
                    dr["DateModified"] = row.DateModified;
                }

                string YesValue = String.Empty;
                temp = GetGlobalResourceObject("WebResources", "Yes");
                if (temp != null) {
                    YesValue = temp.ToString();
                }

                string NoValue = String.Empty;
                temp = GetGlobalResourceObject("WebResources", "No");
                if (temp != null) {
                    NoValue = temp.ToString();
                }

                dr["EPOwner"] = row.IsEPOwnerNull()? null : row.EPOwner;
                // Only rows from the first query belong to dtVarUsage. Rows reached through a view
                // come from later tables, so this reference comparison marks them as not direct.
                dr["Direct"] = (row.Table == dtVarUsage)? YesValue : NoValue;

                dt.Rows.Add(dr);
            }

            return dt;
        }
        #endregion

        /// <summary>
        /// Shows the label that matches the variable kind and loads the variable with the same
        /// precedence as OnGetData. It then binds the grid, whose data delegate Page_Load assigns
        /// before this call.
        /// </summary>
        private void MyDataBind() {
            
            this.lblRuntime.Visible     = Parameters.idVarRuntime != null;
            this.lblPredefined.Visible  = Parameters.idVarPredefined != null;

            var TVar = (Parameters.idVarRuntime != null)?
                ManagerVariables.GetVariableById(Parameters.idVarRuntime.Value , EVariableType.RUNTIME) :
                ManagerVariables.GetVariableById(Parameters.idVarPredefined.Value , EVariableType.PREDEFINED);

            this.lblVarName.Text        = TVar.Name;
            this.lblVarDesc.Text        = TVar.Description;
            this.lblVarOwner.Text       = TVar.Owner;

            this.GridViewReports.MyDataBind();
        }

        protected void Page_Load(object sender, EventArgs e) {
            // Without parameters the user is sent back to the designer for their default
            // dictionary.
            if (this.Parameters == null) {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(eXPorter2Logic.Current.user.DefaultDictionary), true);
            }
            // This runs before the IsPostBack check, so the delegate is also in place on
            // postbacks.
            this.GridViewReports.GetDataTableDelegate = new SortGridView.DGetDataTable(OnGetData);

            if (!IsPostBack) {
                MyDataBind();
                Page.SetFocus(this.ButtonBack);
            }
        }

        /// <summary>
        /// Parameters come from the hosting page, so this control must sit on a
        /// ReportsUsingVariable page or the cast throws.
        /// </summary>
        private ReportsUsingVariableParams Parameters {
            get {
                return ((ReportsUsingVariable)Page).Parameters;
            }
        }

        /// <summary>
        /// Goes back to the variable details page with the same parameters; any exception is shown
        /// as an alert on the button.
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e) {
            try {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(VariableDetails.GetRedirectAddress(Parameters));
            }
            catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns an empty string when the resource is missing, whereas GetPageTitle can return
        /// null.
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
