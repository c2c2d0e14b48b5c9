/*
 * Runs the second step of a dictionary import wizard, and is reused for the dictionary part of EP,
 * LP and dashboard imports. On the first request it makes sure dictionary import settings exist in
 * session and binds one grid row per import item. It also emits startup JavaScript that fills
 * arrays on the client-side exp_dictImportManager object: DSNs with their dictionaries, all
 * dictionary names, keywords and the client IDs of each row's controls. All state lives in session
 * through SessionSettingsManager, keyed by Parameters.index. Binding, RowDataBound and the Import
 * click all read the list from GetDictImportItems by position, so grid row i must stay item i. On
 * Import the user's choices are written back to the items and validated, and then the page's
 * GoNext is called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using System.Web.UI.HtmlControls;
using static eXPorter2DataSets.dsViewDict;
using eXPorter2Logic.exportImport;
using eXPorter2Logic;
using eXPorter2Worker;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{

    /// <summary>
    /// Controllo che gestisce lo step 2 dell'importazione dizionari. E' usata anche per lo step
    /// della configurazione dictImportSettings.
    /// </summary>
    public partial class ImportDictStep2Ctrl : eControl
    {
        /// <summary>
        /// Only the first GET loads settings and binds the grid. On postbacks nothing is rebound
        /// here, so the grid and its controls keep the values posted by the browser until
        /// ButtonImport_Click reads them.
        /// </summary>
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Every session lookup below is keyed by Parameters.index, so without parameters the
            // user is sent back to the start of the import.
            if (this.Parameters == null)
            {
                HistoryManager.Redirect(ImportDict.GetRedirectAddress(), true);
            }

            if (!this.IsPostBack)
            {
                string errorMessage = this.LoadImportSettingsIfNotLoaded();
                // A non-null return is an error text. The grid and Import button are hidden and
                // binding is skipped, so no row scripts are registered.
                if (errorMessage != null)
                {
                    this.LabelErrorLoading.Visible = true;
                    this.LabelErrorLoading.Text = errorMessage;
                    this.GridViewDicts.Visible = false;
                    this.ButtonImport.Visible = false;
                    return;
                }
                this.MyDataBind();
                this.SetTitle();
            }
        }

        #region import/export session methods

        /// <summary>
        /// The cast ties the control to an ImportDictStep2 host page; on any other page this throws
        /// InvalidCastException.
        /// </summary>
        ImportParams Parameters
        {
            get { return ((ImportDictStep2)this.Page).Parameters; }
        }

        /// <summary>
        /// The resource key depends on the import type and, for EP, LP and dashboard imports, on
        /// forRunVarsDict: the "2" keys are for the second pass and the "1" keys for the first.
        /// </summary>
        private void SetTitle()
        {
            string resourceKey = string.Empty;
            object objKey = null;
            if (this.Parameters.importType == EImportType.Dictionaries)
            {
                resourceKey = "ImportDictionariesTitle";
            }
            else if (this.Parameters.importType == EImportType.EPs)
            {
                if (this.Parameters.forRunVarsDict)
                {
                    resourceKey = "ImportEPs2Title";
                }
                else
                {
                    resourceKey = "ImportEPs1Title";
                }
            }
            else if (this.Parameters.importType == EImportType.LPs)
            {
                if (this.Parameters.forRunVarsDict)
                {
                    resourceKey = "ImportLPs2Title";
                }
                else
                {
                    resourceKey = "ImportLPs1Title";
                }
            }
            else if (this.Parameters.importType == EImportType.Dashboards)
            {
                if (this.Parameters.forRunVarsDict)
                {
                    resourceKey = "ImportDashboards2Title";
                }
                else
                {
                    resourceKey = "ImportDashboards1Title";
                }
            }

            // If no resource is found for the key, the title label keeps its markup text.
            objKey = this.GetLocalResourceObject(resourceKey);
            if (objKey != null)
            {
                string title = objKey.ToString();
                // The raw title goes through Parameters.FillStepInfo together with the page's base
                // type, which is the code-behind class beneath the runtime page type ASP.NET
                // generates.
                title = this.Parameters.FillStepInfo(title, this.Page.GetType().BaseType);
                this.LabelTitle.Text = title;
            }

        }

        /// <summary>
        /// Returns null when settings are available and an error text otherwise. Only a
        /// Dictionaries import can build missing settings: it loads them from the general
        /// ImportSettings container and stores them under the same index. For the other types,
        /// missing settings yield the localized message, or an empty string if that resource is
        /// absent.
        /// </summary>
        private string LoadImportSettingsIfNotLoaded()
        {
            DictImportSettings settings = sessionDictImportSettings;
            if (settings == null)
            {
                //carico le impostazioni
                if (Parameters.importType == EImportType.Dictionaries)
                {
                    try
                    {
                        ImportSettings settingsContainer = SessionSettingsManager<ImportSettings>.
                            GetFromSession(Parameters.index);

                        settings = DictImportManager.LoadImportSettings(settingsContainer);
                        SessionSettingsManager<DictImportSettings>.SetToSession(this.Parameters.index, settings);
                    }
                    catch (Exception ex)
                    {
                        // Any failure while loading the settings is shown to the user as the
                        // exception message instead of propagating.
                        return ex.Message;
                    }
                }
                else
                {
                    string message = string.Empty;
                    object obj = this.GetLocalResourceObject("NoDictionaryImportSettingsMessage");
                    if (obj != null)
                        message = obj.ToString();
                    return message;
                }
            }
            return null;
        }

        /// <summary>
        /// For the nested import types the dictionary settings are not stored on their own. They
        /// sit inside EP settings, which sit inside LP settings, which sit inside dashboard
        /// settings. When that chain is incomplete the user is redirected to the main panel. For a
        /// Dictionaries import the result is null until LoadImportSettingsIfNotLoaded has stored
        /// it, and it is also null for any other import type.
        /// </summary>
        DictImportSettings sessionDictImportSettings
        {
            get
            {
                if (this.Parameters.importType == EImportType.Dictionaries)
                {
                    return SessionSettingsManager<DictImportSettings>.GetFromSession(Parameters.index);
                }
                else if (this.Parameters.importType == EImportType.EPs)
                {
                    EPImportSettings settings = SessionSettingsManager<EPImportSettings>.GetFromSession(Parameters.index);
                    if (settings == null)
                    {
                        HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                    }
                    return settings.dictImportSettings;
                }
                else if (this.Parameters.importType == EImportType.LPs)
                {
                    LPImportSettings settings = SessionSettingsManager<LPImportSettings>.GetFromSession(Parameters.index);
                    if (settings == null || settings.epImportSettings == null || settings.epImportSettings.dictImportSettings == null)
                    {
                        HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                    }
                    return settings.epImportSettings.dictImportSettings;
                }
                else if (this.Parameters.importType == EImportType.Dashboards)
                {
                    DashImportSettings settings = SessionSettingsManager<DashImportSettings>.GetFromSession(Parameters.index);
                    if (settings == null || settings.lpImportSettings == null || settings.lpImportSettings.epImportSettings == null
                        || settings.lpImportSettings.epImportSettings.dictImportSettings == null)
                    {
                        HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                    }
                    return settings.lpImportSettings.epImportSettings.dictImportSettings;
                }
                return null;
            }
        }

        /// <summary>
        /// Restituisce la lista di elementi visibili nella griglia.
        /// </summary>
        /// <returns>La lista di elementi visibili nella griglia.</returns>
        List<DictImportItem> GetDictImportItems()
        {
            // A Dictionaries import shows every item and the user ticks which to import. The other
            // types show only items already chosen: the first selection mode on the first pass and
            // the second mode when forRunVarsDict is set. Callers index this list by grid row, so
            // they rely on it returning items in the same order on every call.
            DictImportSettings settings = this.sessionDictImportSettings;
            if (this.Parameters.importType == EImportType.Dictionaries)
            {
                return settings.items;
            }
            else
            {
                if (this.Parameters.forRunVarsDict)
                {
                    return settings.GetSelectedItems(DictImportSettings.ESelectionMode.second);
                }
                else
                {
                    return settings.GetSelectedItems(DictImportSettings.ESelectionMode.first);
                }
            }

        }

        #endregion

        #region data binding

        /// <summary>
        /// The DataTable's four columns feed the grid. Calling DataBind raises RowDataBound for
        /// each row, and that event does the per-row dropdown setup and script registration.
        /// </summary>
        private void MyDataBind()
        {
            DataTable dtItems = new DataTable();
            dtItems.Columns.Add("DictName");
            dtItems.Columns.Add("Owner");
            dtItems.Columns.Add("OldDSN");
            dtItems.Columns.Add("SelectedForImport", typeof(bool));

            List<DictImportItem> items = this.GetDictImportItems();

            foreach (DictImportItem item in items)
            {
                DataRow dr = dtItems.NewRow();
                dr["DictName"] = item.xdiDictImport.dictName;
                dr["Owner"] = item.xdiDictImport.owner;
                dr["OldDSN"] = item.xdiDictImport.dsn;
                // The checkbox state always comes from the first-selection flag, the same flag
                // ButtonImport_Click sets from the ticked rows.
                dr["SelectedForImport"] = item.selectedForImport_first;

                dtItems.Rows.Add(dr);
            }

            // Outside a Dictionaries import, every visible item is already selected, so the
            // checkbox column is hidden.
            if (this.Parameters.importType != EImportType.Dictionaries)
                this.GridViewDicts.ShowCheckboxColumn = false;

            this.GridViewDicts.DataSource = dtItems;
            this.GridViewDicts.DataBind();

            //imposto l'array di dsn e di dicts
            this.MyDataBindDSNs();
            this.MyDataBindAllDicts();
            this.MyDataBindKeywords();
            {
                //carico il messaggio di warning se presente
                ImportSettings settings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
                // The warning comes from the general ImportSettings container and, when present,
                // turns on both warning table rows.
                if (settings.warningMsg != null)
                {
                    this.LabelWarning.Text = settings.warningMsg;
                    this.TrWarning1.Visible = true;
                    this.TrWarning2.Visible = true;
                }

                // LabelSelect goes with the checkbox selection of a Dictionaries import, and
                // LabelChoose with the other types, where only targets are chosen.
                this.LabelSelect.Visible = this.Parameters.importType == EImportType.Dictionaries;
                this.LabelChoose.Visible = this.Parameters.importType != EImportType.Dictionaries;
            }
        }

        private List<string> GetDSNDicts(string dsnName, string username)
        {
            // Loads the full dictionary view on every call. RowDataBound calls this overload once
            // per data row.
            ViewDictionariesDataTable dtViewDicts = CManagerDicts.GetViewDictionaries();
            return GetDSNDicts(dsnName, dtViewDicts);
        }

        /// <summary>
        /// Filters the view with a DataTable expression of the form DSN='name'. The name goes
        /// through Common.EscapeValueForSqlQuotes before it is put between the quotes.
        /// </summary>
        private List<string> GetDSNDicts(string dsnName, ViewDictionariesDataTable dtViewDicts)
        {
            ViewDictionariesRow[] dictRows = (ViewDictionariesRow[])dtViewDicts.Select(string.Format("{0}='{1}'",
                        dtViewDicts.DSNColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(dsnName)));
            List<string> dicts = new List<string>(dictRows.Length);
            foreach (ViewDictionariesRow row in dictRows)
            {
                dicts.Add(row.DictName);
            }
            // Sorted with the default string comparer, so the dropdown lists dictionaries
            // alphabetically whatever order the view returns.
            dicts.Sort(); //mi assicuro che sia ordinato
            return dicts;
        }

        /// <summary>
        /// The emitted script has one block per DSN: exp_dsn = new EXP_DSN('name'), then one
        /// exp_dsn.dicts.push per dictionary of that DSN, then a push of exp_dsn into
        /// exp_dictImportManager.DSNs.
        /// </summary>
        private void MyDataBindDSNs() //array di DSN e dicts
        {
            StringBuilder scriptBuilder = new StringBuilder("exp_dictImportManager.DSNs = new Array();\r\n");

            //leggo tutti i DSN.
            List<string> DSNs = CManagerDSN.GetDSNList();


            // One JavaScript variable is declared once and reassigned to a new EXP_DSN for each
            // DSN.
            scriptBuilder.Append("var exp_dsn = null;\r\n");

            //recupero tutti i dizionari
            ViewDictionariesDataTable _dtViewDicts = CManagerDicts.GetViewDictionaries();


            List<string> dicts;
            foreach (string DSN in DSNs)
            {
                dicts = this.GetDSNDicts(DSN, _dtViewDicts);
                scriptBuilder.Append(string.Format("exp_dsn = new EXP_DSN('{0}');\r\n",
                    Common.EscapeValueForJavascript(DSN)));
                foreach (string dict in dicts)
                {
                    scriptBuilder.Append(string.Format("exp_dsn.dicts.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(dict)));
                }

                scriptBuilder.Append("exp_dictImportManager.DSNs.push(exp_dsn);\r\n");
            }

            // ScriptManager registers a script only once per type and key, so the fixed key
            // "EXP_DSNs" keeps this array from being emitted twice in one response.
            ScriptManager.RegisterStartupScript(this,
                typeof(string),
                "EXP_DSNs",
                scriptBuilder.ToString(),
                true);
        }

        /// <summary>
        /// Fills the client array of local dictionary names. On the second pass it also adds the
        /// names that first-pass items will create, so the client-side list holds names that do not
        /// exist locally yet.
        /// </summary>
        private void MyDataBindAllDicts() //array di tutti dicts locali
        {

            StringBuilder scriptBuilder = new StringBuilder("exp_dictImportManager.allDicts = new Array();\r\n");

            //recupero tutti i dizionari
            ViewDictionariesDataTable _dtViewDicts = CManagerDicts.GetViewDictionaries();

            foreach (ViewDictionariesRow row in _dtViewDicts)
            {
                scriptBuilder.Append(string.Format("exp_dictImportManager.allDicts.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(row.DictName)));
            }

            if (Parameters.forRunVarsDict)
            {
                List<DictImportItem> items = this.sessionDictImportSettings.GetSelectedItems(DictImportSettings.ESelectionMode.first);
                foreach (DictImportItem item in items)
                {
                    // Reading .Value requires every first-pass item to have updateExistingDict
                    // set; ButtonImport_Click sets it for each item it processes.
                    if (!item.updateExistingDict.Value)
                    {
                        scriptBuilder.Append(string.Format("exp_dictImportManager.allDicts.push('{0}');\r\n",
                            eXPorter2Common.Common.EscapeValueForJavascript(item.newDictName)));
                    }
                }
            }

            ScriptManager.RegisterStartupScript(this,
                typeof(string),
                "EXP_AllDicts",
                scriptBuilder.ToString(),
                true);
        }

        /// <summary>
        /// Sends the DictImportManager.keywords list to the client as
        /// exp_dictImportManager.keywords, one push per keyword.
        /// </summary>
        private void MyDataBindKeywords()
        {
            StringBuilder scriptBuilder = new StringBuilder("exp_dictImportManager.keywords = new Array();\r\n");

            //recupero tutti keywords
            foreach (string keyword in DictImportManager.keywords)
            {
                scriptBuilder.Append(string.Format("exp_dictImportManager.keywords.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(keyword)));
            }

            ScriptManager.RegisterStartupScript(this,
                typeof(string),
                "EXP_Keywords",
                scriptBuilder.ToString(),
                true);
        }

        /// <summary>
        /// Caches the sorted DSN list in HttpContext.Items for the current request only, so
        /// RowDataBound fetches it once however many rows there are. Every row gets the same List
        /// instance.
        /// </summary>
        List<string> GetDSNList()
        {
            string key = "ImportDictStep2 :: GetDSNList";
            if (HttpContext.Current.Items.Contains(key))
                return (List<string>)HttpContext.Current.Items[key];

            List<string> dsns = CManagerDSN.GetDSNList();
            dsns.Sort();

            //lo salvo in cache
            HttpContext.Current.Items[key] = dsns;

            return dsns;
        }

        /// <summary>
        /// Each getter below finds one control by ID inside a row's template and casts it. If a
        /// template lacks the ID, the getter returns null.
        /// </summary>
        eDropDownList GetDDLDSN(GridViewRow row)
        {
            return (eDropDownList)row.FindControl("ddlDSN");
        }

        RadioButton GetRBCreate(GridViewRow row)
        {
            return (RadioButton)row.FindControl("RBCreate");
        }

        RadioButton GetRBUpdate(GridViewRow row)
        {
            return (RadioButton)row.FindControl("RBUpdate");
        }

        TextBox GetTextBoxCreate(GridViewRow row)
        {
            return (TextBox)row.FindControl("TextBoxCreate");
        }

        eDropDownList GetDDLUpdate(GridViewRow row)
        {
            return (eDropDownList)row.FindControl("ddlUpdate");
        }

        HiddenField GetHiddenField(GridViewRow row)
        {
            return (HiddenField)row.FindControl("HiddenField1");
        }

        ValidatorCalloutExtender GetVCECreate(GridViewRow row) //Validator Create RequiredField
        {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate");
        }

        ValidatorCalloutExtender GetVCECreate2(GridViewRow row) //Validator Create RegularExpression
        {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate2");
        }

        ValidatorCalloutExtender GetVCEUpdate(GridViewRow row)
        {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLUpdate");
        }

        ValidatorCalloutExtender GetVCEDSN(GridViewRow row)
        {
            return (ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDSN");
        }
        #endregion

        #region grid events

        /// <summary>
        /// Data rows have RowIndex 0 or more and are matched to the item at the same position in
        /// GetDictImportItems. Rows with a negative index, such as the header, are bound before the
        /// data rows. They register the Reset script, which clears the client arrays before the
        /// rows push into them.
        /// </summary>
        protected void GridViewDicts_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            string script;
            DictImportItem row1;

            if (e.Row.RowIndex >= 0)
            {
                row1 = this.GetDictImportItems()[e.Row.RowIndex];

                List<string> dsns = this.GetDSNList();

                eDropDownList ddlDSN = this.GetDDLDSN(e.Row);

                ddlDSN.DataSource = dsns;
                ddlDSN.DataBind();

                // A DSN chosen on an earlier submission, kept in newDSNName, takes precedence over
                // the DSN recorded in the import file.
                string dsnToSelect = row1.newDSNName != null ? row1.newDSNName : row1.xdiDictImport.dsn;

                // Matching ignores case, and the list's own spelling is what gets selected. For
                // example, a file DSN "sales" selects the entry "SALES". If nothing matches, the
                // dropdown keeps its default selection.
                var dsnsunici = dsns.Where(d => d.Equals(dsnToSelect, StringComparison.InvariantCultureIgnoreCase));
                if (dsnsunici.Count() > 0)
                {
                    ddlDSN.SelectedValue = dsnsunici.First();
                }

                // The row index passed to the client handlers is how the client script finds this
                // row's controls in its ID arrays.
                ddlDSN.Attributes["onchange"] =
                    string.Format(@"javascript: exp_dictImportManager.OnDSNChange({0})", e.Row.RowIndex);

                ValidatorCalloutExtender vceDSN = this.GetVCEDSN(e.Row);

                RadioButton rbCreate = this.GetRBCreate(e.Row);
                TextBox txtBoxCreate = this.GetTextBoxCreate(e.Row);
                RadioButton rbUpdate = this.GetRBUpdate(e.Row);
                eDropDownList ddlUpdate = this.GetDDLUpdate(e.Row);
                HiddenField hiddenField = this.GetHiddenField(e.Row);

                //assegno il dsn selezionato a tutta la riga.
                if (ddlDSN.SelectedIndex >= 0)
                {
                    // The item's owner is mapped to a local user with the session UserMapSettings
                    // before the dictionaries of the selected DSN are loaded for the update
                    // dropdown.
                    UserMapSettings mapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(Parameters.index);
                    string localUser = row1.GetOwnerMappedToLocaluser(mapSettings);

                    List<string> dicts = GetDSNDicts(ddlDSN.SelectedValue, localUser);
                    ddlUpdate.DataSource = dicts;
                    ddlUpdate.DataBind();
                    //seleziono il dict specificato
                    if (row1.newDictName != null)
                    {
                        ddlUpdate.SelectedValue = row1.newDictName;
                    }
                    else
                    {
                        ddlUpdate.SelectedValue = row1.xdiDictImport.dictName;
                    }

                    if (ddlUpdate.SelectedIndex >= 0)
                    {
                        // The hidden field mirrors the selected update target. ButtonImport_Click
                        // reads the target from this field, not from the dropdown.
                        hiddenField.Value = ddlUpdate.SelectedValue;
                    }
                }

                // On the first visit newDictName is null, so the create textbox starts empty.
                txtBoxCreate.Text = row1.newDictName;


                // The default is set only once and then stays on the session item: update mode if
                // an existing dictionary was selected, otherwise create mode.
                if (!row1.updateExistingDict.HasValue)
                {

                    row1.updateExistingDict = ddlUpdate.SelectedIndex >= 0;
                }
                rbCreate.Checked = !row1.updateExistingDict.Value;
                rbUpdate.Checked = row1.updateExistingDict.Value;

                ValidatorCalloutExtender vceCreate = this.GetVCECreate(e.Row);
                ValidatorCalloutExtender vceCreate2 = this.GetVCECreate2(e.Row);
                ValidatorCalloutExtender vceUpdate = this.GetVCEUpdate(e.Row);

                rbCreate.Attributes["onclick"] = string.Format(@"javascript: exp_dictImportManager.OnRBCreateClick({0})", e.Row.RowIndex);
                rbUpdate.Attributes["onclick"] = string.Format(@"javascript: exp_dictImportManager.OnRBUpdateClick({0})", e.Row.RowIndex);
                ddlUpdate.Attributes["onchange"] = string.Format(@"javascript: exp_dictImportManager.OnDDLUpdateChange({0})", e.Row.RowIndex);

                // Each push appends to a parallel client array. Entry i in every array belongs to
                // grid row i, which holds because the rows are bound in order after the Reset
                // script.
                StringBuilder scriptBuilder = new StringBuilder();

                scriptBuilder.Append(string.Format("exp_dictImportManager.ddlDSN_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(ddlDSN.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.rbCreate_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(rbCreate.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.textBoxCreate_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(txtBoxCreate.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.rbUpdate_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(rbUpdate.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.ddlUpdate_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(ddlUpdate.ClientID)));

                scriptBuilder.Append(string.Format("exp_dictImportManager.vceDSN_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(vceDSN.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.vceCreate_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(vceCreate.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.vceCreate2_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(vceCreate2.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.vceUpdate_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(vceUpdate.ClientID)));
                scriptBuilder.Append(string.Format("exp_dictImportManager.hiddenField_IdArray.push('{0}');\r\n",
                        Common.EscapeValueForJavascript(hiddenField.ClientID)));

                script = scriptBuilder.ToString();
            }
            else
            {
                // A row with a negative index emits only the Reset call. Any later row with index
                // -1 reuses the key EXP_Row-1 and is not registered again.
                script = "exp_dictImportManager.Reset();\r\n";
            }

            // Keys are unique per row, for example EXP_Row0, EXP_Row1 and EXP_Row2 for three rows,
            // so every row's script is registered.
            string key = string.Format("EXP_Row{0}", e.Row.RowIndex);
            ScriptManager.RegisterStartupScript(this,
                typeof(string),
                key,
                script,
                true);
        }

        #endregion

        #region button events
        /// <summary>
        /// Navigation is left to the host page; any exception is shown as an alert instead of an
        /// error page.
        /// </summary>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                ((ImportDictStep2)this.Page).GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Copies each processed row's choices onto its session item: the DSN, create or update,
        /// and the target name. It checks names against the regex and rejects a target used more
        /// than once. It calls GoNext only when every check passes.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's selected values are compared with dictName below, so they are the
                // names of the ticked dictionaries.
                List<string> identifiers = this.GridViewDicts.SelectedValues;

                // In a Dictionaries import at least one row must be ticked. An empty or null
                // selection stops with an alert.
                if (this.Parameters.importType == EImportType.Dictionaries &&
                (identifiers == null || identifiers.Count == 0))
                {
                    string message = string.Empty;
                    object obj = this.GetGlobalResourceObject("WebResources", "SelectDictionary");
                    if (obj != null)
                        message = obj.ToString();

                    WebUtils.Alert(message,
                    "SelectSth",
                    this.ButtonImport);
                    return;
                }

                // The anchors make the ValidDictName pattern match the whole name, not a
                // substring.
                Regex r = new Regex("^" + Resources.RegexStrings.ValidDictName + "$");

                DictImportSettings settings = this.sessionDictImportSettings;

                List<DictImportItem> items = this.GetDictImportItems();
                // Index i is used both for the item and for GridViewDicts.Rows, so this relies on
                // the grid rows being in item order.
                for (int i = 0; i < items.Count; i++)
                {
                    DictImportItem item = items[i];
                    if (this.Parameters.importType == EImportType.Dictionaries)
                    {
                        // Unticked items are also updated here: their flag is set to false.
                        item.selectedForImport_first = identifiers.IndexOf(item.xdiDictImport.dictName) >= 0;
                    }
                    // For the other import types every row is processed, since all visible items
                    // are already selected.
                    if (this.Parameters.importType != EImportType.Dictionaries || item.selectedForImport_first)
                    {

                        GridViewRow row = this.GridViewDicts.Rows[i];

                        eDropDownList ddlDSN = this.GetDDLDSN(row);
                        RadioButton rbCreate = this.GetRBCreate(row);
                        TextBox txtBoxCreate = this.GetTextBoxCreate(row);
                        HiddenField hiddenField = this.GetHiddenField(row);

                        //validazione lato server

                        item.newDSNName = ddlDSN.SelectedValue;
                        // Any state other than a checked create radio is treated as update mode.
                        item.updateExistingDict = !rbCreate.Checked;

                        if (!item.updateExistingDict.Value)
                        {
                            string txtCreate = txtBoxCreate.Text.Trim();
                            // Processing stops at the first invalid name. Items before it keep the
                            // values already written to them in session.
                            if (!r.Match(txtCreate).Success)
                            {
                                string errorMsg = string.Empty;
                                object obj = this.GetLocalResourceObject("DictionaryNameNotValid");
                                if (obj != null)
                                    errorMsg = obj.ToString();
                                // The localized message receives the rejected name through
                                // placeholder {0}.
                                errorMsg = string.Format(errorMsg, txtCreate);
                                //lancio errore
                                WebUtils.Alert(errorMsg,
                                    "InvalidDictName", this.ButtonImport);
                                return;
                            }

                            item.newDictName = txtCreate;
                        }
                        else
                        {
                            // The update target is read from the hidden field, which was set to
                            // the dropdown's selection during binding.
                            item.newDictName = hiddenField.Value;
                        }
                    }
                }

                //controllo che un dizionario sia stato usato una sola volta
                List<string> dictNames = new List<string>();
                // dictNames holds lower-case names, so duplicates are found without regard to
                // case. usedMoreTimes keeps the original spelling and is checked with case. For
                // example, "Sales", "SALES" and "sales" give dictNames ["sales"] and usedMoreTimes
                // ["SALES", "sales"].
                List<string> usedMoreTimes = new List<string>();

                // On the second pass the first-pass items are added, so a name can also clash with
                // one chosen on the first pass.
                List<DictImportItem> list2 = new List<DictImportItem>(items);
                if (Parameters.forRunVarsDict)
                {
                    list2.AddRange(settings.GetSelectedItems(DictImportSettings.ESelectionMode.first));
                }

                foreach (DictImportItem item in list2)
                {
                    // Items with neither selection flag are skipped. A selected item's newDictName
                    // must not be null here, because ToLower is called on it.
                    if (item.selectedForImport_first ||
                        item.selectedForImport_second)
                    {
                        if (dictNames.IndexOf(item.newDictName.ToLower()) < 0)
                        {
                            dictNames.Add(item.newDictName.ToLower());
                        }
                        else if (usedMoreTimes.IndexOf(item.newDictName) < 0)
                        {
                            usedMoreTimes.Add(item.newDictName);
                        }
                    }
                }

                // The message is the localized prefix followed by the names joined with ", \r\n",
                // and the trailing separator is then removed. For example, ["A", "B"] gives prefix
                // + "A, \r\nB".
                if (usedMoreTimes.Count > 0)
                {
                    string message = string.Empty;
                    object obj = this.GetLocalResourceObject("MultipleUseOfDictionaries");
                    if (obj != null)
                        message = obj.ToString();
                    StringBuilder str = new StringBuilder(message);
                    string strSep = ", \r\n";
                    foreach (string name in usedMoreTimes)
                    {
                        str.Append(name);
                        str.Append(strSep);
                    }
                    //remove last strSep
                    str.Remove(str.Length - strSep.Length, strSep.Length);

                    message = str.ToString();

                    WebUtils.Alert(message,
                        "Conflict", this.ButtonImport);
                    return;
                }


                ((ImportDictStep2)this.Page).GoNext();


            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #endregion

        /// <summary>
        /// Runs on every request, postbacks included, so the client setup for EP, LP and dashboard
        /// imports is re-registered each time the control renders.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {

            if (this.Parameters.importType != EImportType.Dictionaries)
            {
                string script;
                script = "exp_dictImportManager.OnLoadForEPImport();\r\n";

                ScriptManager.RegisterStartupScript(this,
                        typeof(string),
                        "EXP_OnLoadForEPImport",
                        script,
                        true);
            }
            base.OnPreRender(e);
        }

        /// <summary>
        /// Returns the raw local resource object, which is null when the PageTitle resource does
        /// not exist.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }

    }
}
