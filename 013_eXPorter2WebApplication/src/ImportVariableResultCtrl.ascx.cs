/*
 * Shows which variables failed during an excel-process, logic-process or dashboard import. The
 * host page's Parameters give an import type and an index. MyDataBind uses them to fetch that
 * type's settings from the session, walks down to the nested excel-process settings, and passes
 * their variable settings to the overload that fills the grid with failed items. When the
 * parameters or settings are missing, it cancels the history step and returns to the main panel.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2DataSources;
using eXPorter2Common;
using eXPorter2Logic.exportImport;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

using eXPorter2Worker;

namespace eXPorter2WebApplication
{
    public partial class ImportVariableResultCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is nothing to show, so the user is sent back to the main
            // panel.
            if (Parameters == null)
            {
                GoDone();
            }
            // The grid and title are built on the first request only, and postbacks such as Back
            // don't rebuild them.
            if (!IsPostBack)
            {
                MyDataBind();
                SetTitle();
            }
        }
        /// <summary>
        /// The value is read from the host page, so this control must sit on an
        /// ImportVariableResult page. On any other page the as cast yields null and this access
        /// throws.
        /// </summary>
        private ImportParams Parameters
        {//every page has its own object to avoid conflicts
            get
            {
                return (Page as ImportVariableResult).Parameters;
            }
        }
        private void SetTitle()
        {
            string titleResx = string.Empty;
            object titleObj = null;
            if (Parameters.importType == EImportType.ExcelProcess)
            {
                titleResx = "ImportEPsTitle";
            }
            else if (Parameters.importType == EImportType.LogicProcess)
            {
                titleResx = "ImportLPsTitle";
            }
            else if (Parameters.importType == EImportType.Dashboard)
            {
                titleResx = "ImportDashboardsTitle";
            }
            // A missing resource gives null, which leaves the label's existing text in place.
            titleObj = GetLocalResourceObject(titleResx);
            if (titleObj != null) LabelTitle.Text = titleObj.ToString();
        }
        /// <summary>
        /// Logic-process settings carry excel-process settings, and dashboard settings carry
        /// logic-process settings. So all three import types end at the same variable settings.
        /// </summary>
        private void MyDataBind()
        {
            EPImportSettings epImportSettings;
            if (Parameters.importType == EImportType.ExcelProcess)
            {
                epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index);
            }
            else if (Parameters.importType == EImportType.LogicProcess)
            {
                LPImportSettings lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
                // The logic and dashboard settings may be missing from the session.
                epImportSettings = lpImportSettings != null ? lpImportSettings.epImportSettings : null;
            }
            else if (Parameters.importType == EImportType.Dashboard)
            {
                DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                epImportSettings = dashImportSettings != null ? dashImportSettings.lpImportSettings.epImportSettings : null;
            }
            else
            {
                // Any other import type has no variable step here, so the user goes to the main
                // panel and binding stops.
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                return;
            }
            if (epImportSettings != null)
            {
                // true limits the grid to variables whose import reported an error.
                MyDataBind(epImportSettings.variableImportsSettings, true);
            }
            else
            {
                GoDone();
            }
        }
        /// <summary>
        /// Builds one row per selected variable item and binds the table to the grid. Every column
        /// is text except ResultBool. With showFailedOnly false, every selected item would appear,
        /// successes included.
        /// </summary>
        private void MyDataBind(VariableImportSettings varImportSettings, bool showFailedOnly)
        {
            string createS = ResourceHelper.GetGlobalResourceString("ImportManager", "Create");
            string replaceS = ResourceHelper.GetGlobalResourceString("ImportManager", "Replace");
            string useS = ResourceHelper.GetGlobalResourceString("ImportManager", "UseExisting");
            string successS = ResourceHelper.GetGlobalResourceString("ImportManager", "Success");
            string failureS = ResourceHelper.GetGlobalResourceString("ImportManager", "Failure");

            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("OldVariableName");
            dataTable.Columns.Add("Description");
            dataTable.Columns.Add("VariableType");
            dataTable.Columns.Add("DataType");
            dataTable.Columns.Add("NewVariableName");
            dataTable.Columns.Add("OldOwner");
            dataTable.Columns.Add("NewOwner");
            dataTable.Columns.Add("Action");
            dataTable.Columns.Add("Result");
            dataTable.Columns.Add("ResultBool", typeof(bool));

            // Items not selected for import never appear, whatever their outcome.
            foreach (VariableImportItem imp in varImportSettings.GetSelectedItems())
            {
                if (!showFailedOnly || imp.error != null)
                {
                    System.Data.DataRow dataRow = dataTable.NewRow();
                    dataRow["OldVariableName"] = imp.xepVariableImport.name;
                    dataRow["Description"] = imp.xepVariableImport.description;
                    // Runtime variables are told apart by the type of their import object, and
                    // everything else counts as predefined.
                    dataRow["VariableType"] = imp.xepVariableImport is XEPVariableRuntime_Import ? "runtime" : "predefined";
                    dataRow["DataType"] = CEnumToString.ColumnTypeToString(imp.xepVariableImport.columnType);
                    dataRow["NewVariableName"] = imp.newVariableName;
                    dataRow["OldOwner"] = imp.xepVariableImport.owner;
                    dataRow["NewOwner"] = imp.newOwner;
                    // Create and Replace get their own labels, and any other action value falls
                    // through to the use-existing label.
                    dataRow["Action"] = imp.action.Value == EVarImportAction.Create ? createS : imp.action.Value == EVarImportAction.Replace ? replaceS : useS;
                    // The failure resource is a format string whose {0} receives the error
                    // message.
                    dataRow["Result"] = imp.error == null ? successS : string.Format(failureS, imp.error.Msg);
                    // The outcome is also kept as a real bool next to the localized text.
                    dataRow["ResultBool"] = imp.error == null;
                    dataTable.Rows.Add(dataRow);
                }
            }
            GridViewVariables.DataSource = dataTable;
            GridViewVariables.DataBind();
            
        }
        
        /// <summary>
        /// Going back is left to the host page, and any exception is shown as an error alert tied
        /// to the button.
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (this.Page as ImportVariableResult).GoBack();
            }
            catch(Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// Calls the history manager's cancel handling first, then redirects to the main panel.
        /// </summary>
        private void GoDone()
        {
            HistoryManager.OnCancelButtonClick();
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
        }
        /// <summary>
        /// Returns the raw resource object rather than a string.
        /// </summary>
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
