/*
 * Runs the variable step of an import wizard: each selected variable of the imported package gets
 * a grid row where the user picks Create under a new name, Replace an existing variable of the new
 * owner, or UseExisting with a compatible one. The EP import settings come from session by
 * Parameters.index, either directly or nested in LP or Dashboard settings. On first load
 * MyDataBind fills the grid, and GridViewVariables_RowDataBound fills each row's lists, picks a
 * default action and registers scripts that push the row's client IDs into exp_varImportManager
 * arrays. ButtonImport_Click later reads row i back into selected item i. Candidate lists are
 * cached in HttpContext.Current.Items for the request, so rows sharing an owner reuse them.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic.exportImport;
using eXPorter2Configuration;
using eXPorter2WebApplication.WebLogic;
using System.Web.Services;
using eXPorter2Logic;
using eXPorter2Logic.variables;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Resources;
using EPImportSettings = eXPorter2Logic.exportImport.EPImportSettings;
using DictImportSettings = eXPorter2Logic.exportImport.DictImportSettings;
using eXPorter2DataSets.ds1TableAdapters;
using System.Text;
using eXPorter2DataSets.dsDependencyTableAdapters;


namespace eXPorter2WebApplication
{
public partial class ImportVariableCtrl : eXPorter2Controls.eControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without import parameters the user is sent back to the main panel.
        if (Parameters == null)
            HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);   // (no more actions required, wake up only in case of errors)

        // The grid and title are built only on the first request; on postbacks the grid is not
        // rebound, so ButtonImport_Click reads the controls as the user posted them.
        if (!IsPostBack)
        {
            MyDataBind();
            SetTitle();
        }
    }

    /// <summary>
    /// Read from the hosting ImportVariable page; the cast means this control can only sit inside
    /// that page.
    /// </summary>
    private ImportParams Parameters
    {
        get
        {
            return ((ImportVariable)Page).Parameters;
        }
    }

    /// <summary>
    /// Only EP, LP and Dashboard imports have a title resource; its text is passed through
    /// FillStepInfo with the page's base type before it reaches the label.
    /// </summary>
    private void SetTitle()
    {
        string resLookupName = string.Empty;
        object titleObj = null;
        if (Parameters.importType == EImportType.EP) resLookupName = "ImportEPsTitle";
        else if (Parameters.importType == EImportType.LP) resLookupName = "ImportLPsTitle";
        else if (Parameters.importType == EImportType.Dashboard) resLookupName = "ImportDashboardsTitle";
        titleObj = GetLocalResourceObject(resLookupName);

        // A missing resource leaves the label unchanged.
        if (titleObj != null)
        {
            string title = titleObj.ToString();
            title = this.Parameters.FillStepInfo(title, Page.GetType().BaseType);
            this.LabelTitle.Text = title;
        }
    }

    /// <summary>
    /// EP imports keep these settings directly in session, LP imports nest them in
    /// LPImportSettings, and Dashboard imports nest them one level deeper through lpImportSettings;
    /// all are looked up by Parameters.index.
    /// </summary>
    private EPImportSettings sessionEPImportSettings
    {
        get
        {
            EPImportSettings epImpSet = null;
            if (Parameters.importType == EImportType.EP)
            {
                epImpSet = SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index);
            }
            else if (Parameters.importType == EImportType.LP)
            {
                LPImportSettings lpImpSet = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
                if (lpImpSet != null) epImpSet = lpImpSet.epImportSettings;
            }
            else if (Parameters.importType == EImportType.Dashboard)
            {
                DashImportSettings dashImpSet = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                if (dashImpSet != null && dashImpSet.lpImportSettings != null)
                    epImpSet = dashImpSet.lpImportSettings.epImportSettings;
            }

            // No entry in session, a missing nested level or another import type all lead back to
            // the main panel.
            if (epImpSet == null)
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);   // (no more actions required, wake up only in case of errors)

            return epImpSet;
        }
    }

    /// <summary>
    /// Builds an untyped table with one row per selected variable, in GetSelectedItems order;
    /// RowDataBound and ButtonImport_Click rely on that order when they map grid row i back to
    /// selected item i.
    /// </summary>
    private void MyDataBind()
    {
        EPImportSettings epImpSet = sessionEPImportSettings;
        VariableImportSettings varImpSet = epImpSet.variableImportsSettings;

        // Reset the data source
        DataTable dtVars = new DataTable();
        dtVars.Columns.Add("VariableName");
        dtVars.Columns.Add("Description");
        dtVars.Columns.Add("VariableType");
        dtVars.Columns.Add("DataType");
        dtVars.Columns.Add("OldOwner");
        dtVars.Columns.Add("NewOwner");

        // Load the data source
        List<VariableImportItem> selectedVariables = varImpSet.GetSelectedItems();
        foreach (VariableImportItem vii in selectedVariables)
        {
            DataRow row = dtVars.NewRow();

            row["VariableName"] = vii.xepVariableImport.name;
            row["Description"] = vii.xepVariableImport.description;

            // Runtime variables are recognised by their import class; every other kind is shown as
            // predefined.
            row["VariableType"] = vii.xepVariableImport is XEPVariableRuntime_Import ? "runtime" : "predefined";
            row["DataType"] = CEnumToString.ColumnTypeToString(vii.xepVariableImport.columnType);
            row["OldOwner"] = vii.xepVariableImport.owner;
            row["NewOwner"] = vii.newOwner;

            dtVars.Rows.Add(row);
        }
        this.GridViewVariables.DataSource = dtVars;
        this.GridViewVariables.DataBind();

        // Gives the client the full list of repository variables, independent of the selected
        // ones.
        MyDataBindAllVariables();

        // A warning stored in the general import settings for this index makes both warning rows
        // visible.
        ImportSettings impSet = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
        if (impSet.warningMsg != null)
        {
            LabelWarning.Text = impSet.warningMsg;
            TrWarning1.Visible = TrWarning2.Visible = true;
        }
    }

    /// <summary>
    /// Emits one startup script that refills exp_varImportManager.allVariables with an
    /// EXP_Variable(owner, isRuntime, name) per runtime and predefined variable; for example owner
    /// 'owner1' with runtime variable 'X' becomes push(new EXP_Variable('owner1', true, 'X')).
    /// </summary>
    private void MyDataBindAllVariables()
    {
        StringBuilder scriptBuilder = new StringBuilder("exp_varImportManager.allVariables = new Array();\r\n");
        
        // Retrieve the runtime vars and the predefined vars of the repository
        ds1.VarRuntimeDataTable runtimeData;
        // Each adapter is disposed as soon as all its rows are read.
        using (VarRuntimeTableAdapter adapter = AdapterManager.Create<VarRuntimeTableAdapter>())
        {
            runtimeData = adapter.GetAllData();
        }

        ds1.VarPredefinedDataTable predefinedData;
        using (VarPredefinedTableAdapter adapter = AdapterManager.Create<VarPredefinedTableAdapter>())
        {
            predefinedData = adapter.GetAllData();
        }

        foreach (ds1.VarRuntimeRow r in runtimeData)
        {
            // Owner and name go inside single-quoted JavaScript literals, so both are escaped.
            scriptBuilder.Append(string.Format("exp_varImportManager.allVariables.push(new EXP_Variable('{0}', {1}, '{2}'));\r\n",
                Common.EscapeValueForJavascript(r.OwnerName), "true", Common.EscapeValueForJavascript(r.Name)));
        }

        foreach (ds1.VarPredefinedRow r in predefinedData)
        {
            scriptBuilder.Append(string.Format("exp_varImportManager.allVariables.push(new EXP_Variable('{0}', {1}, '{2}'));\r\n",
                Common.EscapeValueForJavascript(r.OwnerName), "false", Common.EscapeValueForJavascript(r.Name)));
        }

        // With a fixed key the list is registered only once per control even if this runs again in
        // the same request.
        ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_AllVariables", scriptBuilder.ToString(), true);
    }

    /// <summary>
    /// Fetch the "Create" radiobutton for a given GridViewRow
    /// </summary>
    private RadioButton GetRBCreate(GridViewRow row)
    {
        return (RadioButton)row.FindControl("RBCreate");
    }

    /// <summary>
    /// Fetch the label shown in place of the radio buttons when no existing variable can be chosen
    /// for a given GridViewRow.
    /// </summary>
    private Label GetLabelCreate(GridViewRow row)
    {
        return (Label)row.FindControl("LabelCreate");
    }

    /// <summary>
    /// Fetch the "Replace" radiobutton for a given GridViewRow
    /// </summary>
    private RadioButton GetRBReplace(GridViewRow row)
    {
        return (RadioButton)row.FindControl("RBReplace");
    }

    /// <summary>
    /// Fetch the "UseExisting" radiobutton for a given GridViewRow
    /// </summary>
    private RadioButton GetRBUseExisting(GridViewRow row)
    {
        return (RadioButton)row.FindControl("RBUseExisting");
    }

    /// <summary>
    /// Fetch the "Create" textbox for a given GridViewRow
    /// </summary>
    private TextBox GetTextBoxCreate(GridViewRow row)
    {
        return (TextBox)row.FindControl("TextBoxCreate");
    }

    /// <summary>
    /// Fetch the variable list for the Replace action for a given GridViewRow
    /// </summary>
    private eDropDownList GetDDLReplace(GridViewRow row)
    {
        return (eDropDownList)row.FindControl("ddlReplace");
    }

    /// <summary>
    /// Fetch the variable list for the UseExisting action for a given GridViewRow
    /// </summary>
    private eDropDownList GetDDLUseExisting(GridViewRow row)
    {
        return (eDropDownList)row.FindControl("ddlUseExisting");
    }

    /// <summary>
    /// Fetch the HiddenField that contains the value of the DropDownList for the Replace action for a given GridViewRow
    /// </summary>
    private HiddenField GetHFReplace(GridViewRow row)
    {
        return (HiddenField)row.FindControl("hfReplace");
    }

    /// <summary>
    /// Fetch the HiddenField that contains the value of the DropDownList for the UseExisting action for a given GridViewRow
    /// </summary>
    private HiddenField GetHFUseExisting(GridViewRow row)
    {
        return (HiddenField)row.FindControl("hfUseExisting");
    }

    /// <summary>
    /// Fetch the Validator Callout Extender for the "Create" textbox for a given GridViewRow
    /// </summary>
    private AjaxControlToolkit.ValidatorCalloutExtender GetVCECreate(GridViewRow row)
    {
        return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate");
    }

    /// <summary>
    /// Fetch the second validator callout extender for the "Create" textbox for a given
    /// GridViewRow.
    /// </summary>
    private AjaxControlToolkit.ValidatorCalloutExtender GetVCECreate2(GridViewRow row)
    {
        return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate2");
    }

    /// <summary>
    /// Fetch the Validator Callout Extender for the Replace action for a given GridViewRow
    /// </summary>
    private AjaxControlToolkit.ValidatorCalloutExtender GetVCEReplace(GridViewRow row)
    {
        return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLReplace");
    }

    /// <summary>
    /// Fetch the Validator Callout Extender for the UseExisting action for a given GridViewRow
    /// </summary>
    private AjaxControlToolkit.ValidatorCalloutExtender GetVCEUseExisting(GridViewRow row)
    {
        return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLUseExisting");
    }


    /// <summary>
    /// Returns the sorted names of the owner's variables of the same kind as the imported one that
    /// may be replaced, meaning every report depending on them will itself be replaced by this
    /// import. The result is cached for the request by owner and kind, so several rows with the
    /// same owner query the dependency tables only once.
    /// </summary>
    private List<string> GetUserReplaceableVars(string username, bool runtime, EPImportSettings epImportSettings)
    {
        List<string> vars = GetUserReplaceableVars_buffer(username, runtime);
        if (vars != null) return vars;

        vars = new List<string>();

        List<CVariable> allUserVariables = ManagerVariables.GetUserVariables(username);
        
        using (DEP_Variable_ReportTableAdapter depAdapter = AdapterManager.Create<DEP_Variable_ReportTableAdapter>())
        {
            foreach (CVariable v in allUserVariables)
            {
                // Comparing the type test with runtime keeps only variables of the same kind,
                // runtime with runtime and predefined with predefined.
                if (v is CVariableRuntime == runtime && CanReplaceVariable(v, epImportSettings, depAdapter))
                    vars.Add(v.Name);
            }
        }

        vars.Sort();

        // Empty lists are cached too, so an owner with nothing replaceable is not looked up again.
        SetUserReplaceableVars_buffer(username, runtime, vars);

        return vars;
    }

    /// <summary>
    /// One cache dictionary per kind: runtime gives suffix 1, predefined 0.
    /// </summary>
    private string GetContextKey_replaceable(bool runtime)
    {
        return string.Format("{0}{1}", CKeys.ImportVarReplaceableVarsBuffer, runtime ? 1 : 0);
    }

    /// <summary>
    /// Compatible lists also depend on the column type, so its integer value joins the key; for
    /// example runtime with column type 3 gives the buffer prefix followed by '1 :: 3'.
    /// </summary>
    private string GetContextKey_compatible(bool runtime, EColumnType columnType)
    {
        return string.Format("{0}{1} :: {2}", CKeys.ImportVarCompatibleVarsBuffer, runtime ? 1 : 0, (int)columnType);
    }

    /// <summary>
    /// HttpContext.Current.Items lives only for the current request. On a miss the empty dictionary
    /// is created and stored under the key, which the Set method depends on because it casts the
    /// item without checking it; null means the owner is not cached yet.
    /// </summary>
    private List<string> GetUserReplaceableVars_buffer(string username, bool runtime)
    {
        string key = GetContextKey_replaceable(runtime);
        Dictionary<string, List<string>> contextDict;
        if (HttpContext.Current.Items.Contains(key)) contextDict = (Dictionary<string, List<string>>)HttpContext.Current.Items[key];
        else
        {
            contextDict = new Dictionary<string, List<string>>();
            HttpContext.Current.Items.Add(key, contextDict);
        }

        if (contextDict.ContainsKey(username))
            return contextDict[username];

        return null;
    }

    /// <summary>
    /// Must follow GetUserReplaceableVars_buffer with the same runtime flag in the same request,
    /// because only that method creates the dictionary.
    /// </summary>
    private void SetUserReplaceableVars_buffer(string username, bool runtime, List<string> varNames)
    {
        string key = GetContextKey_replaceable(runtime);
        Dictionary<string, List<string>> contextDict = (Dictionary<string, List<string>>)HttpContext.Current.Items[key];
        contextDict[username] = varNames;
    }

    /// <summary>
    /// Same pattern as the replaceable cache, keyed by kind and column type.
    /// </summary>
    private List<string> GetUserCompatibleVars_buffer(string username, bool runtime, EColumnType columnType)
    {
        string key = GetContextKey_compatible(runtime, columnType);
        Dictionary<string, List<string>> contextDict;
        if (HttpContext.Current.Items.Contains(key)) contextDict = (Dictionary<string, List<string>>)HttpContext.Current.Items[key];
        else
        {
            contextDict = new Dictionary<string, List<string>>();
            HttpContext.Current.Items.Add(key, contextDict);
        }

        if (contextDict.ContainsKey(username))
            return contextDict[username];

        return null;
    }

    /// <summary>
    /// Relies on GetUserCompatibleVars_buffer having created the dictionary for this key earlier in
    /// the request.
    /// </summary>
    private void SetUserCompatibleVars_buffer(string username, bool runtime, EColumnType columnType, List<string> varNames)
    {
        string key = GetContextKey_compatible(runtime, columnType);
        Dictionary<string, List<string>> contextDict = (Dictionary<string, List<string>>)HttpContext.Current.Items[key];
        contextDict[username] = varNames;
    }

    /// <summary>
    /// Finds the reports that use the variable through both dependency queries by its id, and
    /// allows replacement only if each of them will be replaced by this import. A variable with no
    /// dependents qualifies, and any variable that is not runtime is treated as predefined.
    /// </summary>
    private bool CanReplaceVariable(CVariable variable, EPImportSettings epImportSettings, DEP_Variable_ReportTableAdapter depAdapter)
    {
        CVariablePredefined varPrec = variable as CVariablePredefined;
        CVariableRuntime varRun = variable as CVariableRuntime;

        dsDependency.DEP_Variable_ReportDataTable depCrit =
            varRun != null ? depAdapter.GetCriteriaDataByIDVarRuntime(varRun.IDVarRuntime) :
                             depAdapter.GetCriteriaDataByIDVarPredefined(varPrec.IDVarPredefined);

        dsDependency.DEP_Variable_ReportDataTable depRes =
            varRun != null ? depAdapter.GetCFDataByIDVarRuntime(varRun.IDVarRuntime) :
                             depAdapter.GetCFDataByIDVarPredefined(varPrec.IDVarPredefined);

        // The first dependent report that stays in place blocks replacement.
        foreach (dsDependency.DEP_Variable_ReportRow r in depCrit)
        {
            if (!WillReportBeReplaced(r, epImportSettings)) return false;
        }

        foreach (dsDependency.DEP_Variable_ReportRow r in depRes)
        {
            if (!WillReportBeReplaced(r, epImportSettings)) return false;
        }

        return true;
    }

    /// <summary>
    /// A dependency row names either an EP or a view, and the EP name is checked first; a row with
    /// neither throws with the local EmptyNameException text, and nothing in this control's binding
    /// path catches it.
    /// </summary>
    private bool WillReportBeReplaced(dsDependency.DEP_Variable_ReportRow drDep, EPImportSettings epImportSettings)
    {
        string dictName = drDep.DictName;
        
        if (!drDep.IsEPNameNull())
            return WillEPBeReplaced(dictName, drDep.EPName, epImportSettings);
        else if (!drDep.IsViewNameNull())
            return WillViewBeReplaced(dictName, drDep.ViewName, epImportSettings);
        else {
            string errMsg = string.Empty;
            object errObj = GetLocalResourceObject("EmptyNameException");
            if (errObj != null) errMsg = errObj.ToString();
            
            throw new Exception(errMsg); 
        }
    }

    /// <summary>
    /// A local EP is replaced when a selected EP of the import replaces it: same local dictionary
    /// and same name, case ignored.
    /// </summary>
    private bool WillEPBeReplaced(string dictName, string epName, EPImportSettings epImportSettings)
    {
        // The import's dictionary name is mapped through GetDictItem(..., true).NewDictName before
        // it is compared with the local one, so a renamed target dictionary still matches.
        foreach (EPImportItem item in epImportSettings.GetSelectedItems())
        {
            if (item.action == EReportItemImportAction.replace && string.Equals(item.newEPName, epName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(epImportSettings.dictImportSettings.GetDictItem(item.xepEPImport.xepReport.dictName, true).NewDictName, dictName, StringComparison.OrdinalIgnoreCase))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Same test as WillEPBeReplaced applied to the selected views: replace action, same view name
    /// and same target dictionary, case ignored.
    /// </summary>
    private bool WillViewBeReplaced(string dictName, string viewName, EPImportSettings epImportSettings)
    {
        foreach (ViewImportItem item in epImportSettings.viewImportsSettings.GetSelectedItems())
        {
            if (item.action == EReportItemImportAction.replace && string.Equals(item.newViewName, viewName, StringComparison.OrdinalIgnoreCase)
                && string.Equals(epImportSettings.dictImportSettings.GetDictItem(item.xepViewImport.xepReport.dictName, true).NewDictName, dictName, StringComparison.OrdinalIgnoreCase))
                return true;
        }
        return false;
    }

    /// <summary>
    /// Lists the owner's variables that can stand in for the imported one: same kind and exactly
    /// the same column type, sorted by name and cached per request by owner, kind and column type.
    /// Unlike the replaceable list, dependencies are not checked here.
    /// </summary>
    private List<string> GetUserCompatibleVars(string username, VariableImportItem varImportItem)
    {
        bool runtime = varImportItem.xepVariableImport is XEPVariableRuntime_Import;
        EColumnType columnType = varImportItem.xepVariableImport.columnType;

        List<string> vars = GetUserCompatibleVars_buffer(username, runtime, columnType);
        if (vars != null) return vars;

        vars = new List<string>();

        List<CVariable> allUserVariables = ManagerVariables.GetUserVariables(username);
        foreach (CVariable v in allUserVariables)
        {
            if (v is CVariableRuntime == runtime && v.ColumnType == columnType)
                vars.Add(v.Name);
        }

        vars.Sort();

        SetUserCompatibleVars_buffer(username, runtime, columnType, vars);

        return vars;
    }

    /// <summary>
    /// Runs once per grid row during DataBind. Data rows are filled from selected item RowIndex,
    /// get a default action, client event handlers and a script pushing their client IDs; other
    /// rows register a Reset call instead.
    /// </summary>
    protected void GridViewVariables_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        string jsCode;
        if (e.Row.RowIndex >= 0)
        {
            EPImportSettings epImpSet = sessionEPImportSettings;
            VariableImportSettings varImpSet = epImpSet.variableImportsSettings;
            VariableImportItem varImpItem = varImpSet.GetSelectedItems()[e.Row.RowIndex];

            RadioButton rbCreate = GetRBCreate(e.Row); TextBox tbCreate = GetTextBoxCreate(e.Row);
            RadioButton rbReplace = GetRBReplace(e.Row); eDropDownList ddlReplace = GetDDLReplace(e.Row);
            RadioButton rbUseExisting = GetRBUseExisting(e.Row); eDropDownList ddlUseExisting = GetDDLUseExisting(e.Row);
            HiddenField hfReplace = GetHFReplace(e.Row); HiddenField hfUseExisting = GetHFUseExisting(e.Row);

            // Shows the name chosen on an earlier visit, if any, so moving back and forth through
            // the wizard keeps it.
            tbCreate.Text = varImpItem.newVariableName;

            bool anyReplaceable = false;

            // Candidates are taken from the new owner of the variable, not its original owner.
            List<string> vars = GetUserReplaceableVars(varImpItem.newOwner,
                varImpItem.xepVariableImport is XEPVariableRuntime_Import, epImpSet);
            if (vars.Count > 0)
            {
                anyReplaceable = true;
                ddlReplace.DataSource = vars;
                ddlReplace.DataBind();
                // Preselects the name chosen earlier, else the imported variable's own name.
                if (varImpItem.newVariableName != null) ddlReplace.SelectedValue = varImpItem.newVariableName;
                else ddlReplace.SelectedValue = varImpItem.xepVariableImport.name;
                // Only a real selection is copied into the hidden field, and ButtonImport_Click
                // reads that field rather than the list.
                if (ddlReplace.SelectedIndex >= 0) hfReplace.Value = ddlReplace.SelectedValue;
            }

            List<string> useCurVars = GetUserCompatibleVars(varImpItem.newOwner, varImpItem);
            if (useCurVars.Count > 0)
            {
                anyReplaceable = true;
                ddlUseExisting.DataSource = useCurVars;
                ddlUseExisting.DataBind();
                if (varImpItem.newVariableName != null) ddlUseExisting.SelectedValue = varImpItem.newVariableName;
                else ddlUseExisting.SelectedValue = varImpItem.xepVariableImport.name;
                if (ddlUseExisting.SelectedIndex >= 0) hfUseExisting.Value = ddlUseExisting.SelectedValue;
            }

            // With nothing to replace or reuse, only creation remains: radio buttons and lists are
            // hidden and a label shows instead. ButtonImport_Click uses rbCreate.Visible to spot
            // such rows and forces Create.
            if (!anyReplaceable)
            {
                rbCreate.Visible = rbReplace.Visible = rbUseExisting.Visible = false;
                ddlReplace.Visible = false;
                ddlUseExisting.Visible = false;
                GetLabelCreate(e.Row).Visible = true;
            }

            // A default is chosen only when no action is stored yet. Example: if both lists have a
            // selection, preferReplace picks Replace or UseExisting; with only the replace list it
            // is Replace, with only the use-existing list UseExisting, and otherwise Create.
            if (varImpItem.action == null)
            {
                ImportSettings impSet = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
                bool preferReplace = impSet.preferReplace;
                bool replaceable_bool = ddlReplace.SelectedIndex >= 0;
                bool useCurrent_bool = ddlUseExisting.SelectedIndex >= 0;

                if (replaceable_bool && useCurrent_bool)
                {
                    varImpItem.action = preferReplace ? EVarImportAction.Replace : EVarImportAction.UseExisting;
                }
                else
                {
                    varImpItem.action = replaceable_bool ? EVarImportAction.Replace : useCurrent_bool ? EVarImportAction.UseExisting : EVarImportAction.Create;
                }
            }

            // action is set at this point, either from an earlier visit or by the block above.
            rbCreate.Checked = varImpItem.action.Value == EVarImportAction.Create;
            rbReplace.Checked = varImpItem.action.Value == EVarImportAction.Replace;
            rbUseExisting.Checked = varImpItem.action.Value == EVarImportAction.UseExisting;

            AjaxControlToolkit.ValidatorCalloutExtender vceCreate = GetVCECreate(e.Row);
            AjaxControlToolkit.ValidatorCalloutExtender vceCreate2 = GetVCECreate2(e.Row);
            AjaxControlToolkit.ValidatorCalloutExtender vceReplace = GetVCEReplace(e.Row);
            AjaxControlToolkit.ValidatorCalloutExtender vceUseExisting = GetVCEUseExisting(e.Row);

            // Create client-side association of controls.

            rbCreate.Attributes["onclick"] = string.Format("javascript: exp_varImportManager.OnRBCreateClick({0})", e.Row.RowIndex);
            // Each handler receives the row index, which the client uses as the position in the ID
            // arrays pushed below.
            rbReplace.Attributes["onclick"] = string.Format("javascript: exp_varImportManager.OnRBReplaceClick({0})", e.Row.RowIndex);
            rbUseExisting.Attributes["onclick"] = string.Format("javascript: exp_varImportManager.OnRBUseExistingClick({0})", e.Row.RowIndex);

            ddlReplace.Attributes["onchange"] = string.Format("javascript: exp_varImportManager.OnDDLReplaceChange({0})", e.Row.RowIndex);
            ddlUseExisting.Attributes["onchange"] = string.Format("javascript: exp_varImportManager.OnDDLUseExistingChange({0})", e.Row.RowIndex);

            StringBuilder scriptBuilder = new StringBuilder();

            // Pushes happen in row order, so index i of every array refers to the controls of grid
            // row i, matching the index given to the handlers.
            scriptBuilder.Append(string.Format("exp_varImportManager.rbCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbCreate.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.textBoxCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(tbCreate.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.rbReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbReplace.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.ddlReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(ddlReplace.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.rbUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbUseExisting.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.ddlUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(ddlUseExisting.ClientID)));

            scriptBuilder.Append(string.Format("exp_varImportManager.vceCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.vceCreate2_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate2.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.vceReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceReplace.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.vceUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceUseExisting.ClientID)));

            scriptBuilder.Append(string.Format("exp_varImportManager.hfReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(hfReplace.ClientID)));
            scriptBuilder.Append(string.Format("exp_varImportManager.hfUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(hfUseExisting.ClientID)));

            scriptBuilder.Append(string.Format("exp_varImportManager.owner_Array.push('{0}');\r\n", Common.EscapeValueForJavascript(varImpItem.newOwner)));
            // runtime_Array receives a bare boolean literal, not a quoted string.
            scriptBuilder.Append(string.Format("exp_varImportManager.runtime_Array.push({0});\r\n", Common.EscapeValueForJavascript(varImpItem.xepVariableImport is XEPVariableRuntime_Import ? "true" : "false")));

            jsCode = scriptBuilder.ToString();
        }
        else
        {
            // The header row binds before any data row, so its Reset clears the client arrays
            // before the pushes.
            jsCode = "exp_varImportManager.Reset();\r\n";
        }

        // Header and footer both get the key EXP_Row-1, so only the header's Reset is registered;
        // each data row has its own key.
        string scrName = string.Format("EXP_Row{0}", e.Row.RowIndex);
        ScriptManager.RegisterStartupScript(this, typeof(string), scrName, jsCode, true);
    }

    /// <summary>
    /// Errors while going back are shown as an alert next to the button instead of failing the
    /// request.
    /// </summary>
    protected void ButtonBack_Click(object sender, EventArgs e)
    {
        try
        {
            ((ImportVariable)Page).GoBack();
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
    }

    /// <summary>
    /// Copies each row's choice into the matching selected item, validates new names, checks
    /// conflicts among all items, selects dictionaries for runtime dictionary variables and moves
    /// on. The first invalid name or any conflict shows an alert and keeps the user on this step.
    /// </summary>
    protected void ButtonImport_Click(object sender, EventArgs e)
    {
        try
        {
            // The anchors make the whole name match RegexStrings.ValidVarCFName, not just a part
            // of it.
            Regex regVarName = new Regex("^" + RegexStrings.ValidVarCFName + "$");

            EPImportSettings epImpSet = sessionEPImportSettings;
            VariableImportSettings varImpSet = epImpSet.variableImportsSettings;

            List<VariableImportItem> vars = varImpSet.GetSelectedItems();
            for (var i = 0; i < vars.Count; i++)
            {
                VariableImportItem vii = vars[i];

                GridViewRow row = GridViewVariables.Rows[i];
                RadioButton rbCreate = GetRBCreate(row);
                RadioButton rbReplace = GetRBReplace(row);
                RadioButton rbUseExisting = GetRBUseExisting(row);
                TextBox tbCreate = GetTextBoxCreate(row);
                HiddenField hfReplace = GetHFReplace(row);
                HiddenField hfUseExisting = GetHFUseExisting(row);

                // Rows with hidden radio buttons always import as Create; otherwise the checked
                // button decides, with Create as the fallback.
                vii.action = (rbCreate.Visible && rbReplace.Checked ? EVarImportAction.Replace :
                              (rbCreate.Visible && rbUseExisting.Checked ? EVarImportAction.UseExisting : EVarImportAction.Create));
                if (vii.action == EVarImportAction.Create)
                {
                    // Trim the new variable name before validating it
                    string importedVarName = tbCreate.Text.Trim();
                    // Example: "  Total " is trimmed to "Total" before matching, and the trimmed
                    // form is what gets stored.
                    if (!regVarName.Match(importedVarName).Success)
                    {
                        string msg = string.Empty;
                        object msgObj = GetLocalResourceObject("NotValidNameMessage");
                        if (msgObj != null) msg = msgObj.ToString();
                        // The rejected name is formatted into the resource message.
                        msg = string.Format(msg, importedVarName);
                        WebUtils.Alert(msg, "InvalidVariableName", this.ButtonImport);
                        return;
                    }

                    vii.newVariableName = importedVarName;
                }
                else if (vii.action == EVarImportAction.Replace) vii.newVariableName = hfReplace.Value;
                else if (vii.action == EVarImportAction.UseExisting) vii.newVariableName = hfUseExisting.Value;
            }

            // Check for conflicts
            string conflictStr = ConflictManager.CheckConflicts_Variables(vars);
            // A non-null result holds the conflict text; it is shown and the step is not left.
            if (conflictStr != null)
            {
                WebUtils.Alert(conflictStr, "Conflict", this.ButtonImport);
                return;
            }

            // Select automatically the items of the "Conflicting Dictionaries" section
            SelectDictImportItemsForRunVars(epImpSet);

            // GO TO NEXT PAGE
            ((ImportVariable)Page).GoNext();
        }
        catch (Exception ex)
        {
            WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
        }
    }

    /// <summary>
    /// Clears the second selection of every dictionary item, then marks for the second selection
    /// each dictionary a selected runtime dictionary variable refers to, unless the first selection
    /// already holds it. Clearing first keeps dictionaries of variables no longer selected from
    /// staying marked.
    /// </summary>
    private void SelectDictImportItemsForRunVars(EPImportSettings epImportSettings)
    {
        epImportSettings.dictImportSettings.DeselectAll(DictImportSettings.ESelectionMode.second);

        foreach (VariableImportItem vii in epImportSettings.variableImportsSettings.GetSelectedItems())
        {
            XEPVariableRuntimeDict_Import varRunDict = vii.xepVariableImport as XEPVariableRuntimeDict_Import;
            if (varRunDict == null) continue;

            string dictName = varRunDict.dictName;

            // Select it if dictionary exists on server side
            DictImportItem dii = epImportSettings.dictImportSettings.GetDictItem(dictName, true);
            // Dictionaries already in the first selection are left alone.
            if (dii.selectedForImport_first == false)
                dii.selectedForImport_second = true;
        }

    }
    
    /// <summary>
    /// Registered on every request and after the binding scripts of the first load, so OnLoad runs
    /// on the client once the arrays are filled.
    /// </summary>
    protected override void OnPreRender(EventArgs e)
    {
        string jsOnLoadCode = "exp_varImportManager.OnLoad();\r\n";
        ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_OnLoad", jsOnLoadCode, true);

        base.OnPreRender(e);
    }

    /// <summary>
    /// Exposes the control's local PageTitle resource to its page.
    /// </summary>
    public object GetPageTitle()
    {
        return GetLocalResourceObject("PageTitle");
    }
}
}
