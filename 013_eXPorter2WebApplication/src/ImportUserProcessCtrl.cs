/*
 * Lets the user decide, for each user process selected in an LP or dashboard import, whether to
 * create it under a new name, replace an existing database process, or use a compatible existing
 * one. The LP settings come from session, either directly or from inside the dashboard settings.
 * On first load the grid is bound to the selected items. RowDataBound fills each row's drop-downs,
 * picks a default action and registers script that pushes the row's client IDs into
 * exp_processImportManager arrays; OnPreRender then registers the OnLoad call. ButtonImport_Click
 * reads the radios and hidden fields back by row index, writes them into the items, checks for
 * name conflicts and moves to the next step. The replaceable-process list is cached for the
 * current request in HttpContext.Items.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.dsViewLPTableAdapters;
using eXPorter2Controls;
using AjaxControlToolkit;
using eXPorter2Utils;
using System.Web.UI.HtmlControls;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication {
    /// <summary>
    /// Processus pour Importation/utilisateur.ctrl
    /// </summary>
    public partial class ImportUserProcessCtrl : eControl {

        /// <summary>
        /// Chargement de la page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e) {
            // A null Parameters means the session context is lost, for example after the page was
            // saved, so the user is redirected before anything else reads it.
            if (this.Parameters == null) {
                // problème de session (p.ex sauvegarde de la page)
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }

            if (!IsPostBack) {
                // bind data
                MyDataBind();
                SetTitle();
            }
        }

        /// <summary>
        /// Récupère les paramètres
        /// </summary>
        private ImportParams Parameters {
            get {
                // The control assumes it is hosted by an ImportUserProcess page; any other host
                // makes this cast throw.
                return ((ImportUserProcess)this.Page).Parameters;
            }
        }

        /// <summary>
        /// Fixe le titre de la page
        /// </summary>
        private void SetTitle() {
            string resource = string.Empty;
            // Only LP and dashboard imports have a title resource here.
            switch (Parameters.importType) {
                case EImportType.lps:
                    resource = "ImportLPsTitle";
                    break;
                case EImportType.dashboards:
                    resource = "ImportDashboardsTitle";
                    break;
            }
            object o = GetLocalResourceObject(resource);
            if (o != null) {
                string title = o.ToString();
                // The resource text is passed through FillStepInfo with the page's base type
                // before it is shown.
                title = Parameters.FillStepInfo(title, this.Page.GetType().BaseType);
                this.LabelTitle.Text = title;
            }
        }

        /// <summary>
        /// LPImportSettings from session
        /// </summary>
        private LPImportSettings sessionLPImportSettings {
            get {
                LPImportSettings lpImportSettings = null;
                // An LP import stores LPImportSettings under Parameters.index, and a dashboard
                // import nests them inside DashImportSettings. Any other type leaves null, which
                // triggers the redirect below.
                switch (Parameters.importType) {
                    case EImportType.lps:
                        lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
                        break;
                    case EImportType.dashboards:
                        DashImportSettings dImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                        lpImportSettings = dImportSettings != null ? dImportSettings.lpImportSettings : null;
                        break;
                }

                if (lpImportSettings == null) {
                    // problème de session (p.ex sauvegarde de la page)
                    HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                }

                return lpImportSettings;
            }
        }

        /// <summary>
        /// bind l'écran
        /// </summary>
        private void MyDataBind() {

            // get ProcessImportSettings
            LPImportSettings lpImportSettings = sessionLPImportSettings;
            UserProcessImportSettings upImportSettings = lpImportSettings.processImportSettings;

            // créer la datasource
            DataTable data = new DataTable();
            data.Columns.Add("ProcessName");
            data.Columns.Add("ProgramName");

            // This list's order defines the row indexes. RowDataBound and ButtonImport_Click both
            // call GetSelectedItems again and index it by row, so the order must stay the same
            // across calls.
            List<UserProcessImportItem> upImportItems = upImportSettings.GetSelectedItems();
            foreach(UserProcessImportItem upImportItem in upImportItems) {
                DataRow row = data.NewRow();
                row["ProcessName"] = upImportItem.xlpUserProcessImport.name;
                row["ProgramName"] = upImportItem.xlpUserProcessImport.programName;
                data.Rows.Add(row);
            }

            // bind data source
            GridViewUserProcess.DataSource = data;
            GridViewUserProcess.DataBind();

            // provide all processes names
            MyDataBindAllUserProcesses();

            // show warning (for clone only)
            ImportSettings settings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
            // The generic ImportSettings stored at the same index carry an optional warning, and
            // both warning rows are made visible only when it is set.
            if (settings.warningMsg != null) {
                this.LabelWarning.Text = settings.warningMsg;
                this.TrWarning1.Visible = true;
                this.TrWarning2.Visible = true;
            }
        }

        /// <summary>
        /// "allProcesses" est une liste de tous les noms de User Process existants dans la base de données
        /// </summary>
        private void MyDataBindAllUserProcesses() {

            // all processes are meant for checking name conflicts
            StringBuilder sb = new StringBuilder("exp_processImportManager.allProcesses = new Array();\r\n");
            ds1.ProcessDataTable allProcesses = CManagerProcesses.GetProcesses();
            foreach (ds1.ProcessRow row in allProcesses) {
                sb.Append(string.Format("exp_processImportManager.allProcesses.push('{0}');\r\n", Common.EscapeValueForJavascript(row.Name)));
            }

            // The fixed key means the array is registered at most once per response.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_AllProcesses", sb.ToString(), true);
        }

        /// <summary>
        /// These accessors find template controls by ID within one grid row. If an ID or control
        /// type in the template changes, they return null or the cast throws.
        /// </summary>
        private RadioButton GetRBCreate(GridViewRow row) {
            return (RadioButton)row.FindControl("RBCreate");
        }
        private Label GetLabelCreate(GridViewRow row) {
            return (Label)row.FindControl("LabelCreate");
        }
        private RadioButton GetRBReplace(GridViewRow row) {
            return (RadioButton)row.FindControl("RBReplace");
        }
        private RadioButton GetRBUseExisting(GridViewRow row) {
            return (RadioButton)row.FindControl("RBUseExisting");
        }

        private TextBox GetTextBoxCreate(GridViewRow row) {
            return (TextBox)row.FindControl("TextBoxCreate");
        }
        private eDropDownList GetDDLReplace(GridViewRow row) {
            return (eDropDownList)row.FindControl("ddlReplace");
        }
        private eDropDownList GetDDLUseExisting(GridViewRow row) {
            return (eDropDownList)row.FindControl("ddlUseExisting");
        }

        /// <summary>
        /// The hidden fields receive the drop-down selections at bind time, and ButtonImport_Click
        /// reads them instead of the drop-downs.
        /// </summary>
        private HiddenField GetHFReplace(GridViewRow row) {
            return (HiddenField)row.FindControl("hfReplace");
        }
        private HiddenField GetHFUseExisting(GridViewRow row) {
            return (HiddenField)row.FindControl("hfUseExisting");
        }
        /// <summary>
        /// The validator callout extenders are looked up only so that their client IDs can be
        /// handed to the client script.
        /// </summary>
        private ValidatorCalloutExtender GetVCECreate(GridViewRow row) {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate");
        }
        private ValidatorCalloutExtender GetVCECreate2(GridViewRow row) {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate2");
        }
        private ValidatorCalloutExtender GetVCEReplace(GridViewRow row) {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLReplace");
        }
        private ValidatorCalloutExtender GetVCEUseExisting(GridViewRow row) {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLUseExisting");
        }

        /// <summary>
        /// Returns sorted names of non-system processes that can be replaced without leaving an LP
        /// orphaned. Every LP that uses the process must be in the import set, selected for import,
        /// and have action replace. A process used by no LP is always replaceable. Example: process
        /// P is used by LP A, which is set to replace, and by LP B, which is not in the import, so
        /// P is excluded.
        /// </summary>
        private List<string> GetReplaceableUserProcesses(LPImportSettings lpImportSettings) {

            // since this method is called 3 times, buffer this stuff
            List<string> processNames = GetReplaceableUserProcesses_buffer();
            // RowDataBound calls this once per row. A cached list is returned as the same
            // instance, so callers must not modify it.
            if (processNames != null) {
                return processNames;
            }

            processNames = new List<string>();
            ds1.ProcessDataTable allProcesses = CManagerProcesses.GetProcesses();

            foreach (ds1.ProcessRow processRow in allProcesses) {

                // System processes, those whose SystemProcId is set, are never offered for
                // replacement.
                if (processRow.IsSystemProcIdNull()) {

                    // les processus qui resteraient orphelins :
                    // - les systèmes ne peuvent pas être replacés
                    // - si un LP utilise au moins un des processes, et que le LP n'est pas importé en mode 'Replace',
                    //   alors le process n'est pas replaçable

                    bool replaceable = true;

                    dsViewLP.ViewLPListDataTable lpsUsingProcess = CManagerProcesses.GetLPsUsingProcess(processRow.IDProcess);
                    foreach (dsViewLP.ViewLPListRow row in lpsUsingProcess) {
                        // chercher le LP dans set à importer
                        LPImportItem lpImportItem = lpImportSettings.GetItem(row.LPName, false); // pas case sensitive
                        // The first LP that fails any of these conditions makes the process
                        // non-replaceable and ends the scan.
                        if (lpImportItem == null || !lpImportItem.selectedForImport || !lpImportItem.action.HasValue || lpImportItem.action.Value != ELPImportAction.replace) {
                            replaceable = false;
                            break;
                        }
                    }

                    if (replaceable) {
                        processNames.Add(processRow.Name);
                    }
                }
            }

            // sort
            processNames.Sort();

            // put in buffer
            SetReplaceableUserProcesses_buffer(processNames);

            return processNames;
        }

        private string GetContextKey_replaceable() {
            return CKeys.ImportUserProcessReplaceableBuffer;
        }
        
        private List<string> GetReplaceableUserProcesses_buffer() {
            string key = GetContextKey_replaceable();
            List<string> processNames;
            // HttpContext.Items lives only for the current request, so the buffer is rebuilt on
            // each request and cannot go stale between postbacks.
            if (HttpContext.Current.Items.Contains(key)) {
                processNames = (List<string>)HttpContext.Current.Items[key];
            } else {
                return null;
            }
            return processNames;
        }

        private void SetReplaceableUserProcesses_buffer(List<string> processNames) {
            string key = GetContextKey_replaceable();
            HttpContext.Current.Items[key] = processNames;
        }

        /// <summary>
        /// Returns sorted names of non-system processes with the same number of parameters as the
        /// imported process. At each position, a parameter required in the database must also be
        /// required in the import. Example: the import has (required, optional); a database process
        /// with (required, required) fails at index 1, while one with (optional, optional) is
        /// accepted. Unlike the replace list, this is recomputed for every row.
        /// </summary>
        private List<string> GetCompatibleUserProcesses(UserProcessImportItem processImportItem) {

            // les processus compatibles doivent avoir la même signature
            int count = processImportItem.xlpUserProcessImport.xlpUserProcessParams.Count;

            List<string> processNames = new List<string>();
            ds1.ProcessDataTable allProcesses = CManagerProcesses.GetProcesses();

            foreach (ds1.ProcessRow processRow in allProcesses) {
                if (processRow.IsSystemProcIdNull()) {

                    ds1.ProcessParamDataTable processParams = CManagerProcesses.GetLPProcessParams(processRow.IDProcess);
                    // Equal counts are a prerequisite, and they also keep index i valid in the
                    // imported parameter list below.
                    if (processParams.Count == count) {

                        // signature identique
                        bool compatible = true;
                        // The comparison is positional and checks only the Required flag, not
                        // parameter names or types.
                        for (int i = 0; i < processParams.Count; i++) {
                            ds1.ProcessParamRow processParam = processParams[i];
                            XLPUserProcessParam_Import xlpUserProcessParam_Import = processImportItem.xlpUserProcessImport.xlpUserProcessParams[i];
                            // paramètres obligatoires requis
                            if (processParam.Required && !xlpUserProcessParam_Import.required) {
                                compatible = false;
                                break;
                            }
                        }

                        if (compatible) {
                            processNames.Add(processRow.Name);
                        }
                    }
                }
            }

            // sort
            processNames.Sort();

            return processNames;
        }

        /// <summary>
        /// RowIndex == -1 : "header" => ne rien faire
        /// </summary>
        protected void GridViewUserProcess_RowDataBound(object sender, GridViewRowEventArgs e) {

            string script;
            // Rows with a non-negative index are data rows. The header row is bound first and
            // registers Reset, so the client arrays are cleared before the data rows push their
            // IDs.
            if (e.Row.RowIndex >= 0) {

                LPImportSettings lpImportSettings = sessionLPImportSettings;
                UserProcessImportSettings upImportSettings = lpImportSettings.processImportSettings;
                // The row index is used directly as an index into the selected items, relying on
                // the order used by MyDataBind.
                UserProcessImportItem upImportItem = upImportSettings.GetSelectedItems()[e.Row.RowIndex];

                // check
                RadioButton rbCreate = GetRBCreate(e.Row);
                TextBox tbCreate = GetTextBoxCreate(e.Row);
                RadioButton rbReplace = GetRBReplace(e.Row);
                eDropDownList ddlReplace = GetDDLReplace(e.Row);
                RadioButton rbUseExisting = GetRBUseExisting(e.Row);
                eDropDownList ddlUseExisting = GetDDLUseExisting(e.Row);
                HiddenField hfReplace = GetHFReplace(e.Row);
                HiddenField hfUseExisting = GetHFUseExisting(e.Row);

                // texte box
                tbCreate.Text = upImportItem.newUserProcessName;

                // drop downs, et on désactive les actions impossibles
                bool valid = false;

                // The same buffered list fills every row. The preselection tries the item's chosen
                // new name first, then the process's original name.
                List<string> canReplace = GetReplaceableUserProcesses(lpImportSettings);
                if (canReplace.Count > 0) {
                    valid = true;
                    ddlReplace.DataSource = canReplace;
                    ddlReplace.DataBind();
                    if (upImportItem.newUserProcessName != null) {
                        ddlReplace.SelectedValue = upImportItem.newUserProcessName;
                    } else {
                        ddlReplace.SelectedValue = upImportItem.xlpUserProcessImport.name;
                    }
                    // The hidden field gets a value only when the drop-down ends up with a
                    // selection.
                    if (ddlReplace.SelectedIndex >= 0) {
                        hfReplace.Value = ddlReplace.SelectedValue;
                    }
                }

                List<string> canUseExisting = GetCompatibleUserProcesses(upImportItem);
                if (canUseExisting.Count > 0) {
                    valid = true;
                    ddlUseExisting.DataSource = canUseExisting;
                    ddlUseExisting.DataBind();
                    if (upImportItem.newUserProcessName != null) {
                        ddlUseExisting.SelectedValue = upImportItem.newUserProcessName;
                    } else {
                        ddlUseExisting.SelectedValue = upImportItem.xlpUserProcessImport.name;
                    }
                    if (ddlUseExisting.SelectedIndex >= 0) {
                        hfUseExisting.Value = ddlUseExisting.SelectedValue;
                    }
                }

                // When neither list has entries, only create is possible. The radios and
                // drop-downs are hidden and a plain label is shown, and ButtonImport_Click detects
                // this case through rbCreate.Visible.
                if (!valid) {
                    rbCreate.Visible = false;
                    rbReplace.Visible = false;
                    rbUseExisting.Visible = false;
                    ddlReplace.Visible = false;
                    ddlUseExisting.Visible = false;
                    GetLabelCreate(e.Row).Visible = true;
                }

                //------------------------

                if (upImportItem.action == null) {
                    // set default action
                    ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
                    // An action already set is kept. Otherwise: if both drop-downs have a
                    // selection, preferReplace decides; if only one does, it wins; if neither
                    // does, the action is create. Example: no replaceable name matches but a
                    // compatible one does, so the action is useExisting.
                    bool preferReplace = importSettings.preferReplace;
                    bool canUseReplace = (ddlReplace.SelectedIndex >= 0);
                    bool canUseExsting = (ddlUseExisting.SelectedIndex >= 0);
                    if (canUseReplace && canUseExsting) {
                        upImportItem.action = preferReplace ? EUserProcessImportAction.replace : EUserProcessImportAction.useExisting;
                    } else {
                        upImportItem.action = canUseReplace ? EUserProcessImportAction.replace : (canUseExsting ? EUserProcessImportAction.useExisting : EUserProcessImportAction.create);
                    }
                }

                // Exactly one radio ends up checked, matching the item's action.
                rbCreate.Checked = upImportItem.action == EUserProcessImportAction.create;
                rbReplace.Checked = upImportItem.action == EUserProcessImportAction.replace;
                rbUseExisting.Checked = upImportItem.action == EUserProcessImportAction.useExisting;

                //------------------------

                // validators
                ValidatorCalloutExtender vce =  GetVCECreate(e.Row);
                ValidatorCalloutExtender vce2 = GetVCECreate2(e.Row);
                ValidatorCalloutExtender vce3 = GetVCEReplace(e.Row);
                ValidatorCalloutExtender vce4 = GetVCEUseExisting(e.Row);

                // on attache ça à la plante
                rbCreate.Attributes["onclick"] = string.Format("javascript: exp_processImportManager.OnRBCreateClick({0})", e.Row.RowIndex);
                rbReplace.Attributes["onclick"] = string.Format("javascript: exp_processImportManager.OnRBReplaceClick({0})", e.Row.RowIndex);
                rbUseExisting.Attributes["onclick"] = string.Format("javascript: exp_processImportManager.OnRBUseExistingClick({0})", e.Row.RowIndex);

                ddlReplace.Attributes["onchange"] = string.Format("javascript: exp_processImportManager.OnDDLReplaceChange({0})", e.Row.RowIndex);
                ddlUseExisting.Attributes["onchange"] = string.Format("javascript: exp_processImportManager.OnDDLUseExistingChange({0})", e.Row.RowIndex);

                // JS
                StringBuilder sb = new StringBuilder();
                // The IDs are pushed in row order, so array position equals RowIndex.
                sb.Append(string.Format("exp_processImportManager.rbCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbCreate.ClientID)));
                sb.Append(string.Format("exp_processImportManager.textBoxCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(tbCreate.ClientID)));
                sb.Append(string.Format("exp_processImportManager.rbReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbReplace.ClientID)));
                sb.Append(string.Format("exp_processImportManager.ddlReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(ddlReplace.ClientID)));
                sb.Append(string.Format("exp_processImportManager.rbUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbUseExisting.ClientID)));
                sb.Append(string.Format("exp_processImportManager.ddlUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(ddlUseExisting.ClientID)));
                sb.Append(string.Format("exp_processImportManager.vceCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vce.ClientID)));
                sb.Append(string.Format("exp_processImportManager.vceCreate2_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vce2.ClientID)));
                sb.Append(string.Format("exp_processImportManager.vceReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vce3.ClientID)));
                sb.Append(string.Format("exp_processImportManager.vceUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vce4.ClientID)));
                sb.Append(string.Format("exp_processImportManager.hfReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(hfReplace.ClientID)));
                sb.Append(string.Format("exp_processImportManager.hfUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(hfUseExisting.ClientID)));  
                script = sb.ToString();
            } else {
                script = "exp_processImportManager.Reset();\r\n";
            }

            // The key is unique per row index because ScriptManager ignores a second registration
            // with the same type and key, which would drop a row's script.
            string key = string.Format("EXP_Row{0}", e.Row.RowIndex);
            ScriptManager.RegisterStartupScript(this, typeof(string), key, script, true);
        }

        /// <summary>
        /// on submit la page
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e) {
            try {
                ((ImportUserProcess)this.Page).GoBack();
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                return;
            }
        }

        protected void ButtonImport_Click(object sender, EventArgs e) {

            try {
                LPImportSettings lpImportSettings = sessionLPImportSettings;
                UserProcessImportSettings upImportSettings = lpImportSettings.processImportSettings;

                List<UserProcessImportItem> upImportItems = upImportSettings.GetSelectedItems();

                // Rows[i] is assumed to belong to upImportItems[i]; the grid must hold one row per
                // selected item, in the same order.
                for (int i = 0; i < upImportItems.Count; i++) {

                    // process selected
                    UserProcessImportItem upImportItem = upImportItems[i];

                    // datagrid
                    GridViewRow gridViewRow = GridViewUserProcess.Rows[i];

                    // check
                    RadioButton rbCreate = GetRBCreate(gridViewRow);
                    RadioButton rbReplace = GetRBReplace(gridViewRow);
                    RadioButton rbUseExisting = GetRBUseExisting(gridViewRow);
                    TextBox tbCreate = GetTextBoxCreate(gridViewRow);
                    HiddenField hfReplace = GetHFReplace(gridViewRow);
                    HiddenField hfUseExisting = GetHFUseExisting(gridViewRow);

                    // action
                    upImportItem.action = rbCreate.Visible && rbReplace.Checked ? EUserProcessImportAction.replace : rbCreate.Visible && rbUseExisting.Checked ? EUserProcessImportAction.useExisting : EUserProcessImportAction.create;
                    // get value from DB existing processes
                    if (upImportItem.action == EUserProcessImportAction.create) {
                        // Surrounding whitespace is trimmed from the typed name before it is
                        // stored.
                        string name = tbCreate.Text.Trim();
                        upImportItem.newUserProcessName = name;
                    } else if (upImportItem.action == EUserProcessImportAction.replace) {
                        // The name comes from the hidden field, not from the drop-down.
                        upImportItem.newUserProcessName = hfReplace.Value;
                    } else if (upImportItem.action == EUserProcessImportAction.useExisting) {
                        upImportItem.newUserProcessName = hfUseExisting.Value;
                    }
                }

                // check name conflicts
                string conflictMessage = ConflictManager.CheckConflicts_UserProcesses(upImportItems);

                if (conflictMessage != null) {
                    // error
                    WebUtils.Alert(conflictMessage, "Conflict", this.ButtonImport);
                    return;
                }

                // navigate
                ((ImportUserProcess)this.Page).GoNext();

            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The page is about to be rendered
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            // This runs at PreRender, so the OnLoad call is registered after the row scripts and
            // the process-name array registered during binding.
            string script = "exp_processImportManager.OnLoad();\r\n";
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_OnLoad", script, true);
            base.OnPreRender(e);
        }

        /// <summary>
        /// MasterPage interface
        /// </summary>
        public object GetPageTitle() {
            // Returns the page-title resource for the master page, or null if the resource is
            // missing.
            return GetLocalResourceObject("PageTitle");
        }
    }
}
