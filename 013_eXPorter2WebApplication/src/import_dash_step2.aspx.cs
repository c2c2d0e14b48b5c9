/*
 * Runs the second step of a dashboard import. It loads the dashboards found in the import file
 * into a DashImportSettings held in session and lists them in a checkbox grid. In each row the
 * user either creates a new dashboard under a typed name or replaces one of the mapped owner's
 * existing dashboards, and the choices are written back before moving on. ImportSettings from step
 * one, UserMapSettings and DashImportSettings are all read from session under the same
 * Parameters.index. The grid rows are built in the order of dashImportsItems, and both the row
 * binding and the import handler rely on row i matching item i. ButtonImport_Click validates
 * names, checks conflicts, narrows the LP selection to the chosen dashboards, then hands control
 * to the page's GoNext.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Logic.exportImport;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using System.Text;
namespace eXPorter2WebApplication
{

    public class ImportDashStep2Ctrl : eControl
    {
        protected global::System.Web.UI.WebControls.Label LabelTitle;

        /// <summary>
        /// This row and TrWarning2 are shown together, and only when step one's ImportSettings
        /// carries a warning message.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrWarning1;

        protected global::System.Web.UI.WebControls.Label LabelWarning;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow TrWarning2;

        protected global::System.Web.UI.WebControls.Label Label1;

        ///<remarks>Field declaration.</remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div_Ajax;

        ///<remarks>Field declaration.</remarks>
        protected global::eXPorter2Controls.CheckBoxGridView GridViewDashboards;

        /// <summary>
        /// Shown in place of the grid and the import button when the settings cannot be loaded; its
        /// text is the exception message.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label LabelErrorLoading;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        ///<remarks>Field declaration.</remarks>
        protected global::System.Web.UI.WebControls.Button ButtonBack;

        ///<remarks>Field declaration.</remarks>
        protected global::System.Web.UI.WebControls.Button ButtonImport;

        ///<remarks>Field declaration.</remarks>
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;

        ///<remarks>Field declaration.</remarks>
        protected global::Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters there is no session index to read any settings from, so the user
            // is sent back to the main panel.
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }

            if (!IsPostBack)
            {
                // Runs only on first load. Postbacks reuse the session copy, so the per-item
                // choices stored in DashImportSettings are not rebuilt from the file.
                string loadingError = LoadImportSettingsIfNotLoaded();

                if (loadingError != null)
                {
                    LabelErrorLoading.Visible = true;
                    LabelErrorLoading.Text = loadingError;
                    GridViewDashboards.Visible = false;
                    ButtonImport.Visible = false;
                }
                else
                {
                    MyDataBind();
                    SetTitle();
                }
            }
        }

        private ImportParams Parameters
        {
            get { return (Page as ImportDashStep2).Parameters; }
        }

        private void SetTitle()
        {
            object o = GetLocalResourceObject("Title");
            if (o != null)
            {
                string title = o.ToString();
                // Page.GetType() is the ASP.NET-generated page class, so its BaseType is the
                // code-behind page type, which is handed to FillStepInfo along with the resource
                // text.
                title = Parameters.FillStepInfo(title, Page.GetType().BaseType);
                LabelTitle.Text = title;
            }
        }

        /// <summary>
        /// Returns null when the settings are already in session or were just loaded and stored. If
        /// loading throws, it returns the exception message for display and stores nothing, so the
        /// next first-load tries again.
        /// </summary>
        private string LoadImportSettingsIfNotLoaded()
        {
            DashImportSettings dashImportSettings = sessionDashImportSettings;
            if (dashImportSettings == null)
            {
                try
                {
                    ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
                    dashImportSettings = DashImportManager.LoadImportSettings(importSettings);
                    // Stored under the same index as step one's ImportSettings, so postbacks and
                    // later steps find it with the same key.
                    SessionSettingsManager<DashImportSettings>.SetToSession(this.Parameters.index, dashImportSettings);
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            return null;
        }


        /// <summary>
        /// Reads session on every access. It is null until LoadImportSettingsIfNotLoaded has stored
        /// it, and MyDataBind, the row binding and the import handler all use it without a null
        /// check.
        /// </summary>
        private DashImportSettings sessionDashImportSettings
        {
            get { return SessionSettingsManager<DashImportSettings>.GetFromSession(this.Parameters.index); }
        }


        private void MyDataBind()
        {
            DashImportSettings importSettings = sessionDashImportSettings;


            // One row per item, in list order. GridViewDashboards_RowDataBound and
            // ButtonImport_Click depend on that order when they index dashImportsItems and
            // GridViewDashboards.Rows by the same number.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("DashName");
            dataTable.Columns.Add("DashType");
            dataTable.Columns.Add("Owner");
            dataTable.Columns.Add("SelectedForImport", typeof(bool));

            foreach (DashImportItem dashImportItem in importSettings.dashImportsItems)
            {
                DataRow row = dataTable.NewRow();
                row["DashName"] = dashImportItem.xdaDashImport.dashboardName;
                row["DashType"] = dashImportItem.xdaDashImport.dashTypeName;
                row["Owner"] = dashImportItem.xdaDashImport.owner;
                row["SelectedForImport"] = dashImportItem.selectedForImport;

                dataTable.Rows.Add(row);
            }
            this.GridViewDashboards.DataSource = dataTable;
            this.GridViewDashboards.DataBind();


            MyDataBindAllDash();

            // The warning comes from step one's ImportSettings, not from the dashboard settings.
            ImportSettings _importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
            if (_importSettings.warningMsg != null)
            {
                LabelWarning.Text = _importSettings.warningMsg;

                TrWarning1.Visible = true;
                TrWarning2.Visible = true;
            }
        }

        private void MyDataBindAllDash()
        {
            //To be used in javascript
            StringBuilder sb = new StringBuilder();
            sb.Append("exp_dashImportManager.allDash = new Array();\r\n");

            dsViewDash.ViewDashboardDataTable dt = CManagerDashboard.GetWholeDashboardList();
            foreach (dsViewDash.ViewDashboardRow dr in dt)
            {
                // Each name is escaped before it goes inside a single-quoted JavaScript string, so
                // quotes in dashboard names cannot end the literal.
                sb.Append(string.Format("exp_dashImportManager.allDash.push('{0}');\r\n", Common.EscapeValueForJavascript(dr.DashboardName)));
            }


            // Registered under the fixed key EXP_AllDash with script tags added, so the full list
            // is emitted once per response.
            ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_AllDash", sb.ToString(), true);

        }

        /// <summary>
        /// These finders cast FindControl results from the row template. The IDs must match that
        /// template; a missing ID yields null, which the callers then dereference.
        /// </summary>
        private RadioButton GetRBCreate(GridViewRow row)
        {
            return (RadioButton)row.FindControl("RBCreate");
        }
        private Label GetLabelCreate(GridViewRow row)
        {
            return (Label)row.FindControl("LabelCreate");
        }
        private RadioButton GetRBReplace(GridViewRow row)
        {
            return (RadioButton)row.FindControl("RBReplace");
        }
        private TextBox GetTextBoxCreate(GridViewRow row)
        {
            return (TextBox)row.FindControl("TextBoxCreate");
        }
        private eDropDownList GetDDLReplace(GridViewRow row)
        {
            return (eDropDownList)row.FindControl("ddlReplace");
        }
        private HiddenField GetHFReplace(GridViewRow row)
        {
            return (HiddenField)row.FindControl("hfReplace");
        }
        private AjaxControlToolkit.ValidatorCalloutExtender GetVCECreate(GridViewRow row)
        {
            return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate");
        }
        private AjaxControlToolkit.ValidatorCalloutExtender GetVCECreate2(GridViewRow row)
        {
            return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderTBCreate2");
        }
        private AjaxControlToolkit.ValidatorCalloutExtender GetVCEReplace(GridViewRow row)
        {
            return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLReplace");
        }

        private Control GetTRUseExisting1(GridViewRow row)
        {
            return row.FindControl("TRUseExisting1");
        }
        private Control GetTRUseExisting2(GridViewRow row)
        {
            return row.FindControl("TRUseExisting2");
        }

        /// <summary>
        /// Returns the dashboards owned by username, with the owner compared case-insensitively
        /// through ToLower, sorted. The list is cached per request, so three rows mapped to the
        /// same user call GetDashboardList once and the other two read the buffer.
        /// </summary>
        private List<string> GetReplaceableDash(string username)
        {

            List<string> list = GetReplaceableDash_buffer(username);
            if (list != null)
            {
                return list;
            }
            else
            {
                list = new List<string>();
                // The list may include other users' dashboards, so only those whose owner matches
                // are kept; only these are offered for replacement.
                dsViewDash.ViewDashboardDataTable dt = CManagerDashboard.GetDashboardList(username, EDemoInclude.includeDemo);

                foreach (dsViewDash.ViewDashboardRow dr in dt)
                {
                    if (dr.Owner.ToLower() == username.ToLower())
                    {
                        list.Add(dr.DashboardName);
                    }
                }
                list.Sort();

                //store value in buffer
                SetReplaceableDash_buffer(username, list);

                return list;
            }
        }

        /// <summary>
        /// Single key shared by the get and set buffer methods, so both reach the same dictionary
        /// in HttpContext.Items.
        /// </summary>
        private string GetContextKey()
        {
            return CKeys.ImportDashReplaceableDashBuffer;
        }

        /// <summary>
        /// Creates the per-request dictionary on first call, so it lives only for the current
        /// request. A missing user key returns null, which tells the caller to query.
        /// </summary>
        private List<string> GetReplaceableDash_buffer(string userName)
        {
            string contextKey = GetContextKey();
            string key = userName;

            Dictionary<string, List<string>> dictGroups;
            if (HttpContext.Current.Items.Contains(contextKey))
            {
                dictGroups = (Dictionary<string, List<string>>)HttpContext.Current.Items[contextKey];
            }
            else
            {
                dictGroups = new Dictionary<string, List<string>>();
                HttpContext.Current.Items.Add(contextKey, dictGroups);
            }
            if (dictGroups.ContainsKey(key))
                return dictGroups[key];
            else
                return null;
        }
        /// <summary>
        /// Relies on the dictionary that GetReplaceableDash_buffer created; GetReplaceableDash
        /// always calls that first in the same request.
        /// </summary>
        private void SetReplaceableDash_buffer(string userName, List<string> lpNames)
        {
            string contextKey = GetContextKey();
            string key = userName;
            Dictionary<string, List<string>> dictGroups = (Dictionary<string, List<string>>)HttpContext.Current.Items[contextKey];
            // Keyed by the exact username string, so "Alice" and "alice" are cached separately
            // even though the owner filter ignores case.
            dictGroups[key] = lpNames;
        }

        protected void GridViewDashboards_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            string script;
            // Header and footer rows have RowIndex -1; data rows count from 0 and line up with
            // dashImportsItems.
            if (e.Row.RowIndex >= 0)
            {
                DashImportSettings dashImportSettings = sessionDashImportSettings;

                DashImportItem item = dashImportSettings.dashImportsItems[e.Row.RowIndex];

                RadioButton RBCreate = GetRBCreate(e.Row);
                TextBox TBCreate = GetTextBoxCreate(e.Row);
                RadioButton RBReplace = GetRBReplace(e.Row);
                eDropDownList DDLReplace = GetDDLReplace(e.Row);
                HiddenField HFReplace = GetHFReplace(e.Row);

                // Restores a name typed on an earlier visit; on a first visit newDashName is null
                // and the box shows empty.
                TBCreate.Text = item.newDashName;

                bool findReplaceable = false;
                UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index);
                // The owner recorded in the import file is translated to a local user through the
                // user mapping from an earlier step, and only that user's dashboards become
                // replacement targets.
                string mappedUserName = item.GetOwnerMappedToLocaluser(userMapSettings);
                List<string> canReplace = GetReplaceableDash(mappedUserName);
                if (canReplace.Count > 0)
                {
                    findReplaceable = true;

                    DDLReplace.DataSource = canReplace;
                    DDLReplace.DataBind();

                    // Prefers a replacement chosen earlier; otherwise it preselects a local
                    // dashboard with the same name as the imported one.
                    if (item.newDashName != null)
                    {
                        DDLReplace.SelectedValue = item.newDashName;
                    }
                    else
                    {
                        DDLReplace.SelectedValue = item.xdaDashImport.dashboardName;
                    }

                    // The hidden field receives the selection only when the dropdown actually has
                    // one.
                    if (DDLReplace.SelectedIndex >= 0)
                    {
                        HFReplace.Value = DDLReplace.SelectedValue;
                    }
                }

                // With no replaceable dashboards only creation is possible, so the radios and
                // dropdown are hidden and a plain label stands in. ButtonImport_Click reads
                // RBCreate.Visible to force CreateNewDash for such rows.
                if (findReplaceable == false)
                {
                    RBCreate.Visible = false;
                    RBReplace.Visible = false;
                    DDLReplace.Visible = false;

                    Label labelCreate = GetLabelCreate(e.Row);
                    labelCreate.Visible = true;
                }

                //Action was not set. Set it.
                if (item.action == null)
                {
                    // Example: owner has ["A","B"], item named "B", newDashName null: "B" is
                    // preselected at index 1, so the action becomes ReplaceDash. With no
                    // replaceable dashboards the dropdown is empty, SelectedIndex is -1, and the
                    // action becomes CreateNewDash.
                    item.action = DDLReplace.SelectedIndex >= 0 ? EDashboardImportAction.ReplaceDash : EDashboardImportAction.CreateNewDash;
                }

                RBCreate.Checked = item.action.Value == EDashboardImportAction.CreateNewDash;
                RBReplace.Checked = item.action.Value == EDashboardImportAction.ReplaceDash;


                AjaxControlToolkit.ValidatorCalloutExtender VCECreate = GetVCECreate(e.Row);
                AjaxControlToolkit.ValidatorCalloutExtender VCECreate2 = GetVCECreate2(e.Row);
                AjaxControlToolkit.ValidatorCalloutExtender VCEReplace = GetVCEReplace(e.Row);

                // The row index is passed so the client handlers can address this row's entries in
                // the ID arrays pushed below, which are filled in the same row order.
                RBCreate.Attributes["onclick"] = string.Format("javascript: exp_dashImportManager.OnRBCreateClick({0})", e.Row.RowIndex);
                RBReplace.Attributes["onclick"] = string.Format("javascript: exp_dashImportManager.OnRBReplaceClick({0})", e.Row.RowIndex);
                DDLReplace.Attributes["onchange"] = string.Format("javascript: exp_dashImportManager.OnDDLReplaceChange({0})", e.Row.RowIndex);

                //To be used in javascript
                StringBuilder sb = new StringBuilder();
                // One push per array per row keeps every array indexed by row number: row 0's IDs
                // sit at position 0 in all eight arrays.
                sb.Append(string.Format("exp_dashImportManager.rbCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(RBCreate.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.textBoxCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(TBCreate.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.rbReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(RBReplace.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.ddlReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(DDLReplace.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.vceCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(VCECreate.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.vceCreate2_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(VCECreate2.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.vceReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(VCEReplace.ClientID)));
                sb.Append(string.Format("exp_dashImportManager.hfReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(HFReplace.ClientID)));

                script = sb.ToString();
            }
            else
            {
                // Non-data rows clear the client-side arrays before data rows push their IDs.
                script = "exp_dashImportManager.Reset();\r\n";
            }

            // A per-row key makes every row's script distinct, so each row's registration is kept.
            string startupScriptId = string.Format("EXP_Row{0}", e.Row.RowIndex);
            ScriptManager.RegisterStartupScript(this, typeof(string), startupScriptId, script, true);

        }


        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                (Page as ImportDashStep2).GoBack();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The selected values are dashboard names and are matched against each item's
                // dashboardName with IndexOf, so two items sharing a name are selected or cleared
                // together.
                List<string> selectedValues = this.GridViewDashboards.SelectedValues;
                if (selectedValues == null || selectedValues.Count == 0)
                {
                    string msg = string.Empty;
                    object o = GetGlobalResourceObject("WebResources", "SelectDashboard");
                    if (o != null)
                    {
                        msg = o.ToString();
                    }
                    WebUtils.Alert(msg, "SelectSth", this.ButtonImport);
                    return;
                }

                string newDashNamePattern = Resources.RegexStrings.ValidObjectName;
                // Anchored at both ends, so the whole trimmed name must match the pattern, not
                // just part of it.
                Regex regex = new Regex("^" + newDashNamePattern + "$");
                DashImportSettings dashImportSettings = sessionDashImportSettings;
                List<DashImportItem> items = dashImportSettings.dashImportsItems;
                for (int i = 0; i < items.Count; i++)
                {
                    DashImportItem item = items[i];
                    item.selectedForImport = (selectedValues.IndexOf(item.xdaDashImport.dashboardName) >= 0);
                    if (item.selectedForImport == true)
                    {
                        // Row i is taken to belong to item i, which holds because MyDataBind
                        // builds the rows in list order.
                        GridViewRow row = this.GridViewDashboards.Rows[i];
                        RadioButton RBCreate = GetRBCreate(row);
                        RadioButton RBReplace = GetRBReplace(row);
                        TextBox TBCreate = GetTextBoxCreate(row);
                        HiddenField HFReplace = GetHFReplace(row);

                        // Replace is chosen only when the radios are visible and Replace is
                        // checked. Hidden radios (no replaceable dashboards) or a checked Create
                        // radio both give CreateNewDash.
                        item.action = (RBCreate.Visible == true && RBReplace.Checked == true) ? EDashboardImportAction.ReplaceDash : EDashboardImportAction.CreateNewDash;

                        if (item.action.Value == EDashboardImportAction.CreateNewDash)
                        {

                            string newDashName = TBCreate.Text.Trim();
                            if (!regex.Match(newDashName).Success)
                            {
                                string errMsg = string.Empty;
                                object o = GetLocalResourceObject("DashboardNameNotValid");
                                if (o != null)
                                {
                                    errMsg = o.ToString();
                                }
                                errMsg = string.Format(errMsg, newDashName);
                                WebUtils.Alert(errMsg, "InvalidDashName", this.ButtonImport);
                                // Stops at the first invalid name, before conflicts are checked or
                                // LPs are selected; items processed before it keep their updated
                                // values in session.
                                return;
                            }
                            item.newDashName = newDashName;
                        }
                        else if (item.action.Value == EDashboardImportAction.ReplaceDash)
                        {
                            // The replacement target is read from the hidden field, whose client
                            // ID is handed to exp_dashImportManager at bind time, not from the
                            // dropdown itself.
                            item.newDashName = HFReplace.Value;
                        }
                    }
                }

                // Checked over the whole item list only after every selected item has its action
                // and target name set.
                string err = ConflictManager.CheckConflicts_Dash(items);
                if (err != null)
                {
                    WebUtils.Alert(err, "Conflict", this.ButtonImport);
                    return;
                }

                // Caught separately so that selection failures show the SelectingLPsError text
                // with the exception message, instead of the generic error alert.
                try
                {
                    SelectLPs();
                }
                catch (Exception ex)
                {
                    string errorMessage = string.Empty;
                    object o = GetLocalResourceObject("SelectingLPsError");
                    if (o != null)
                    {
                        errorMessage = o.ToString();
                    }
                    errorMessage = string.Format(errorMessage, ex.Message);
                    WebUtils.Alert(errorMessage, "ErrorSelecting", this.ButtonImport);
                    return;
                }

                (Page as ImportDashStep2).GoNext();

            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Makes the LP selection follow the dashboard selection: everything is deselected first,
        /// then only the LPs named by selected dashboards are selected again. Nothing happens when
        /// the import file produced no LP settings.
        /// </summary>
        private void SelectLPs()
        {
            DashImportSettings dashImportSettings = sessionDashImportSettings;

            LPImportSettings lpImportSettings = dashImportSettings.lpImportSettings;
            if (lpImportSettings != null)
            {

                //Deselect all
                lpImportSettings.DeselectAll();
                // EP and dictionary selections are cleared too, when present, so nothing picked
                // earlier stays selected.
                if (lpImportSettings.epImportSettings != null)
                {
                    lpImportSettings.epImportSettings.DeselectAll();
                    lpImportSettings.epImportSettings.dictImportSettings.DeselectAll(DictImportSettings.ESelectionMode.all);
                }

                //Select purposly
                List<DashImportItem> dashImportItemList = dashImportSettings.GetSelectedItems();
                foreach (DashImportItem dashImportItem in dashImportItemList)
                {
                    // A dashboard with no related LPs adds nothing, so its selection leaves the LP
                    // set unchanged.
                    List<string> lpNames = dashImportItem.GetRelatedLPs();
                    if (lpNames.Count > 0)
                    {
                        foreach (string lpName in lpNames)
                        {
                            LPImportItem lpItem = lpImportSettings.GetItem(lpName, true);
                            // Several dashboards may name the same LP; it is simply selected once
                            // and stays selected.
                            if (lpItem.selectedForImport == false)
                            {
                                lpItem.selectedForImport = true;
                            }
                        }
                    }
                }
            }
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

    }
}
