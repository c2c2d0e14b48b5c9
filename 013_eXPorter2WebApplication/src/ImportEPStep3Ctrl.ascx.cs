/*
 * Runs the step of an import wizard in which each selected EP gets an action and a name: create
 * under a name, replace an existing EP, or, for LP and dashboard imports, reuse a compatible
 * existing EP. The grid binds the selected items from the session import settings. Each row's
 * choice is kept in a ViewState dictionary keyed by the item's absolute index, so choices survive
 * paging. Row binding gets defaults and candidate lists from GetStoredRowInfoOrCreateNew, which
 * calls the static replaceable and compatible EP queries, and hands the row's client IDs to a
 * client-side manager script. On import, every row is validated and written back into the EP
 * import items. Conflicts are then checked, variables are reselected and the wizard moves on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Logic.exportImport;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    /// <summary>
    /// User control hosted by the ImportEPStep3 page. It reads that page's Parameters for the
    /// import type and session index, and calls the page's GoBack and GoNext to move through the
    /// wizard.
    /// </summary>
    public class ImportEPStep3Ctrl : eXPorter2Controls.eControl {

        #region Controls
        protected Label LabelTitle;
        protected HtmlTableRow TrWarning1;
        protected Label LabelWarning;
        protected HtmlTableRow TrWarning2;
        protected Label Label1;
        protected UpdatePanel UpdatePanel2;
        protected HtmlGenericControl div_Ajax;
        protected eXPorter2Controls.ArrowGridView GridViewEPs;
        protected UpdateProgress UpdateProgress2;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender2;
        protected UpdatePanel UpdatePanel1;
        protected Button ButtonBack;
        protected Button ButtonImport;
        protected UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        #endregion

        #region Events
        /// <summary>
        /// Without wizard parameters there is no session index to read settings from, so the user
        /// is sent back to the main panel. The delegates are set on every request, postbacks
        /// included, because the grid uses them whenever it rebinds or pages. The first bind and
        /// the title are set only on first load; on later requests the row choices come from
        /// ViewState.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            if(this.Parameters == null) {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            };

            // Set Delegates
            this.GridViewEPs.GetDataTableDelegate = this.GetDataTable;
            // Before the grid leaves the current page, the choices on the visible rows are copied
            // into rowInfoDict, so they are not lost when the next page is bound.
            this.GridViewEPs.onBeforePageIndexChangeDelegate = this.GatherData;

            if(!this.IsPostBack) {
                this.MyDataBind();

                this.SetTitle();
            }
        }

        /// <summary>
        /// Only data rows have RowIndex of zero or more, so the header goes to the else branch.
        /// There the Reset script is registered before any data row pushes its client IDs, which
        /// clears the client arrays for this render.
        /// </summary>
        protected void GridViewEPs_RowDataBound(Object sender, GridViewRowEventArgs e) {
            if(e.Row.RowIndex >= 0) {
                int pageIndex = (sender as GridView).PageIndex;
                int pageSize = (sender as GridView).PageSize;
                // Converts the page-relative row to the absolute item index. For example, page 2
                // with page size 10 and row 3 gives 2 * 10 + 3 = 23.
                int i = pageIndex * pageSize + e.Row.RowIndex;

                EPImportSettings epImportSettings = this.sessionEPImportSettings;
                LPImportSettings lpImportSettings = this.sessionLPImportSettings;
                // The absolute index addresses the selected items in the same order GetDataTable
                // used to build the grid rows, so row and item match.
                EPImportItem epImportItem = epImportSettings.GetSelectedItems(EPImportItem.ESel.selected).ElementAt(i);
                DictImportItem dictImportItem = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true);

                var rbCreate = this.GetRBCreate(e.Row);
                var textBoxCreate = this.GetTextBoxCreate(e.Row);
                var rbReplace = this.GetRBReplace(e.Row);
                var ddlReplace = this.GetDDLReplace(e.Row);
                var rbUseExisting = this.GetRBUseExisting(e.Row);
                var ddlUseExisting = this.GetDDLUseExisting(e.Row);
                var hfReplace = this.GetHFReplace(e.Row);
                var hfUseExisting = this.GetHFUseExisting(e.Row);
                List<string> replaceableEPNames;
                List<string> compatibleEPNames;
                bool allowUpdate;

                // Returns the stored choice for this index, or computes and stores a default one.
                // It also fills the replace and use-existing candidate lists for this item.
                RowInfo rowInfo = this.GetStoredRowInfoOrCreateNew(i, out replaceableEPNames, out compatibleEPNames, out allowUpdate);

                // The text box always shows the row's name, even when the chosen action is Replace
                // or UseExisting, so switching back to Create starts from that name.
                textBoxCreate.Text = rowInfo.epName;

                // Replace and use-existing candidates exist only when the EPs are imported into an
                // existing dictionary. For a new dictionary, only Create is offered.
                if(dictImportItem.updateExistingDict.Value) {
                    if(replaceableEPNames.Count > 0) {
                        allowUpdate = true;

                        ddlReplace.DataSource = replaceableEPNames;
                        ddlReplace.DataBind();
                        ddlReplace.SelectedValue = rowInfo.epName;
                        // The hidden field carries the name on postback, and GatherData reads the
                        // hidden field rather than the dropdown. It is filled here only when the
                        // row's name is one of the candidates.
                        if(ddlReplace.SelectedIndex >= 0) { // If found the EP
                            hfReplace.Value = ddlReplace.SelectedValue;
                        }
                    }

                    // Reusing an existing EP is offered only for LP and dashboard imports. For a
                    // plain EP import, the use-existing controls are neither bound nor wired.
                    if(Parameters.importType != EImportType.Ep) {
                        if(compatibleEPNames.Count > 0) {
                            allowUpdate = true;

                            ddlUseExisting.DataSource = compatibleEPNames;
                            ddlUseExisting.DataBind();
                            ddlUseExisting.SelectedValue = rowInfo.epName;
                            if(ddlUseExisting.SelectedIndex >= 0) { // If found the EP
                                hfUseExisting.Value = ddlUseExisting.SelectedValue;
                            }
                        }
                    }
                }

                // With no candidate at all, the choice controls are hidden and only the create
                // label is shown. GatherData then finds rbCreate hidden and treats the row as
                // Create, whatever the radio buttons hold.
                if(!allowUpdate) {
                    rbCreate.Visible = false;
                    rbReplace.Visible = false;
                    if(Parameters.importType != EImportType.Ep) {
                        rbUseExisting.Visible = false;
                    }
                    ddlReplace.Visible = false;
                    if(Parameters.importType != EImportType.Ep) {
                        ddlUseExisting.Visible = false;
                    }
                    this.GetLabelCreate(e.Row).Visible = true;
                }

                // The radio state comes from the stored or default action, so a row revisited
                // after paging shows the choice the user left it with.
                rbCreate.Checked = rowInfo.action == EReportItemImportAction.Create;
                rbReplace.Checked = rowInfo.action == EReportItemImportAction.Replace;
                if(Parameters.importType != EImportType.Ep) {
                    rbUseExisting.Checked = rowInfo.action == EReportItemImportAction.UseExisting;
                }

                var vceCreate = this.GetVCECreate(e.Row);
                var vceCreate2 = this.GetVCECreate2(e.Row);
                var vceReplace = this.GetVCEReplace(e.Row);
                var vceUseExisting = this.GetVCEUseExisting(e.Row);

                // Client handlers get the page-relative row index. This matches the position of
                // this row's IDs in the client arrays, because rows push their IDs in render
                // order.
                rbCreate.Attributes["onclick"] = String.Format("javascript: exp_epImportManager.OnRBCreateClick({0})", e.Row.RowIndex);
                rbReplace.Attributes["onclick"] = String.Format("javascript: exp_epImportManager.OnRBReplaceClick({0})", e.Row.RowIndex);
                if(Parameters.importType != EImportType.Ep) {
                    rbUseExisting.Attributes["onclick"] = String.Format("javascript: exp_epImportManager.OnRBUseExistingClick({0})", e.Row.RowIndex);
                }
                ddlReplace.Attributes["onchange"] = String.Format("javascript: exp_epImportManager.OnDDLReplaceChange({0})", e.Row.RowIndex);
                if(Parameters.importType != EImportType.Ep) {
                    ddlUseExisting.Attributes["onchange"] = String.Format("javascript: exp_epImportManager.OnDDLUseExistingChange({0})", e.Row.RowIndex);
                }

                // Builds one push per client array for this row, so that position in each array
                // equals the row's index on the page. For EP imports the use-existing radio,
                // dropdown and validator arrays get no entries.
                StringBuilder sb = new StringBuilder();
                sb.Append(String.Format("exp_epImportManager.rbCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbCreate.ClientID)));
                sb.Append(String.Format("exp_epImportManager.textBoxCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(textBoxCreate.ClientID)));
                sb.Append(String.Format("exp_epImportManager.rbReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbReplace.ClientID)));
                sb.Append(String.Format("exp_epImportManager.ddlReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(ddlReplace.ClientID)));
                if(Parameters.importType != EImportType.Ep) {
                    sb.Append(String.Format("exp_epImportManager.rbUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(rbUseExisting.ClientID)));
                    sb.Append(String.Format("exp_epImportManager.ddlUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(ddlUseExisting.ClientID)));
                }
                sb.Append(String.Format("exp_epImportManager.vceCreate_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate.ClientID)));
                sb.Append(String.Format("exp_epImportManager.vceCreate2_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceCreate2.ClientID)));
                sb.Append(String.Format("exp_epImportManager.vceReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceReplace.ClientID)));
                if(Parameters.importType != EImportType.Ep) {
                    sb.Append(String.Format("exp_epImportManager.vceUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(vceUseExisting.ClientID)));
                }
                sb.Append(String.Format("exp_epImportManager.hfReplace_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(hfReplace.ClientID)));
                sb.Append(String.Format("exp_epImportManager.hfUseExisting_IdArray.push('{0}');\r\n", Common.EscapeValueForJavascript(hfUseExisting.ClientID)));
                // Pushes the row's target dictionary name. The allEPs array from MyDataBindAllEPs
                // lists each existing EP with its dictionary name, so the client can relate the
                // two.
                sb.Append(String.Format("exp_epImportManager.dictName_Array.push('{0}');\r\n", Common.EscapeValueForJavascript(dictImportItem.newDictName)));

                string script = sb.ToString();
                // For EP imports the use-existing table rows are hidden entirely, since no
                // use-existing option exists in that mode.
                if(Parameters.importType == EImportType.Ep) {
                    this.GetTRUseExisting1(e.Row).Visible = false;
                    this.GetTRUseExisting2(e.Row).Visible = false;
                }

                // The key includes the row index, so each data row registers its own script. The
                // header registers under the index -1 key.
                ScriptManager.RegisterStartupScript(GridViewEPs, typeof(String), "EXP_Row" + e.Row.RowIndex, script, true);
            } else {
                String script = String.Format("exp_epImportManager.Reset();\r\n");
                ScriptManager.RegisterStartupScript(GridViewEPs, typeof(String), "EXP_Row" + e.Row.RowIndex, script, true);
            }
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// The cast assumes the control sits on an ImportEPStep3 page. On any other page this
        /// property would fail.
        /// </summary>
        private ImportParams Parameters {
            get { return (this.Page as ImportEPStep3).Parameters; }
        }

        /// <summary>
        /// Picks the resource key from the import type. The step information is filled in using the
        /// page type's base type, which for a compiled ASP.NET page is its code-behind class. If
        /// the resource is missing, the title label is left as it is.
        /// </summary>
        private void SetTitle() {
            string title = String.Empty;
            Object res = null;
            if(Parameters.importType == EImportType.Ep) {
                title = "ImportEPsTitle";
            } else if(Parameters.importType == EImportType.Lp) {
                title = "ImportLPsTitle";
            } else if(Parameters.importType == EImportType.Dash) {
                title = "ImportDashboardsTitle";
            }
            res = this.GetLocalResourceObject(title);

            if(res != null) {
                string titleValue = res.ToString();
                titleValue = Parameters.FillStepInfo(titleValue, this.Page.GetType().BaseType);
                this.LabelTitle.Text = titleValue;
            }
        }

        /// <summary>
        /// Get the LPImportSettings object, the epImportSettings is contained into.
        /// Depend on the importType.
        /// </summary>
        private LPImportSettings sessionLPImportSettings {
            // EP imports return null here, because only LP and dashboard imports have LP settings.
            // For dashboards, the LP settings sit inside the dashboard settings. Callers in EP
            // mode rely on never using this value.
            get {
                if(Parameters.importType == EImportType.Lp) {
                    LPImportSettings lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.Parameters.index);
                    return lpImportSettings;
                } else if(Parameters.importType == EImportType.Dash) {
                    DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.Parameters.index);
                    if(dashImportSettings != null) {
                        return dashImportSettings.lpImportSettings;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Get the EPImportSettings object, depend on the importType
        /// </summary>
        private EPImportSettings sessionEPImportSettings {
            // The EP settings sit at a different depth for each import type: directly for EPs,
            // inside the LP settings, or inside the dashboard's LP settings. If none are found,
            // the user is redirected to the main panel, because every later step needs them.
            get {
                EPImportSettings epImportSettings = null;

                if(Parameters.importType == EImportType.Ep) {
                    epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(this.Parameters.index);
                } else if(Parameters.importType == EImportType.Lp) {
                    LPImportSettings lpImportSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(this.Parameters.index);
                    if(lpImportSettings != null) {
                        epImportSettings = lpImportSettings.epImportSettings;
                    }
                } else if(Parameters.importType == EImportType.Dash) {
                    DashImportSettings dashImportSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(this.Parameters.index);
                    if(dashImportSettings != null && dashImportSettings.lpImportSettings != null) {
                        epImportSettings = dashImportSettings.lpImportSettings.epImportSettings;
                    }
                }

                if(epImportSettings == null) {
                    HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                }

                return epImportSettings;
            }
        }

        /// <summary>
        /// Mantains a mapping rowIndex -> RowInfo
        /// Can be accessed only after the complete bind
        /// </summary>
        private Dictionary<int, RowInfo> rowInfoDict {
            // Created on first access and stored in ViewState, so RowInfo must be serializable.
            // Entries added to the returned dictionary are persisted without storing it again,
            // since ViewState holds the same instance.
            get {
                Dictionary<int, RowInfo> dict = this.ViewState["rowInfoDict"] as Dictionary<int, RowInfo>;

                if(dict == null) {
                    dict = new Dictionary<int, RowInfo>();
                    this.ViewState["rowInfoDict"] = dict;
                }

                return dict;
            }
        }

        /// <summary>
        /// Get the information only if the specified row index is actually on the current page
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private RowInfo GetOrGatherData(int rowIndex) {
            // Resolves a row's choice from the freshest source. A row on the current page is read
            // from its controls. A row seen on an earlier page comes from rowInfoDict. Any other
            // row gets its default from the import settings. For example, with page size 10 on
            // page 1, rows 10 through 19 are on screen, and index 14 maps to Rows[4].
            int pageIndex = GridViewEPs.PageIndex;
            int pageSize = GridViewEPs.PageSize;
            int lowerIndex = pageIndex * pageSize;
            int upperIndex = (pageIndex + 1) * pageSize - 1;

            /*
             * Case 1 : the row is already rendered on screen
             */
            if(rowIndex >= lowerIndex && rowIndex <= upperIndex) {
                // Reading the controls also refreshes the stored entry, so later lookups see what
                // the user just edited.
                GridViewRow row = this.GridViewEPs.Rows[rowIndex - lowerIndex];
                RowInfo rowInfo = GatherData(row);
                rowInfoDict[rowIndex] = rowInfo;
                return rowInfo;
            }

            /*
             * Case 2 : the row was already rendered once
             */
            if(rowInfoDict.ContainsKey(rowIndex)) {
                // The row was bound on another page earlier, and its choice was saved there by
                // GatherData or by binding.
                return rowInfoDict[rowIndex];
            }

            /*
             * Case 3 : the row is not rendered and was never rendered
             * We need to use the bound EPImportSettings to retrieve the data
             */
            List<String> replaceableEPNames, compatibleEPNames; // Not needed
            bool allowUpdate; // Not needed
            // Only the RowInfo is needed here. The candidate lists and the update flag are
            // discarded.
            return GetStoredRowInfoOrCreateNew(rowIndex, out replaceableEPNames, out compatibleEPNames, out allowUpdate);
        }

        /// <summary>
        /// Saves every visible row under its absolute index. For example, on page 3 with page size
        /// 10, visible row 0 is stored as 30.
        /// </summary>
        private void GatherData() {
            var rows = this.GridViewEPs.Rows;
            int pageIndex = GridViewEPs.PageIndex;
            int pageSize = GridViewEPs.PageSize;

            foreach(GridViewRow row in rows) {
                int renderedRowAbsoluteIndex = pageIndex * pageSize + row.RowIndex;
                rowInfoDict[renderedRowAbsoluteIndex] = GatherData(row);
            }
        }

        /// <summary>
        /// Turns the row's controls back into a RowInfo. A visible rbCreate means a choice was
        /// offered, so a checked Replace or UseExisting radio wins. Otherwise the row is Create. A
        /// created name is trimmed. Replace and UseExisting names come from their hidden fields,
        /// not from the dropdowns.
        /// </summary>
        private RowInfo GatherData(GridViewRow row) {
            var rbCreate = this.GetRBCreate(row);
            var rbReplace = this.GetRBReplace(row);
            var rbUseExisting = this.GetRBUseExisting(row);
            var textBoxCreate = this.GetTextBoxCreate(row);
            var hfReplace = this.GetHFReplace(row);
            var hfUseExisting = this.GetHFUseExisting(row);

            EReportItemImportAction action = rbCreate.Visible && rbReplace.Checked ? EReportItemImportAction.Replace :
                                        rbCreate.Visible && rbUseExisting.Checked ? EReportItemImportAction.UseExisting :
                                        EReportItemImportAction.Create;
            string epName = null;
            if(action == EReportItemImportAction.Create) {
                epName = textBoxCreate.Text.Trim();
            } else if(action == EReportItemImportAction.Replace) {
                epName = hfReplace.Value;
            } else {
                epName = hfUseExisting.Value;
            }

            return new RowInfo(epName, action);
        }

        /// <summary>
        /// Builds the grid's data source with one row per selected EP item, in the same order that
        /// row binding and the import code use to index items.
        /// </summary>
        private DataTable GetDataTable() {
            EPImportSettings epImportSettings = this.sessionEPImportSettings;

            DataTable datatable = new DataTable();
            datatable.Columns.Add("EPName");
            datatable.Columns.Add("Owner");
            datatable.Columns.Add("OldDictName");
            datatable.Columns.Add("NewDictName");

            foreach(var epimportItem in epImportSettings.GetSelectedItems(EPImportItem.ESel.selected)) {
                DataRow datarow = datatable.NewRow();
                datarow["EPName"] = epimportItem.xepEPImport.epName;
                datarow["Owner"] = epimportItem.xepEPImport.xepReport.owner;
                datarow["OldDictName"] = epimportItem.xepEPImport.xepReport.dictName;
                // The dictionary item is fetched with true as the second argument, which row
                // binding passes as well. Its NewDictName is the dictionary the EP will go into.
                datarow["NewDictName"] = epImportSettings.dictImportSettings.GetDictItem(epimportItem.xepEPImport.xepReport.dictName, true).NewDictName;

                datatable.Rows.Add(datarow);
            }

            return datatable;
        }

        /// <summary>
        /// Data binding
        /// </summary>
        private void MyDataBind() {
            // The grid is bound before the EP list script is registered. A warning left in the
            // session import settings by an earlier step shows both warning rows.
            this.GridViewEPs.MyDataBind();
            this.MyDataBindAllEPs();

            /* 
             * Warning label 
             */
            var settings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
            if(settings.warningMsg != null) {
                this.LabelWarning.Text = settings.warningMsg;
                this.TrWarning1.Visible = true;
                this.TrWarning2.Visible = true;
            }
        }

        /// <summary>
        /// Binding of all EPNames
        /// </summary>
        private void MyDataBindAllEPs() {
            // Emits a client script that rebuilds allEPs from the full EP list, one entry per EP
            // with its dictionary name and EP name, both escaped for a JavaScript string literal.
            StringBuilder sb = new StringBuilder("exp_epImportManager.allEPs = new Array();\r\n");

            dsViewReport.ViewEPListDataTable listDt = CManagerReport.GetWholeEPList();
            foreach(dsViewReport.ViewEPListRow row in listDt) {
                sb.Append(String.Format("exp_epImportManager.allEPs.push(new EXP_EP('{0}', '{1}'));\r\n",
                    Common.EscapeValueForJavascript(row.DictName), Common.EscapeValueForJavascript(row.EPName)
                ));
            }

            // Registered on the control itself with a fixed key, so the list is emitted once per
            // bind and not once per row.
            ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_AllEPs", sb.ToString(), true);
        }

        /// <summary>
        /// These finders return null when the row template has no control with that ID. For EP
        /// imports, the use-existing controls are present but hidden, not removed.
        /// </summary>
        private RadioButton GetRBCreate(GridViewRow row) {
            return row.FindControl("RBCreate") as RadioButton;
        }

        private Label GetLabelCreate(GridViewRow row) {
            return row.FindControl("LabelCreate") as Label;
        }

        private RadioButton GetRBReplace(GridViewRow row) {
            return row.FindControl("RBReplace") as RadioButton;
        }

        private RadioButton GetRBUseExisting(GridViewRow row) {
            return row.FindControl("RBUseExisting") as RadioButton;
        }

        private TextBox GetTextBoxCreate(GridViewRow row) {
            return row.FindControl("TextBoxCreate") as TextBox;
        }

        private eDropDownList GetDDLReplace(GridViewRow row) {
            return row.FindControl("ddlReplace") as eDropDownList;
        }

        private eDropDownList GetDDLUseExisting(GridViewRow row) {
            return row.FindControl("ddlUseExisting") as eDropDownList;
        }

        private HiddenField GetHFReplace(GridViewRow row) {
            return row.FindControl("hfReplace") as HiddenField;
        }

        private HiddenField GetHFUseExisting(GridViewRow row) {
            return row.FindControl("hfUseExisting") as HiddenField;
        }

        private AjaxControlToolkit.ValidatorCalloutExtender GetVCECreate(GridViewRow row) {
            return row.FindControl("ValidatorCalloutExtenderTBCreate") as AjaxControlToolkit.ValidatorCalloutExtender;
        }

        private AjaxControlToolkit.ValidatorCalloutExtender GetVCECreate2(GridViewRow row) {
            return row.FindControl("ValidatorCalloutExtenderTBCreate2") as AjaxControlToolkit.ValidatorCalloutExtender;
        }

        private AjaxControlToolkit.ValidatorCalloutExtender GetVCEReplace(GridViewRow row) {
            return row.FindControl("ValidatorCalloutExtenderDDLReplace") as AjaxControlToolkit.ValidatorCalloutExtender;
        }

        private AjaxControlToolkit.ValidatorCalloutExtender GetVCEUseExisting(GridViewRow row) {
            return row.FindControl("ValidatorCalloutExtenderDDLUseExisting") as AjaxControlToolkit.ValidatorCalloutExtender;
        }

        private Control GetTRUseExisting1(GridViewRow row) {
            return row.FindControl("TRUseExisting1") as Control;
        }

        private Control GetTRUseExisting2(GridViewRow row) {
            return row.FindControl("TRUseExisting2") as Control;
        }
        #endregion

        #region Static methods
        #region GetDictReplaceableEPs
        /// <summary>
        /// Returns the sorted names of EPs in the dictionary that this user may overwrite. Results
        /// are cached per request by dictionary name and user name. The LP settings are not part of
        /// the cache key, so a second call in the same request returns the first result whatever LP
        /// settings are passed.
        /// </summary>
        public static List<string> GetDictReplaceableEPs(string dictName, string username, LPImportSettings lpImportSettings) {
            List<string> output = GetDictReplaceableEPs_buffer(dictName, username);
            if(output != null) {
                return output;
            }
            output = new List<string>();

            dsViewReport.ViewEPListDataTable epListDt = CManagerReport.GetEPList(dictName, username);

            using(var lplistTA = AdapterManager.Create<eXPorter2DataSets.dsViewLPTableAdapters.ViewLPListTableAdapter>()) {
                bool found;
                dsViewLP.ViewLPListDataTable nonSysLpUsingEP;

                foreach(dsViewReport.ViewEPListRow epRow in epListDt) {
                    // An EP owned by someone else, compared case-insensitively, is a candidate
                    // only if it allows modification.
                    if(epRow.Owner.ToLower() != username.ToLower() && !epRow.AllowModify) {
                        continue;
                    }

                    found = true;
                    // Any non-system LP that uses this EP can block replacing it. What counts as
                    // blocking depends on whether LPs are being imported.
                    nonSysLpUsingEP = lplistTA.GetNonSysLPsUsingEP(epRow.EPName, dictName);

                    if(lpImportSettings != null) {
                        /* You can not replace this with another EP because of two possible reasons:
                         * 1) The Ep is used by an LP not selected for import and you cannot modify the LP
                         * or 
                         * 2) The Ep is used by an LP selected for import but which is not replaced keeping its name
                         */
                        foreach(var lpRow in nonSysLpUsingEP) {
                            LPImportItem lpImportItem = lpImportSettings.GetItem(lpRow.LPName, false);

                            // The EP stays replaceable only if every LP using it is selected for
                            // import with action Replace and keeps its name, ignoring case. For
                            // example, LP "Sales" replaced as "sales" passes, but replaced as
                            // "Sales2", created new, or not selected blocks the EP.
                            if(lpImportItem == null || !lpImportItem.selectedForImport
                                ||
                                !lpImportItem.action.HasValue || lpImportItem.action.Value != ELPImportAction.Replace
                                ||
                                lpImportItem.action.Value == ELPImportAction.Replace && lpImportItem.newLPName.ToLower() != lpRow.LPName.ToLower()) {

                                found = false;
                                break;
                            }
                        }
                    } else {
                        // In a plain EP import, any non-system LP using the EP makes it
                        // non-replaceable.
                        found = nonSysLpUsingEP.Count == 0;
                    }

                    if(found) {
                        /* 
                         * Case 2 : The EP (in the destination dictionary) we potentially want to overwrite is used by a report which is using an LP or a serie
                         *          where the user has not the rights to write on the report, or where the report belongs to a lp/serie
                         *          not involved in the import process.
                         * 
                         *      EXPORT DICT                  IMPORT DICT
                         * 
                         *      ...                          ...
                         *      Report(EP1)  --------->      Report(EP1)
                         *        on                           on
                         *      Report(EP2)  --------->      Report(EP2)
                         *        on                           on
                         *      Report(EP3)  --------->      Report(EP3)
                         * 
                         *      Report3 is on the parent list of Report1 and Report2
                         *      and we do cannot modify it, so we cannot even import Report1 and Report2
                         *      (we can only create them, but not overrides them, so they cannot replace the ones on the destination)
                         */
                        List<int> parentIDs = CManagerReport.GetParentReports(epRow.IDReport);
                        // Any parent report other than the report itself excludes the EP. A parent
                        // list holding only the report's own ID is treated as having no parents.
                        if(parentIDs != null && parentIDs.Count > 0) {
                            if(parentIDs.Count == 1 && parentIDs[0] == epRow.IDReport) {
                                // The Report is only on the "parent list" of itself, so skip this
                            } else {
                                continue;
                            }
                        }

                        output.Add(epRow.EPName);
                    }
                }
            };

            // Sorted before caching, so every caller in the request gets the same sorted list
            // instance.
            output.Sort();
            SetDictReplaceableEPs_buffer(dictName, username, output);
            return output;
        }
        #endregion

        #region Buffer methods
        /// <summary>
        /// Every cached list in a request lives under this single HttpContext.Items key, inside one
        /// dictionary.
        /// </summary>
        private static string GetContextKey() {
            return CKeys.ImportEPReplaceableEPsBuffer;
        }

        private static string GetDictKey(string dictName, string userName) {
            // The key joins dictionary name and user name with a line break. Names that do not
            // contain that separator cannot collide.
            return String.Format("{0}\r\n{1}", dictName, userName);
        }

        /// <summary>
        /// Creates the per-request dictionary on first use. SetDictReplaceableEPs_buffer relies on
        /// this having happened earlier in the same request. HttpContext.Items lasts for one
        /// request only, so nothing is cached across postbacks. Returns null on a miss, which tells
        /// the caller to compute the list.
        /// </summary>
        private static List<string> GetDictReplaceableEPs_buffer(string dictName, string userName) {
            string ctxKey = GetContextKey();
            string dictKey = GetDictKey(dictName, userName);

            Dictionary<string, List<string>> dict;
            if(HttpContext.Current.Items.Contains(ctxKey)) {
                dict = HttpContext.Current.Items[ctxKey] as Dictionary<string, List<string>>;
            } else {
                dict = new Dictionary<string, List<string>>();
                HttpContext.Current.Items.Add(ctxKey, dict);
            }

            if(dict.ContainsKey(dictKey)) {
                return dict[dictKey];
            }
            return null;
        }
        #endregion
        #endregion

        #region GetDictCompatibleEPs
        /// <param name="dictName"> Import Dict name </param>
        /// <returns> The full list of compatible EPNames in the specified EP dict for each report table </returns>
        public static List<String> GetDictCompatibleEPs(
          string dictName,
          List<String> usersWhichHaveToAccessTheEP,
          List<XEPReportTable_Import> xepReportTables) {

            // <columnDescription, columnType>
            Dictionary<String, eXPorter2Common.EColumnType> selectedColumns = new Dictionary<string, EColumnType>();
            // Collects the selected, non-excluded columns of all report tables by description.
            // When two columns share a description, the later one's type overwrites the earlier.
            foreach(XEPReportTable_Import table in xepReportTables) {
                foreach(XEPReportColumn_Import column in table.GetColumns()) {
                    if(column.xepReportColumnInfo.isSelected && !column.xepReportColumnInfo.exclude) {
                        selectedColumns[column.xepReportColumnInfo.description] = column.xepReportColumnInfo.columnType;
                    }
                }
            }

            // Starts from the first user's list, then removes any name missing from each later
            // user's list. For example, A gives [X, Y, Z] and B gives [Y, Z, W], leaving [Y, Z].
            List<String> compatibleEPs = null;
            List<String> tmp = null;
            // Keep only the EPs compatible for every user
            foreach(var username in usersWhichHaveToAccessTheEP) {
                tmp = GetDictCompatibleEPs(dictName, username, selectedColumns);

                if(compatibleEPs == null) {
                    compatibleEPs = tmp;
                } else {
                    // Removes in place and steps the index back, so the element moved into slot i
                    // is checked too.
                    for(int i = 0; i < compatibleEPs.Count; i++) {
                        if(tmp.IndexOf(compatibleEPs[i]) < 0) {
                            compatibleEPs.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // Once the intersection is empty, no later user can add to it, so the loop stops
                // early.
                if(compatibleEPs.Count == 0) {
                    // No compatible EP left
                    break;
                }
            }

            compatibleEPs.Sort();
            return compatibleEPs;
        }

        /// <summary>
        /// Retrieve the list of compatible EPs for a specified user.
        /// Check if every column is contained in this EP. Do not worry about permission here
        /// </summary>
        /// <param name="dictName"></param>
        /// <param name="userNameToAccessTheEPs"></param>
        /// <param name="selectedColumns"></param>
        /// <returns></returns>
        private static List<String> GetDictCompatibleEPs(string dictName, string userNameToAccessTheEPs, Dictionary<String, eXPorter2Common.EColumnType> selectedColumns) {
            // Loads every column row of the EPs this user can see in the dictionary. Permissions
            // are left to the query. Each EP passes only if it has a column with the same
            // description and type for every required column.
            dsImport.EPSelectedColumnsDataTable dt;
            using(var tableAdapter = AdapterManager.Create<eXPorter2DataSets.dsImportTableAdapters.EPSelectedColumnsTableAdapter>()) {
                dt = tableAdapter.GetDataByDictName(dictName, userNameToAccessTheEPs);
            };

            // Reduces the loaded rows to one entry per EP name, so each EP is checked once.
            DataTable distinctDt = DataTableHelper.SelectDistinct(dt, dt.EPNameColumn.ColumnName);
            List<String> availableEPList = new List<string>();

            foreach(DataRow epNameRow in distinctDt.Rows) {
                string epName = epNameRow[dt.EPNameColumn.ColumnName].ToString();
                // Check to see if this EP contains every column
                bool ok = true;

                foreach(var columnInfo in selectedColumns) {
                    string description = columnInfo.Key;
                    eXPorter2Common.EColumnType type = columnInfo.Value;

                    // Filters the loaded table in memory. Names and descriptions have their quotes
                    // escaped, and the column type is compared as its integer value. For example,
                    // an EP with a column described as Amount whose type differs from the required
                    // one fails the check.
                    bool exists = dt.Select(String.Format("{0}='{1}' AND {2}='{3}' AND {4}={5}",
                        dt.EPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(epName),
                        dt.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(description),
                        dt.ColumnTypeColumn.ColumnName, (int)type)).Length > 0;

                    if(!exists) {
                        ok = false;
                        break;
                    }
                }

                if(ok) {
                    availableEPList.Add(epName);
                }
            }

            availableEPList.Sort();
            return availableEPList;
        }
        #endregion

        #region SetDictReplaceableEPs_buffer
        /// <summary>
        /// Stores the list in the per-request dictionary created by the matching Get call. The
        /// dictionary is not created here.
        /// </summary>
        private static void SetDictReplaceableEPs_buffer(string dictName, string userName, List<string> epNames) {
            string ctxKey = GetContextKey();
            string dictKey = GetDictKey(dictName, userName);

            var dict = HttpContext.Current.Items[ctxKey] as Dictionary<string, List<string>>;
            dict[dictKey] = epNames;
        }
        #endregion

        #region GetStoredRowInfoOrCreateNew

        /// <summary>
        /// Try to retrieve the row info (from buffer or creating it new )
        /// Data is stored into the ViewState
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <returns></returns>
        private RowInfo GetStoredRowInfoOrCreateNew(int rowIndex, out List<string> replaceableEPNames, out List<string> compatibleEPNames, out bool allowUpdate) {
            // Clears the out values first, so a new dictionary returns no candidates and no update
            // flag.
            replaceableEPNames = null;
            compatibleEPNames = null;
            allowUpdate = false;

            EPImportSettings epImportSettings = this.sessionEPImportSettings;
            LPImportSettings lpImportSettings = this.sessionLPImportSettings;
            EPImportItem epImportItem = epImportSettings.GetSelectedItems(EPImportItem.ESel.selected).ElementAt(rowIndex);
            DictImportItem dictImportItem = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true);

            /*
             * Default calculation of the row info
             */
            string epName;
            EReportItemImportAction? action;
            // On first sight the name is the item's new EP name if set, otherwise its original
            // name. The action is the item's own action, which may be null. Later calls reuse what
            // was stored for this index.
            if(!rowInfoDict.ContainsKey(rowIndex)) {
                epName = epImportItem.newEPName != null ? epImportItem.newEPName : epImportItem.xepEPImport.epName;
                action = ((ReportImportItem)epImportItem).action;
            } else {
                RowInfo rowInfo = rowInfoDict[rowIndex];
                epName = rowInfo.epName;
                action = rowInfo.action;
            }

            bool found = false;
            bool foundCompatible = false;
            // Candidate lists are computed on every call, even for stored rows, because row
            // binding needs them to fill the dropdowns.
            if(dictImportItem.updateExistingDict.Value) {
                /*
                 * Import EPs into an existing dictionary
                 */
                UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index);

                // For how to establish compatibility between EPs - the owner can not be mapped on the original one
                // we use the one on the current user
                string mappedOwner = epImportItem.GetOwnerMappedToLocaluser(userMapSettings);
                // Replaceable EPs are those the mapped local owner may overwrite in the new
                // dictionary. found records whether the row's current name is among them.
                replaceableEPNames = GetDictReplaceableEPs(dictImportItem.NewDictName, mappedOwner, this.sessionLPImportSettings);
                if(replaceableEPNames.Count > 0) {
                    allowUpdate = true;

                    if(replaceableEPNames.Contains(epName)) {
                        found = true;
                    }
                }

                if(Parameters.importType != EImportType.Ep) {
                    /*
                     * Import LPs or Dashboards on an existing dictionary
                     */
                    var lpImportItems = lpImportSettings.GetSelectedLPsUsingEP(epImportItem.xepEPImport.epName, epImportItem.xepEPImport.xepReport.dictName);
                    // The compatible EP must be usable by the owners of every selected LP that
                    // uses this EP, so their owners are passed together to the intersecting
                    // overload.
                    var owners = lpImportSettings.GetOwners(lpImportItems);
                    compatibleEPNames = GetDictCompatibleEPs(dictImportItem.NewDictName, owners, epImportItem.xepEPImport.xepReport.xepReportTables);

                    if(compatibleEPNames.Count > 0) {
                        allowUpdate = true;

                        if(compatibleEPNames.Contains(epName)) {
                            foundCompatible = true;
                        }
                    }
                }
            }

            /*
             * Calculate preferred selection (replace or create) only if not recalculating a row once rendered
             */
            if(!rowInfoDict.ContainsKey(rowIndex)) {
                // A default action is chosen only when the item has none. If the name matches both
                // lists, preferReplace decides: for example, with preferReplace false the action
                // is UseExisting. Otherwise Replace beats UseExisting, and Create is the fallback.
                if(action == null) {
                    ImportSettings settings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);

                    bool preferReplace = settings.preferReplace;

                    if(found && foundCompatible) {
                        action = preferReplace ? EReportItemImportAction.Replace : EReportItemImportAction.UseExisting;
                    } else {
                        action = found ?
                                    EReportItemImportAction.Replace :
                                            foundCompatible ?
                                                EReportItemImportAction.UseExisting :
                                                EReportItemImportAction.Create;
                    }
                }

                // Stored only on first computation, so a choice the user made on a rendered row is
                // never replaced by the default.
                rowInfoDict[rowIndex] = new RowInfo(epName, action.Value);
            }
            return rowInfoDict[rowIndex];
        }

        #endregion

        #region ButtonBack
        /// <summary>
        /// Errors are shown as an alert next to the clicked control rather than propagated.
        /// </summary>
        protected void ButtonBack_Click(Object sender, EventArgs e) {
            try {
                (this.Page as ImportEPStep3).GoBack();
            } catch(Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion

        #region ButtonImport
        protected void ButtonImport_Click(Object sender, EventArgs e) {
            try {
                // Anchored at both ends, so the whole name must match the valid object name
                // pattern.
                Regex nameRegex = new Regex("^" + Resources.RegexStrings.ValidObjectName + "$");
                EPImportSettings epImportSettings = this.sessionEPImportSettings;
                List<EPImportItem> epImportItems = epImportSettings.GetSelectedItems(EPImportItem.ESel.selected);
                List<RowInfo> rowInfos = new List<RowInfo>();
                // Walks every selected item, including rows on other pages, through
                // GetOrGatherData. This also saves the current page's edits. The first invalid row
                // stops the loop.
                for(int i = 0; i < epImportItems.Count; i++) {
                    RowInfo rowInfo = this.GetOrGatherData(i);
                    // A Create name must match the pattern, and null counts as empty. Replace and
                    // UseExisting need only a non-empty name picked from the list.
                    if(rowInfo.action == EReportItemImportAction.Create ? !nameRegex.IsMatch(rowInfo.epName ?? "") : String.IsNullOrEmpty(rowInfo.epName)) {
                        // Moves the grid to the page that holds the invalid row, so the user sees
                        // it when the alert shows.
                        this.GoToPageWithRowIndex(i);
                        WebUtils.Alert(String.Format(this.GetLocalResourceObject("NotValidEPNameMessage").ToString(), rowInfo.epName), "InvalidEPName", this.ButtonImport);
                        return;
                    }
                    rowInfos.Add(rowInfo);
                }
                // The choices are written into the items only after all of them pass validation,
                // so a failed validation leaves the items unchanged.
                for(int i = 0; i < epImportItems.Count; i++) {
                    epImportItems[i].action = rowInfos[i].action;
                    epImportItems[i].newEPName = rowInfos[i].epName;
                }

                // Conflict checking runs on the updated items. A non-null message stops the step,
                // but the items keep the written choices.
                string conflicts = ConflictManager.CheckConflicts_EPs(epImportItems, epImportSettings.dictImportSettings);
                if(conflicts != null) {
                    WebUtils.Alert(conflicts, "Conflict", this.ButtonImport);
                    return;
                }
                // The variables are reselected for the final choices before the wizard advances.
                SelectVariables(epImportSettings, SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index));
                (this.Page as ImportEPStep3).GoNext();
            } catch(Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Selects the variables the imported reports use (EPs and views not replaced by existing ones,
        /// with the views they read), each with the new owner of its report.
        /// </summary>
        public static void SelectVariables(EPImportSettings epImportSettings, UserMapSettings userMapSettings) {
            // Gathers, by lower-cased dictionary name, the lower-cased names of selected views
            // that will be imported rather than reused. Report variables are collected against
            // this set.
            Dictionary<string, List<string>> allowedDictViews = new Dictionary<string, List<string>>();
            foreach(ViewImportItem view in epImportSettings.viewImportsSettings.GetSelectedItems()) {
                if(view.action != EReportItemImportAction.UseExisting) {
                    string dictName = view.xepViewImport.xepReport.dictName.ToLower();
                    if(!allowedDictViews.ContainsKey(dictName)) {
                        allowedDictViews[dictName] = new List<string>();
                    }
                    allowedDictViews[dictName].Add(view.xepViewImport.viewName.ToLower());
                }
            }
            CVariableRefSetDict ownerVarNames = new CVariableRefSetDict();
            // Only reports that will be imported, not reused, add their variables. Each is
            // referenced by its dictionary and original EP name.
            foreach(EPImportItem ep in epImportSettings.GetSelectedItems()) {
                if(ep.action != EReportItemImportAction.UseExisting) {
                    XEPReport_Import report = ep.xepEPImport.xepReport;
                    report.GetVariableNames(ownerVarNames, epImportSettings.variableImportsSettings, epImportSettings.viewImportsSettings,
                        new CReportRef(report.dictName, ep.xepEPImport.epName, null), allowedDictViews, false);
                }
            }
            // Clears every previous selection first, so variables no longer used by any imported
            // report end up deselected.
            epImportSettings.variableImportsSettings.DeselectAll();
            epImportSettings.variableImportsSettings.SelectVariablesAndAssignOwners(ownerVarNames, epImportSettings, userMapSettings);
        }
        #endregion

        #region GoToPageWithRowIndex

        /// <summary>
        /// Finds the page that holds an absolute row index. For example, row 23 with page size 10
        /// gives ceil(24 / 10) - 1 = 2, and row 0 gives 0. The grid is rebound and its update panel
        /// refreshed only when the page actually changes.
        /// </summary>
        private void GoToPageWithRowIndex(int rowIndex) {
            int pageSize = this.GridViewEPs.PageSize;
            int pageIndex = Math.Max((int)Math.Ceiling(((double)rowIndex + 1) / (double)pageSize) - 1, 0);

            if(this.GridViewEPs.PageIndex != pageIndex) {
                this.GridViewEPs.PageIndex = pageIndex;
                GridViewEPs.MyDataBind();
                UpdatePanel2.Update();
            }
        }
        #endregion

        /// <summary>
        /// Registers the client manager's OnLoad call on every prerender, under a single key for
        /// the grid.
        /// </summary>
        protected override void OnPreRender(EventArgs e) {
            String script = String.Format("exp_epImportManager.OnLoad();\r\n");
            ScriptManager.RegisterStartupScript(GridViewEPs, typeof(String), "EXP_OnLoad", script, true);

            base.OnPreRender(e);
        }

        #region Guide methods
        /// <summary>
        /// Returns the local resource for the page title, or null if that resource is missing.
        /// </summary>
        public Object GetPageTitle() {
            return this.GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
