/*
 * Lets the user decide, for each view and EP that an import brings along as a subreport, whether
 * to create it under a new name, replace a local report, or use an existing local one instead.
 * Rows come from the import settings held in session, which are found through ImportParams and may
 * be nested under LP or DASH settings. Each row's choice is kept in view state under its real row
 * index, meaning page index times page size plus the row's position on its page. The choice is
 * gathered from the posted controls before the grid changes pages, so choices on pages that are
 * not displayed survive. When the user presses Import, every choice is written back into the
 * session import items, names and conflicts are checked, and the wizard moves on. Startup scripts
 * hand the client-side exp_subReportImportManager the row controls' client ids, the local report
 * lists and the parent links between rows.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Controls;
using eXPorter2Configuration;

using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;

using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public partial class ImportSubReportCtrl : eControl
    {

        /// <summary>
        /// Runs on every request. Without import parameters there is nothing to show, so the user
        /// is sent back to the main panel's redirect address.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Parameters == null)
            {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
            }
            // The grid's delegates must be attached on every request, postbacks included. The grid
            // then has a data source whenever it rebinds, and it saves the current page's choices
            // through GatherData before it switches to another page.
            GridViewSubReports.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);
            GridViewSubReports.onBeforePageIndexChangeDelegate = new SortGridView.OnBeforePageIndexChangeDelegate(GatherData);
            // Binding and the title happen only on the first load. On postbacks the rows, view
            // state and registered client data carry the state instead.
            if (!IsPostBack)
            {
                MyDataBind();
                SetTitle();
            }
        }

        //********************************************************************************
        // Parameters
        //********************************************************************************
        private ImportParams Parameters
        {
            get
            {
                // Reads the parameters from the hosting page, so the control only works inside an
                // ImportSubReport page; any other page type makes the cast throw.
                return ((ImportSubReport)this.Page).Parameters;
            }
        }

        //*********************************************************************
        // SetTitle
        //*********************************************************************
        private void SetTitle()
        {
            // Picks the localized title resource key from the import type. The same control
            // therefore serves EP, LP and dashboard imports.
            string title = string.Empty;
            object obj = null;
            if (Parameters.importType == EImportType.EP)
                title = "ImportEPsTitle";
            else if (Parameters.importType == EImportType.LP)
                title = "ImportLPsTitle";
            else if (Parameters.importType == EImportType.DASH)
                title = "ImportDashboardsTitle";

            obj = GetLocalResourceObject(title);
            // The label is written only when a resource object is found; otherwise it keeps its
            // markup text.
            if (obj != null)
            {
                string str = obj.ToString();
                // The resource text is passed through FillStepInfo with the page's base type
                // before it is shown.
                str = Parameters.FillStepInfo(str, Page.GetType().BaseType);
                this.LabelTitle.Text = str;
            }
        }

        private LPImportSettings sessionLPImportSettings
        {
            get
            {
                // LP settings sit at the top level of an LP import and inside the dashboard
                // settings of a DASH import. An EP import has none, and neither does a DASH import
                // whose session entry is missing; both give null.
                if (Parameters.importType == EImportType.LP)
                {
                    LPImportSettings importSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(
                        this.Parameters.index);
                    return importSettings;
                }
                else if (Parameters.importType == EImportType.DASH)
                {
                    DashImportSettings importSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(
                        this.Parameters.index);
                    if (importSettings != null)
                    {
                        return importSettings.lpImportSettings;
                    }
                }
                return null;
            }
        }

        private EPImportSettings sessionEPImportSettings
        {
            get
            {
                // Walks down the nesting to the EP settings: directly for EP, via the LP settings
                // for LP, and via dashboard then LP for DASH. Every session lookup uses
                // Parameters.index.
                EPImportSettings epImportSettings = null;
                if (Parameters.importType == EImportType.EP)
                {
                    epImportSettings = SessionSettingsManager<EPImportSettings>.GetFromSession(
                        this.Parameters.index);
                }
                else if (Parameters.importType == EImportType.LP)
                {
                    LPImportSettings importSettings = SessionSettingsManager<LPImportSettings>.GetFromSession(
                        this.Parameters.index);
                    if (importSettings != null)
                    {
                        epImportSettings = importSettings.epImportSettings;
                    }
                }
                else if (Parameters.importType == EImportType.DASH)
                {
                    DashImportSettings importSettings = SessionSettingsManager<DashImportSettings>.GetFromSession(
                        this.Parameters.index);
                    if (importSettings != null && importSettings.lpImportSettings != null)
                    {
                        epImportSettings = importSettings.lpImportSettings.epImportSettings;
                    }
                }
                // If no EP settings can be reached the user is redirected. The callers dereference
                // the result straight away, so they rely on it being present.
                if (epImportSettings == null)
                {
                    HistoryManager.Redirect(MainPanel.GetRedirectAddress(), true);
                }
                return epImportSettings;
            }
        }

        // **************************** viewstate stuff ***********************************
        private Dictionary<int, SubReportRowInfo> subReportRowInfoDict
        {
            get
            {
                // Created lazily and put back into ViewState at once, so later changes to the same
                // dictionary instance persist across postbacks. Keys are real row indices that
                // span all grid pages, so SubReportRowInfo has to be a type that view state can
                // store.
                Dictionary<int, SubReportRowInfo> subReportRowInfoDict = ViewState["subReportRowInfoDict"] as Dictionary<int, SubReportRowInfo>;
                if (subReportRowInfoDict == null)
                {
                    subReportRowInfoDict = new Dictionary<int, SubReportRowInfo>();
                    ViewState["subReportRowInfoDict"] = subReportRowInfoDict;
                }
                return subReportRowInfoDict;
            }
        }

        private SubReportRowInfo GetOrGatherData(int rowIndex)
        {
            // Returns the current choice for any real row index. Rows on the displayed page are
            // read fresh from their controls and stored; other rows use the stored value, or a
            // default is built and stored.
            int pageIndex = GridViewSubReports.PageIndex;
            int pageSize = GridViewSubReports.PageSize;
            // For example, with page size 10 on page index 2 the visible real indices are 20
            // through 29, and real row 23 is Rows[3]. Callers pass indices below the total row
            // count, so on a shorter last page the index still maps to an existing row.
            int firstRealIndex = pageIndex * pageSize;
            int lastRealIndex = (pageIndex + 1) * pageSize - 1;
            if (rowIndex >= firstRealIndex && rowIndex <= lastRealIndex) // visible row
            {
                GridViewRow row = GridViewSubReports.Rows[rowIndex - firstRealIndex];

                SubReportRowInfo subReportRowInfo = GatherData(row);
                subReportRowInfoDict[rowIndex] = subReportRowInfo;

                return subReportRowInfo;
            }
            else
            {
                if (subReportRowInfoDict.ContainsKey(rowIndex))
                {
                    return subReportRowInfoDict[rowIndex];
                }
                else // there is not an existing SubReportRowInfo, so we will create a new one and store it
                {
                    // The out values of the lookup are not needed here; only the stored or newly
                    // built row info matters.
                    List<string> dummy1, dummy2;
                    bool dummy3;
                    return GetStoredRowInfoOrCreateNew(rowIndex, out dummy1, out dummy2, out dummy3);
                }
            }
        }

        private void GatherData()
        {
            // Stores every displayed row's choice under its real index. Page_Load registers this
            // method as the grid's before-page-change hook, so edits on the page being left are
            // kept.
            int pageIndex = this.GridViewSubReports.PageIndex;
            int pageSize = this.GridViewSubReports.PageSize;
            foreach (GridViewRow row in this.GridViewSubReports.Rows)
            {
                int realRowIndex = pageIndex * pageSize + row.RowIndex;
                subReportRowInfoDict[realRowIndex] = GatherData(row);
            }
        }

        /// <summary>
        /// Builds a row's choice from its controls. The hidden report type field was set to "1" for
        /// EP rows in RowDataBound.
        /// </summary>
        private SubReportRowInfo GatherData(GridViewRow row)
        {
            bool isEP = this.GetHFReportType(row).Value == "1";
            RadioButton rbCreate = this.GetRBCreate(row);
            RadioButton rbReplace = this.GetRBReplace(row);
            RadioButton rbUseExisting = this.GetRBUseExisting(row);
            TextBox tbCreate = this.GetTextBoxCreate(row);
            HiddenField hfReplace = this.GetHFReplace(row);
            HiddenField hfUseExisting = this.GetHFUseExisting(row);

            // When the radio buttons are hidden, because no local report can be replaced or
            // reused, the action is always CREATE whatever their checked state. Otherwise Replace
            // wins over Use existing, and CREATE is the fallback.
            EReportItemImportAction action = ((rbCreate.Visible && rbReplace.Checked) ? EReportItemImportAction.REPLACE :
                (rbCreate.Visible && rbUseExisting.Checked) ? EReportItemImportAction.USE_EXISTING : EReportItemImportAction.CREATE);

            string reportName;
            // For CREATE the name is the trimmed text box value. For the other two actions it
            // comes from the matching hidden field, which RowDataBound fills from the dropdown
            // selection and whose client id is handed to the client script. EP and view rows take
            // their names the same way.
            if (isEP)
            {
                if (action == EReportItemImportAction.CREATE)
                {
                    reportName = tbCreate.Text.Trim();
                }
                else if (action == EReportItemImportAction.REPLACE)
                {
                    reportName = hfReplace.Value;
                }
                else
                {
                    reportName = hfUseExisting.Value;
                }
            }
            else
            {
                if (action == EReportItemImportAction.CREATE)
                {
                    reportName = tbCreate.Text.Trim();
                }
                else if (action == EReportItemImportAction.REPLACE)
                {
                    reportName = hfReplace.Value;
                }
                else
                {
                    reportName = hfUseExisting.Value;
                }
            }
            return new SubReportRowInfo(reportName, action);
        }

        private DataTable GetDataTable()
        {
            // Serves as the grid's data source delegate. It rebuilds the row list from the session
            // settings on each call.
            EPImportSettings epImportSettings = sessionEPImportSettings;

            #region gather EP and Views
            ViewImportSettings viewImportSettings = epImportSettings.viewImportsSettings;
            string epStr = GetLocalResourceObject("EP").ToString();
            string viewStr = GetLocalResourceObject("View").ToString();

            // Views are taken as selected for import, and EPs only where they are selected as
            // subreports. The same two lists drive DecodeRowIndex and ButtonImport_Click, which
            // expect view rows first and then EP rows.
            List<ViewImportItem> viewImportItems = viewImportSettings.GetSelectedItems();
            List<EPImportItem> epImportItems = epImportSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);

            // now we will create all subreports/subeps list (relative to EP)
            List<SubReportItem> subReportItems = SubReportItem.CreateList(viewImportItems, epImportItems,
                epImportSettings,
                epStr, viewStr);
            #endregion

            //******************************************
            DataTable dt = new DataTable();
            // Each row carries its name, its type label, its index within its own list and its old
            // and new dictionary names. It also carries localized texts for the row's radio
            // buttons and validation messages.
            dt.Columns.Add("ReportName");
            dt.Columns.Add("ReportType");
            // RelIndex is typed as int; RowDataBound parses it back to locate the import item
            // inside the view or EP list.
            dt.Columns.Add("RelIndex", typeof(int));
            dt.Columns.Add("OldDictName");
            dt.Columns.Add("NewDictName");
            dt.Columns.Add("IsEP");
            dt.Columns.Add("CreateNew");
            dt.Columns.Add("ReplaceExisting");
            dt.Columns.Add("UseExisting");
            dt.Columns.Add("NameMissing");
            dt.Columns.Add("NameInvalid");

            foreach (SubReportItem subReportItem in subReportItems)
            {
                DataRow dr = dt.NewRow();
                dr["ReportName"] = subReportItem.ReportName;
                dr["ReportType"] = subReportItem.ReportType;
                dr["RelIndex"] = subReportItem.RelIndex;
                dr["OldDictName"] = subReportItem.OldDictName;
                dr["NewDictName"] = subReportItem.NewDictName;
                // Stored as the string "1" or "0". RowDataBound copies it into the hidden report
                // type field, and GatherData compares it with "1".
                dr["IsEP"] = subReportItem.IsEP ? "1" : "0";
                // Each row gets either the EP or the view variant of every label text, chosen by
                // its report type.
                dr["CreateNew"] = subReportItem.IsEP ? GetLocalResourceObject("CreateNewEP") : GetLocalResourceObject("CreateNewView");
                dr["ReplaceExisting"] = subReportItem.IsEP ? GetLocalResourceObject("ReplaceExistingEP") : GetLocalResourceObject("ReplaceExistingView");
                dr["UseExisting"] = subReportItem.IsEP ? GetLocalResourceObject("UseExistingEP") : GetLocalResourceObject("UseExistingView");
                dr["NameMissing"] = subReportItem.IsEP ? GetLocalResourceObject("NameMissingEP") : GetLocalResourceObject("NameMissingView");
                dr["NameInvalid"] = subReportItem.IsEP ? GetLocalResourceObject("NameInvalidEP") : GetLocalResourceObject("NameInvalidView");

                dt.Rows.Add(dr);
            }

            return dt;
        }

        //*********************************************************************
        // MyDataBind
        //*********************************************************************
        private void MyDataBind()
        {
            // The grid is bound first; Page_Load has given it GetDataTable as its data delegate.
            // The same subreport list is then rebuilt here so the used-reports script indexes rows
            // in the same order as the grid.
            this.GridViewSubReports.MyDataBind();
            EPImportSettings epImportSettings = sessionEPImportSettings;

            #region gather EP and Views
            ViewImportSettings viewImportSettings = epImportSettings.viewImportsSettings;
            string epStr = GetLocalResourceObject("EP").ToString();
            string viewStr = GetLocalResourceObject("View").ToString();

            List<ViewImportItem> viewImportItems = viewImportSettings.GetSelectedItems();
            List<EPImportItem> epImportItems = epImportSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);

            // now we will create all subreports/subeps list (relative to EP)
            List<SubReportItem> subReportItems = SubReportItem.CreateList(viewImportItems, epImportItems,
                epImportSettings,
                epStr, viewStr);
            #endregion

            // Three startup scripts hand the client the parent links between rows and the full
            // lists of local views and local EPs.
            MyDataBindUsedReports(subReportItems, epImportSettings);
            MyDataBindAllLocalViews();
            MyDataBindAllLocalEPs();

            // now we get warning message from session
            ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(Parameters.index);
            if (importSettings.warningMsg != null)
            {
                this.LabelWarning.Text = importSettings.warningMsg;
                this.TrWarning1.Visible = true;
                this.TrWarning2.Visible = true;
            }
        }

        private void MyDataBindUsedReports(List<SubReportItem> subReportItems, EPImportSettings epImportSettings)
        {
            #region Fill parents
            // Maps each row index to the rows whose items use it directly, by testing every pair
            // of rows. A row that no other row uses gets no entry.
            Dictionary<int, List<SubReportItem>> parentDict = new Dictionary<int, List<SubReportItem>>();
            for (int i = 0; i < subReportItems.Count; i++)
            {
                SubReportItem subReportItem = subReportItems[i];
                List<SubReportItem> parents = new List<SubReportItem>();
                foreach (SubReportItem item in subReportItems)
                {
                    if (item.UsesReportDirectly(subReportItem))
                    {
                        parents.Add(item);
                    }
                }
                if (parents.Count > 0)
                {
                    parentDict[i] = parents;
                }
            }
            #endregion

            // The main EPs are the ones selected for import in their own right, as opposed to
            // those selected as subreports. A row used by one of them gets the marker -1 among its
            // parents.
            List<EPImportItem> mainEPImportItems = epImportSettings.GetSelectedItems(EPImportItem.ESel.selected);
            StringBuilder javaScript = new StringBuilder("exp_subReportImportManager.usedReports = new Array();\r\n");
            javaScript.Append("var exp_parentReportIds;\r\n");
            // Emits one EXP_UsedReport per row, in row order. Its parent array holds the indexes
            // of the using rows plus -1 for a main EP user, or is null when nothing uses the row.
            // For example, with rows [view A, view B, EP C], where C uses B and a main EP uses C,
            // the arrays are null for A, [2] for B and [-1] for C.
            for (int i = 0; i < subReportItems.Count; i++)
            {
                List<SubReportItem> parents = null;
                SubReportItem subReportItem = subReportItems[i];
                bool isChildOfMainEp = IsChildOfMainEP(subReportItem, mainEPImportItems);
                if (parentDict.TryGetValue(i, out parents))
                {
                    javaScript.Append("exp_parentReportIds = new Array();\r\n");
                    foreach (SubReportItem parent in parents)
                    {
                        // IndexOf gives the parent's position in the same list, which equals its
                        // grid row index because the grid is built from the same ordered list.
                        javaScript.Append(string.Format("exp_parentReportIds.push({0});\r\n",
                            subReportItems.IndexOf(parent)));
                    }
                }
                else if (isChildOfMainEp)
                {
                    javaScript.Append("exp_parentReportIds = new Array();\r\n");
                }
                else
                {
                    javaScript.Append("exp_parentReportIds = null;\r\n");
                }
                // This check runs after the parent array exists in both the parent and main-EP
                // branches, so the push never targets null.
                if (isChildOfMainEp) // isChildOfMainEP is based on mainEPImportItems - that only includes main EP import items
                {
                    javaScript.Append(string.Format("exp_parentReportIds.push({0});\r\n", -1));
                }
                // Every row pushes exactly one entry, so the client's usedReports index matches
                // the real row index.
                javaScript.Append("exp_subReportImportManager.usedReports.push(new EXP_UsedReport(exp_parentReportIds));\r\n");
            }
            ScriptManager.RegisterStartupScript(this, typeof(string),
                "EXP_UsedReports", javaScript.ToString(), true);
        }


        private bool IsChildOfMainEP(SubReportItem subReportItem, List<EPImportItem> mainEPImportItems)
        {
            // True when any main EP uses the row's item directly. A view item is tested against
            // the main EP's views, an EP item against its EPs, and a row with neither item is
            // never a child.
            foreach (EPImportItem mainEPItem in mainEPImportItems)
            {
                if (subReportItem.viewImportItem != null)
                {
                    if (mainEPItem.UsesViewDirectly(subReportItem.viewImportItem))
                    {
                        return true;
                    }
                }
                else if (subReportItem.epImportItem != null)
                {
                    if (mainEPItem.UsesEPDirectly(subReportItem.epImportItem))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void MyDataBindAllLocalViews()
        {
            // Sends every local view to the client as a dictionary name and view name pair. Both
            // values are escaped for a single-quoted JavaScript string.
            StringBuilder javaScript = new StringBuilder("exp_subReportImportManager.allLocalViews = new Array();\r\n");

            dsViewReport.ViewViewListDataTable dt = CManagerReport.GetWholeViewList();

            foreach (dsViewReport.ViewViewListRow viewListRow in dt)
            {
                javaScript.Append(string.Format("exp_subReportImportManager.allLocalViews.push(new EXP_LocalView('{0}', '{1}'));\r\n",
                    Common.EscapeValueForJavascript(viewListRow.DictName),
                    Common.EscapeValueForJavascript(viewListRow.ViewName)));
            }

            ScriptManager.RegisterStartupScript(this, typeof(string),
                "EXP_AllLocalViews", javaScript.ToString(), true);
        }

        private void MyDataBindAllLocalEPs()
        {
            // Same as the view list, but for every local EP, keyed for the client by dictionary
            // name and EP name.
            StringBuilder javaScript = new StringBuilder("exp_subReportImportManager.allLocalEPs = new Array();\r\n");

            dsViewReport.ViewEPListDataTable dt = CManagerReport.GetWholeEPList();

            foreach (dsViewReport.ViewEPListRow epListRow in dt)
            {
                javaScript.Append(string.Format("exp_subReportImportManager.allLocalEPs.push(new EXP_LocalEP('{0}', '{1}'));\r\n",
                    Common.EscapeValueForJavascript(epListRow.DictName),
                    Common.EscapeValueForJavascript(epListRow.EPName)));
            }

            ScriptManager.RegisterStartupScript(this, typeof(string),
                "EXP_AllLocalEPs", javaScript.ToString(), true);
        }

        //*********************************************************************
        // GetRB, ...
        //*********************************************************************
        private RadioButton GetRBCreate(GridViewRow row)
        {
            // These lookups find controls by ID inside one grid row. A control found with another
            // type makes the cast throw.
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

        private RadioButton GetRBUseExisting(GridViewRow row)
        {
            return (RadioButton)row.FindControl("RBUseExisting");
        }


        private TextBox GetTextBoxCreate(GridViewRow row)
        {
            return (TextBox)row.FindControl("TextBoxCreate");
        }

        private eDropDownList GetDDLReplace(GridViewRow row)
        {
            return (eDropDownList)row.FindControl("ddlReplace");
        }

        private eDropDownList GetDDLUseExisting(GridViewRow row)
        {
            return (eDropDownList)row.FindControl("ddlUseExisting");
        }

        private HiddenField GetHFReplace(GridViewRow row)
        {
            return (HiddenField)row.FindControl("hfReplace");
        }

        private HiddenField GetHFUseExisting(GridViewRow row)
        {
            return (HiddenField)row.FindControl("hfUseExisting");
        }

        private HiddenField GetHFReportType(GridViewRow row)
        {
            return (HiddenField)row.FindControl("hfReportType");
        }

        private HiddenField GetHFRelIndex(GridViewRow row)
        {
            return (HiddenField)row.FindControl("hfRelIndex");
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
        private AjaxControlToolkit.ValidatorCalloutExtender GetVCEUseExisting(GridViewRow row)
        {
            return (AjaxControlToolkit.ValidatorCalloutExtender)row.FindControl("ValidatorCalloutExtenderDDLUseExisting");
        }

        private string GetContextKey()
        {
            // The key under which replaceable view lists are cached in HttpContext.Items, which
            // lives for one request only.
            return CKeys.ImportSubReportReplaceableViewsBuffer;
        }

        private List<string> GetDictReplaceableViews_buffer(string dictName)
        {
            // Returns the cached list for a dictionary, or null on a miss. It always makes sure
            // the cache dictionary exists, which SetDictReplaceableViews_buffer relies on when it
            // casts the item without checking.
            string contextKey = GetContextKey();
            Dictionary<string, List<string>> buffer;
            if (HttpContext.Current.Items.Contains(contextKey))
            {
                buffer = (Dictionary<string, List<string>>)
                    HttpContext.Current.Items[contextKey];
            }
            else
            {
                buffer = new Dictionary<string, List<string>>();
                HttpContext.Current.Items.Add(contextKey, buffer);
            }
            if (buffer.ContainsKey(dictName))
            {
                // The same list instance goes to every caller in this request.
                return buffer[dictName];
            }
            return null;
        }

        /// <summary>
        /// Returns the sorted names of the dictionary's views that the import may replace: every
        /// other local report that uses the view must itself be replaced by this import. The
        /// result is cached for the rest of the request, per dictionary.
        /// </summary>
        private List<string> GetDictReplaceableViews(string dictName, EPImportSettings epImportSettings)
        {
            // Rows of the same dictionary are bound many times per request, so the database walk
            // below runs at most once per dictionary and request.
            List<string> output = GetDictReplaceableViews_buffer(dictName);
            if (output != null)
            {
                return output;
            }
            output = new List<string>();
            // First collects the IDs of local views in this dictionary that a selected view import
            // will replace. A match needs the replace action, the same view name ignoring case,
            // and the import's target dictionary being this dictionary.
            List<int> replacedIDs = new List<int>();
            dsViewReport.ViewViewListDataTable viewListDt = CManagerReport.GetViewListByDictName(dictName);
            foreach (dsViewReport.ViewViewListRow viewRow in viewListDt)
            {
                foreach (ViewImportItem item in epImportSettings.viewImportsSettings.GetSelectedItems())
                {
                    if (item.action == EReportItemImportAction.replace && string.Equals(item.newViewName, viewRow.ViewName, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(epImportSettings.dictImportSettings.GetDictItem(item.xepViewImport.xepReport.dictName, true).NewDictName, dictName, StringComparison.OrdinalIgnoreCase))
                        replacedIDs.Add(viewRow.IDReport);
                }
            }
            // Then the same for local EPs: the whole EP list is filtered to this dictionary, and
            // an EP counts when a selected EP import replaces it by name into this dictionary.
            foreach (dsViewReport.ViewEPListRow epRow in CManagerReport.GetWholeEPList())
            {
                if (!string.Equals(epRow.DictName, dictName, StringComparison.OrdinalIgnoreCase)) continue;
                foreach (EPImportItem item in epImportSettings.GetSelectedItems())
                {
                    if (item.action == EReportItemImportAction.replace && string.Equals(item.newEPName, epRow.EPName, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(epImportSettings.dictImportSettings.GetDictItem(item.xepEPImport.xepReport.dictName, true).NewDictName, dictName, StringComparison.OrdinalIgnoreCase))
                        replacedIDs.Add(epRow.IDReport);
                }
            }
            // A view is offered when nothing else uses it, or when every user is the view itself
            // or a report being replaced. For example, view 5 used only by EP 9, which is being
            // replaced, is offered; if EP 10, not replaced, also used it, the view would be left
            // out.
            foreach (dsViewReport.ViewViewListRow viewRow in viewListDt)
            {
                List<int> parentIDs = CManagerReport.GetParentReports(viewRow.IDReport);
                if (parentIDs == null || parentIDs.TrueForAll(id => id == viewRow.IDReport || replacedIDs.Contains(id)))
                {
                    output.Add(viewRow.ViewName);
                }
            }
            // Sorted by name before caching, so the Replace dropdown lists views alphabetically.
            output.Sort();
            SetDictReplaceableViews_buffer(dictName, output);
            return output;
        }

        private void SetDictReplaceableViews_buffer(string dictName, List<string> viewNames)
        {
            // Assumes the cache dictionary was already created by GetDictReplaceableViews_buffer
            // earlier in the same request.
            string contextKey = GetContextKey();
            Dictionary<string, List<string>> buffer = (Dictionary<string, List<string>>)
                HttpContext.Current.Items[contextKey];
            buffer[dictName] = viewNames;
        }

        /// <summary>
        /// return the names of the views in the given dict that are compatible with the imported view
        /// </summary>
        private static List<string> GetDictCompatibleViews(string dictName, ViewImportItem viewImportItem)
        {
            // collect columns
            // key is description (it's unrespective of table)
            Dictionary<string, EColumnType> newViewColumns = new Dictionary<string, EColumnType>();
            // Collects the required columns of the imported view: only columns that are selected
            // and not excluded count. They are keyed by description, so when two tables share a
            // description the later column's type wins.
            foreach (XEPReportTable_Import table in viewImportItem.xepViewImport.xepReport.xepReportTables)
            {
                foreach (XEPReportColumn_Import xepColumn in table.GetColumns())
                {
                    if (xepColumn.xepReportColumnInfo.isSelected && !xepColumn.xepReportColumnInfo.exclude)
                    {
                        newViewColumns[xepColumn.xepReportColumnInfo.description] = xepColumn.xepReportColumnInfo.columnType;
                    }
                }
            }
            dsImport.ViewSelectedColumnsDataTable columnsDataTable;
            // Loads every selected column of every view in the target dictionary, then disposes
            // the adapter as soon as the data is read.
            using (eXPorter2DataSets.dsImportTableAdapters.ViewSelectedColumnsTableAdapter adapter = AdapterManager.Create<eXPorter2DataSets.dsImportTableAdapters.ViewSelectedColumnsTableAdapter>())
            {
                columnsDataTable = adapter.GetDataByDictName(dictName);
            }
            // One row per distinct view name; each is tested against the required columns.
            DataTable viewsDataTable = DataTableHelper.SelectDistinct(columnsDataTable, columnsDataTable.ViewNameColumn.ColumnName);
            List<string> result = new List<string>();
            foreach (DataRow row in viewsDataTable.Rows)
            {
                string viewName = row[columnsDataTable.ViewNameColumn.ColumnName].ToString();
                bool compatible = true;
                // A local view is compatible when it has a column with the same description and
                // type for every required column; extra local columns do not matter. If no column
                // is required, every view in the dictionary is compatible. The first missing
                // column ends the test for that view.
                foreach (var entry in newViewColumns)
                {
                    string colDesc = entry.Key;
                    EColumnType colType = entry.Value;
                    // The view name and description are escaped for the single quotes of the
                    // DataTable filter expression; the column type is compared as its integer
                    // value.
                    bool columnFound = columnsDataTable.Select(string.Format("{0}='{1}' AND {2}='{3}' AND {4}={5}",
                        columnsDataTable.ViewNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(viewName),
                        columnsDataTable.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(colDesc),
                        columnsDataTable.ColumnTypeColumn.ColumnName, (int)colType)).Length > 0;
                    if (!columnFound)
                    {
                        compatible = false;
                        break;
                    }
                }
                if (compatible)
                {
                    result.Add(viewName);
                }
            }
            // Sorted so the Use existing dropdown lists names alphabetically.
            result.Sort();
            return result;
        }


        //*********************************************************************
        //*********************************************************************
        private void DecodeRowIndex(int rowIndex, EPImportSettings epImportSettings,
            out bool isEP, out int relIndex)
        {
            // Recomputes the view and EP counts from the current session selection and delegates
            // the decoding; the result is only right while that selection matches the grid's rows.
            ViewImportSettings viewImportSettings = epImportSettings.viewImportsSettings;
            List<ViewImportItem> viewImportItems = viewImportSettings.GetSelectedItems();
            List<EPImportItem> epImportItems = epImportSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);
            int viewsCount = viewImportItems.Count;
            int epsCount = epImportItems.Count;
            DecodeRowIndex(rowIndex, viewsCount, epsCount, out isEP, out relIndex);
        }

        /// <summary>
        /// Rows of views come first, then rows of EPs.
        /// </summary>
        /// <param name="rowIndex">the real row index in the grid</param>
        /// <param name="isEP">whether the row is of an EP</param>
        /// <param name="relIndex">the row index relative to the views or to the EPs</param>
        private void DecodeRowIndex(int rowIndex, int viewsCount, int epsCount,
            out bool isEP, out int relIndex)
        {
            // For example, with 3 views and 2 EPs, real row 1 is view 1, and real row 4 is EP 1 (4
            // minus 3). Indices past the last EP are not checked here.
            if (rowIndex < viewsCount)
            {
                isEP = false;
                relIndex = rowIndex;
                return;
            }
            else
            {
                isEP = true;
                int epIndex = rowIndex - viewsCount;
                relIndex = epIndex;
            }
        }

        /// <summary>
        /// First we check if a stored SubReportRowInfo availabe. If it is so, we return it.
        /// Oterwise, we setup a SubReportRowInfo (based on ImportSettings + existing reports + user settings)
        /// and store it, and return it.
        /// </summary>
        private SubReportRowInfo GetStoredRowInfoOrCreateNew(int rowIndex,
            out List<string> replaceableReportNames,
            out List<string> compatibleReportNames, out bool allowUpdate)
        {

            // The out lists stay null unless the row's dictionary allows updating existing
            // reports. RowDataBound reads them only inside that same condition.
            replaceableReportNames = null;
            compatibleReportNames = null;

            allowUpdate = false;

            #region read all required data from session
            EPImportSettings epImportSettings = sessionEPImportSettings;
            LPImportSettings lpImportSettings = sessionLPImportSettings;

            ViewImportSettings viewImportSettings = epImportSettings.viewImportsSettings;
            DictImportItem dictImportItem;
            string reportName;
            EReportItemImportAction? action;
            #endregion

            bool replaceableExist = false; // temp
            bool compatibleExist = false; // temp

            bool isEP; // isEp means "current exp_subreport info is of EP"
            int relIndex; // the index (relative to isEP)
            // The real row index tells both which list the item is in and its position there.
            DecodeRowIndex(rowIndex, epImportSettings, out isEP, out relIndex);

            if (isEP)
            {
                // The default name is the name chosen earlier, or else the name in the import. The
                // action comes from the import item and may be null. A choice stored in view state
                // replaces both.
                EPImportItem epImportItem = epImportSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport)[relIndex];
                dictImportItem = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true);
                if (!this.subReportRowInfoDict.ContainsKey(rowIndex))
                {
                    reportName = epImportItem.newEPName != null ? epImportItem.newEPName : epImportItem.xepEPImport.epName;
                    action = epImportItem.action;
                }
                else
                {
                    SubReportRowInfo sri = this.subReportRowInfoDict[rowIndex];
                    reportName = sri.reportName;
                    action = sri.action;
                }

                UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index);
                string mappedOwner = epImportItem.GetOwnerMappedToLocaluser(userMapSettings);
                // Candidates exist only when the import updates an existing dictionary; the
                // nullable flag must have a value here. Replaceable and compatible EPs are looked
                // up for the owner the EP maps to locally.
                if (dictImportItem.updateExistingDict.Value)
                {
                    replaceableReportNames = ImportEPStep3Ctrl.GetDictReplaceableEPs(dictImportItem.NewDictName, mappedOwner, lpImportSettings);
                    // Replace and Use existing are offered once either list has at least one
                    // entry. A flag is also set when the row's current name is in that list, which
                    // drives the default below.
                    if (replaceableReportNames.Count > 0)
                    {
                        // There is at least one replaceable report, so we allow Replace and UseExisting
                        allowUpdate = true;
                        if (replaceableReportNames.Contains(reportName))
                        {
                            replaceableExist = true;
                        }
                    }
                    List<string> mappedOwners = new List<string>() { mappedOwner };
                    compatibleReportNames = ImportEPStep3Ctrl.GetDictCompatibleEPs(dictImportItem.NewDictName, mappedOwners, epImportItem.xepEPImport.xepReport.xepReportTables);
                    if (compatibleReportNames.Count > 0)
                    {
                        // There is at least one compatible report, so we allow Replace and UseExisting
                        allowUpdate = true;
                        if (compatibleReportNames.Contains(reportName))
                        {
                            compatibleExist = true;
                        }
                    }
                }
            }
            else
            {
                // View rows follow the same steps as EP rows, with no owner mapping. They use this
                // control's own replaceable and compatible view lookups.
                ViewImportItem viewImportItem = viewImportSettings.GetSelectedItems()[relIndex];
                dictImportItem = epImportSettings.dictImportSettings.GetDictItem(viewImportItem.xepViewImport.xepReport.dictName, true);
                if (!this.subReportRowInfoDict.ContainsKey(rowIndex))
                {
                    reportName = viewImportItem.newViewName != null ? viewImportItem.newViewName : viewImportItem.xepViewImport.viewName;
                    action = viewImportItem.action;
                }
                else
                {
                    SubReportRowInfo sri = this.subReportRowInfoDict[rowIndex];
                    reportName = sri.reportName;
                    action = sri.action;
                }

                if (dictImportItem.updateExistingDict.Value)
                {
                    replaceableReportNames = GetDictReplaceableViews(
                         dictImportItem.NewDictName, epImportSettings);
                    if (replaceableReportNames.Count > 0)
                    {
                        // There is at least one replaceable report, so we allow Replace and UseExisting
                        allowUpdate = true;
                        if (replaceableReportNames.Contains(reportName))
                        {
                            replaceableExist = true;
                        }
                    }
                    compatibleReportNames = GetDictCompatibleViews(
                        dictImportItem.NewDictName, viewImportItem);
                    if (compatibleReportNames.Count > 0)
                    {
                        // There is at least one compatible report, so we allow Replace and UseExisting
                        allowUpdate = true;
                        if (compatibleReportNames.Contains(reportName))
                        {
                            compatibleExist = true;
                        }
                    }
                }
            }

            // A row's info is created once and stored; later calls return the stored info
            // unchanged, although the candidate lists are rebuilt for the caller each time.
            if (!this.subReportRowInfoDict.ContainsKey(rowIndex))
            {
                // A default action is chosen only when the import item has none. An action already
                // on the item is kept.
                if (action == null)
                {
                    // we have to create a SubReportRowInfo (based on ImportSettings + existing reports + user settings + storing)
                    ImportSettings importSettings = SessionSettingsManager<ImportSettings>.GetFromSession(this.Parameters.index);
                    bool preferReplace = importSettings.preferReplace;
                    // When the current name is both replaceable and compatible, the session
                    // preference decides between REPLACE and USE_EXISTING. Otherwise the first
                    // that applies wins: replaceable gives REPLACE, compatible gives USE_EXISTING,
                    // and neither gives CREATE. For example, a name only in the compatible list
                    // with no stored action becomes USE_EXISTING.
                    if (replaceableExist && compatibleExist != false)
                    {
                        action = preferReplace ? EReportItemImportAction.REPLACE : EReportItemImportAction.USE_EXISTING;
                    }
                    else
                    {
                        action = replaceableExist ? EReportItemImportAction.REPLACE :
                                    compatibleExist ? EReportItemImportAction.USE_EXISTING : EReportItemImportAction.CREATE;
                    }
                }
                this.subReportRowInfoDict[rowIndex] = new SubReportRowInfo(reportName, action.Value);
            }

            return this.subReportRowInfoDict[rowIndex];
        }

        //******************************************************************
        //
        //******************************************************************
        protected void GridViewSubReports_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            string scriptAfterFilteringPage;
            // Data rows have a row index of 0 or more; header and footer rows have -1 and only
            // emit a reset of the client manager.
            if (e.Row.RowIndex >= 0)
            {
                EPImportSettings epImportSettings = sessionEPImportSettings;
                LPImportSettings lpImportSettings = sessionLPImportSettings;

                int pageIndex = ((GridView)sender).PageIndex;
                int pageSize = ((GridView)sender).PageSize;
                // The real index spans all pages. For example, the third row on page index 1 with
                // page size 10 is real row 12.
                int rowIndex = pageIndex * pageSize + e.Row.RowIndex;

                ViewImportSettings viewImportSettings = epImportSettings.viewImportsSettings;

                RadioButton rbCreate = this.GetRBCreate(e.Row);
                TextBox tbCreate = this.GetTextBoxCreate(e.Row);
                RadioButton rbReplace = this.GetRBReplace(e.Row);
                eDropDownList ddlReplace = this.GetDDLReplace(e.Row);
                RadioButton rbUseExisting = this.GetRBUseExisting(e.Row);
                eDropDownList ddlUseExisting = this.GetDDLUseExisting(e.Row);
                HiddenField hfReplace = this.GetHFReplace(e.Row);
                HiddenField hfUseExisting = this.GetHFUseExisting(e.Row);

                // The row type and the index within its list come from the bound table. The hidden
                // fields keep them in the posted row so GatherData can read the row type back.
                DataRow dr = ((DataRowView)e.Row.DataItem).Row;

                bool isEP = dr["IsEP"].ToString() == "1";
                int relIndex = int.Parse(dr["RelIndex"].ToString());

                this.GetHFReportType(e.Row).Value = dr["IsEP"].ToString();
                this.GetHFRelIndex(e.Row).Value = relIndex.ToString();

                List<string> replaceableReportNames; // available names that user can replace these SubReports/SubEps with
                List<string> compatibleReportNames; // available names that user can use instead of these Reports/Eps
                bool allowUpdate; // allowing Replace or UseExisting

                // get or create/get subReportRowInfo
                SubReportRowInfo subReportRowInfo = this.GetStoredRowInfoOrCreateNew(rowIndex,
                    out replaceableReportNames, out compatibleReportNames, out allowUpdate);

                DictImportItem dictImportItem;
                if (isEP)
                {
                    EPImportItem epImportItem = epImportSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport)[relIndex];
                    dictImportItem = epImportSettings.dictImportSettings.GetDictItem(epImportItem.xepEPImport.xepReport.dictName, true);
                    ddlUseExisting.EmptyItemText = GetLocalResourceObject("SelectEP").ToString();
                    ddlReplace.EmptyItemText = GetLocalResourceObject("SelectEP").ToString();

                    // The text box always shows the current name, so switching to Create starts
                    // from it.
                    tbCreate.Text = subReportRowInfo.reportName;
                    UserMapSettings userMapSettings = SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index);
                    // The dropdowns are filled only when the dictionary is being updated and there
                    // are candidates. The stored name is preselected, and the hidden field gets
                    // the selection only when one results, so GatherData reads a listed name for
                    // Replace or Use existing.
                    if (dictImportItem.updateExistingDict.Value)
                    {
                        if (replaceableReportNames.Count > 0) // Setting Replace DropDownList
                        {
                            allowUpdate = true;
                            ddlReplace.DataSource = replaceableReportNames;
                            ddlReplace.DataBind();

                            // select a good entity in ladrop
                            ddlReplace.SelectedValue = subReportRowInfo.reportName;
                            if (ddlReplace.SelectedIndex >= 0)
                            {
                                hfReplace.Value = ddlReplace.SelectedValue;
                            }
                        }
                        if (compatibleReportNames.Count > 0) // Setting UseExisting DropDownList
                        {
                            allowUpdate = true;
                            ddlUseExisting.DataSource = compatibleReportNames;
                            ddlUseExisting.DataBind();

                            // select a good entity in ladrop
                            ddlUseExisting.SelectedValue = subReportRowInfo.reportName;
                            if (ddlUseExisting.SelectedIndex >= 0)
                            {
                                hfUseExisting.Value = ddlUseExisting.SelectedValue;
                            }

                        }
                    }
                    // Exactly one radio button matches the stored action.
                    rbCreate.Checked = subReportRowInfo.action == EReportItemImportAction.CREATE;
                    rbReplace.Checked = subReportRowInfo.action == EReportItemImportAction.REPLACE;
                    rbUseExisting.Checked = subReportRowInfo.action == EReportItemImportAction.USE_EXISTING;
                }
                else
                {
                    // View rows mirror the EP branch, except that the dropdowns' empty item asks
                    // for a view.
                    ViewImportItem viewImportItem = viewImportSettings.GetSelectedItems()[relIndex];
                    dictImportItem = epImportSettings.dictImportSettings.GetDictItem(viewImportItem.xepViewImport.xepReport.dictName, true);
                    ddlUseExisting.EmptyItemText = GetLocalResourceObject("SelectView").ToString();
                    ddlReplace.EmptyItemText = GetLocalResourceObject("SelectView").ToString();

                    tbCreate.Text = subReportRowInfo.reportName;

                    if (dictImportItem.updateExistingDict.Value)
                    {
                        if (replaceableReportNames.Count > 0) // Setting Replace DropDownList
                        {
                            allowUpdate = true;
                            ddlReplace.DataSource = replaceableReportNames;
                            ddlReplace.DataBind();

                            // select a good entity in ladrop
                            ddlReplace.SelectedValue = subReportRowInfo.reportName;
                            if (ddlReplace.SelectedIndex >= 0)
                            {
                                hfReplace.Value = ddlReplace.SelectedValue;
                            }
                        }
                        if (compatibleReportNames.Count > 0) // Setting UseExisting DropDownList
                        {
                            allowUpdate = true;
                            ddlUseExisting.DataSource = compatibleReportNames;
                            ddlUseExisting.DataBind();

                            // select a good entity in ladrop
                            ddlUseExisting.SelectedValue = subReportRowInfo.reportName;
                            if (ddlUseExisting.SelectedIndex >= 0)
                            {
                                hfUseExisting.Value = ddlUseExisting.SelectedValue;
                            }

                        }
                    }
                    rbCreate.Checked = subReportRowInfo.action == EReportItemImportAction.CREATE;
                    rbReplace.Checked = subReportRowInfo.action == EReportItemImportAction.REPLACE;
                    rbUseExisting.Checked = subReportRowInfo.action == EReportItemImportAction.USE_EXISTING;
                }

                #region allowUpdate
                // Note: if we don't allow update, only the create label is shown.
                if (!allowUpdate)
                {
                    // With nothing to replace or reuse, the radio buttons and dropdowns are hidden
                    // and only the Create label shows. GatherData then treats the row as CREATE
                    // because rbCreate is invisible.
                    rbCreate.Visible = false;
                    rbReplace.Visible = false;
                    rbUseExisting.Visible = false;
                    ddlReplace.Visible = false;
                    ddlUseExisting.Visible = false;

                    this.GetLabelCreate(e.Row).Visible = true;
                }
                #endregion

                #region ValidatorCalloutExtenders
                // The validator callout extenders are fetched only so their client ids can be
                // passed to the client script.
                AjaxControlToolkit.ValidatorCalloutExtender vceCreate = this.GetVCECreate(e.Row);
                AjaxControlToolkit.ValidatorCalloutExtender vceCreate2 = this.GetVCECreate2(e.Row);
                AjaxControlToolkit.ValidatorCalloutExtender vceReplace = this.GetVCEReplace(e.Row);
                AjaxControlToolkit.ValidatorCalloutExtender vceUseExisting = this.GetVCEUseExisting(e.Row);
                #endregion

                #region Client side events attach
                // The client handlers receive the page-relative row index. It addresses the
                // per-row id arrays below, which are pushed in the order rows are bound.
                rbCreate.Attributes["onclick"] = string.Format(
                    "javascript: exp_subReportImportManager.OnRBCreateClick({0})", e.Row.RowIndex);
                rbReplace.Attributes["onclick"] = string.Format(
                    "javascript: exp_subReportImportManager.OnRBReplaceClick({0})", e.Row.RowIndex);
                rbUseExisting.Attributes["onclick"] = string.Format(
                     "javascript: exp_subReportImportManager.OnRBUseExistingClick({0})", e.Row.RowIndex);

                ddlReplace.Attributes["onchange"] = string.Format(
                     "javascript: exp_subReportImportManager.OnDDLReplaceChange({0})", e.Row.RowIndex);
                ddlUseExisting.Attributes["onchange"] = string.Format(
                    "javascript: exp_subReportImportManager.OnDDLUseExistingChange({0})", e.Row.RowIndex);

                // setting javascript variables
                StringBuilder script = new StringBuilder();
                // Each data row appends its control ids to the client manager's arrays. The arrays
                // must be pushed in the same order for every row so that one index addresses the
                // same row in all of them.
                script.Append(string.Format("exp_subReportImportManager.rbCreate_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(rbCreate.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.textBoxCreate_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(tbCreate.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.rbReplace_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(rbReplace.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.ddlReplace_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(ddlReplace.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.rbUseExisting_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(rbUseExisting.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.ddlUseExisting_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(ddlUseExisting.ClientID)));

                script.Append(string.Format("exp_subReportImportManager.vceCreate_IdArray.push('{0}');\r\n",
                   Common.EscapeValueForJavascript(vceCreate.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.vceCreate2_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(vceCreate2.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.vceReplace_IdArray.push('{0}');\r\n",
                   Common.EscapeValueForJavascript(vceReplace.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.vceUseExisting_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(vceUseExisting.ClientID)));

                script.Append(string.Format("exp_subReportImportManager.hfReplace_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(hfReplace.ClientID)));
                script.Append(string.Format("exp_subReportImportManager.hfUseExisting_IdArray.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(hfUseExisting.ClientID)));

                // The client also gets the row's target dictionary name and whether it is an EP.
                script.Append(String.Format("exp_subReportImportManager.dictName_Array.push('{0}');\r\n",
                    Common.EscapeValueForJavascript(dictImportItem.newDictName)));
                script.Append(String.Format("exp_subReportImportManager.isEP_Array.push({0});\r\n",
                    (isEP ? "true" : "false")));

                scriptAfterFilteringPage = script.ToString();
                #endregion
            }
            else
            {
                // The header is bound before the data rows, so the client arrays are reset ahead
                // of this binding's pushes.
                scriptAfterFilteringPage = "exp_subReportImportManager.Reset();\r\n";
            }
            // Each row registers its script under its own page-relative key. Header and footer
            // both use the key for -1, so only the first of them is registered.
            string keyName = string.Format("EXP_Row{0}", e.Row.RowIndex);
            ScriptManager.RegisterStartupScript(this.GridViewSubReports, typeof(string),
                keyName, scriptAfterFilteringPage, true);
        }

        /// <summary>
        /// Handles the Click event of the ButtonBack control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from going back are shown to the user as an alert instead of propagating.
                ImportSubReport pg = (ImportSubReport)this.Page;
                pg.GoBack();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }



        /// <summary>
        /// Takes each row's choice (rows of other pages as they were left), skips the rows the page
        /// marked as no longer needed, checks the names and their conflicts, and goes on.
        /// </summary>
        protected void ButtonImport_Click(object sender, EventArgs e)
        {
            try
            {
                // The item lists are fetched once, before any row is deselected. Their indexes
                // therefore stay aligned with the real row indices throughout the loop, even
                // though deselecting changes what GetSelectedItems returns later.
                EPImportSettings epImportSettings = sessionEPImportSettings;
                List<ViewImportItem> viewImportItems = epImportSettings.viewImportsSettings.GetSelectedItems();
                List<EPImportItem> epImportItems = epImportSettings.GetSelectedItems(EPImportItem.ESel.selectedAsSubReport);
                // Real row indices listed in the hidden skip field, whose client id OnPreRender
                // hands to the client script.
                List<int> skips = GetSkipIndices(hfSkip.Value);
                Regex nameRegex = new Regex("^" + Resources.RegexStrings.ValidObjectName + "$");
                for (int i = 0; i < viewImportItems.Count + epImportItems.Count; i++)
                {
                    bool isEP;
                    int relIndex;
                    DecodeRowIndex(i, viewImportItems.Count, epImportItems.Count, out isEP, out relIndex);
                    // A skipped row is taken out of the import in the session settings: an EP
                    // stops being selected, and a view is no longer selected for import. This
                    // stays in effect even if a later row fails validation.
                    if (skips.Contains(i))
                    {
                        if (isEP)
                            epImportItems[relIndex].selectionState = EPImportItem.ESel.none;
                        else
                            viewImportItems[relIndex].selectedForImport = false;
                        continue;
                    }
                    // Rows on the displayed page are read from their controls; rows on other pages
                    // use their stored or default choice.
                    SubReportRowInfo rowInfo = GetOrGatherData(i);
                    // A CREATE name must match the valid object name pattern as a whole, with null
                    // treated as empty. Replace and Use existing only need a non-empty name, since
                    // it comes from a dropdown.
                    if (rowInfo.action == EReportItemImportAction.CREATE ? !nameRegex.IsMatch(rowInfo.reportName ?? "") : string.IsNullOrEmpty(rowInfo.reportName))
                    {
                        // On an invalid name the grid moves to the page holding that row and the
                        // user is alerted. Items of earlier rows already carry their new action
                        // and name.
                        GoToPageWithRowIndex(i);
                        WebUtils.Alert(string.Format(GetLocalResourceObject("NotValidNameMessage").ToString(), rowInfo.reportName), "InvalidName", this.ButtonImport);
                        return;
                    }
                    // The accepted choice is written into the session import item, which later
                    // steps read.
                    if (isEP)
                    {
                        epImportItems[relIndex].action = rowInfo.action;
                        epImportItems[relIndex].newEPName = rowInfo.reportName;
                    }
                    else
                    {
                        viewImportItems[relIndex].action = rowInfo.action;
                        viewImportItems[relIndex].newViewName = rowInfo.reportName;
                    }
                }

                // View conflicts are checked first; EP conflicts are checked only when the views
                // have none. The first message found is shown and stops the import.
                string conflicts = ConflictManager.CheckConflicts_Views(epImportSettings.viewImportsSettings.GetSelectedItems(), epImportSettings.dictImportSettings)
                    ?? ConflictManager.CheckConflicts_EPs(epImportSettings.GetSelectedItems(), epImportSettings.dictImportSettings);
                if (conflicts != null)
                {
                    WebUtils.Alert(conflicts, "Conflict", this.ButtonImport);
                    return;
                }
                // Variables are selected for the final settings and the user mapping before the
                // page moves to the next step.
                ImportEPStep3Ctrl.SelectVariables(epImportSettings, SessionSettingsManager<UserMapSettings>.GetFromSession(this.Parameters.index));
                ((ImportSubReport)this.Page).GoNext();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        private List<int> GetSkipIndices(string value)
        {
            // Parses a semicolon-separated list, dropping empty parts: "3;7;" gives [3, 7] and an
            // empty value gives an empty list. A part that is not an integer throws, and
            // ButtonImport_Click's handler shows the error.
            string[] tokens = value.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> skips = new List<int>(tokens.Length);
            foreach (string token in tokens)
            {
                int index = int.Parse(token);
                skips.Add(index);
            }
            return skips;
        }


        private void GoToPageWithRowIndex(int rowIndex)
        {
            // Moves the grid to the page that holds a real row index and rebinds only if the page
            // changes.
            int pageSize = GridViewSubReports.PageSize;
            // Ceiling of (rowIndex + 1) / pageSize minus one gives the zero-based page. For
            // example, with page size 10, row 23 gives ceiling(2.4) minus 1, which is page 2, and
            // row 0 gives page 0.
            int pageIndex = Math.Max((int)Math.Ceiling((rowIndex + 1) / (double)pageSize) - 1, 0);
            if (GridViewSubReports.PageIndex != pageIndex)
            {
                GridViewSubReports.PageIndex = pageIndex;
                GridViewSubReports.MyDataBind();
                // The grid sits in an update panel, so the panel is refreshed explicitly to send
                // the new page to the client.
                this.UpdatePanel2.Update();
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Sends the client the skip field's id and the real index range on display, on every
            // request. The last index uses the actual row count, so a short last page is right:
            // page 2 of size 10 with 4 rows gives 20 through 23, and an empty grid gives a last
            // index one below the first.
            int firstIndex = GridViewSubReports.PageIndex * GridViewSubReports.PageSize;
            int lastIndex = firstIndex + GridViewSubReports.Rows.Count - 1;
            StringBuilder script = new StringBuilder();
            script.AppendLine(string.Format("exp_subReportImportManager.hfSkip_Id = '{0}';", this.hfSkip.ClientID));
            script.AppendLine(String.Format("exp_subReportImportManager.firstDisplayedRealIndex = {0};", firstIndex));
            script.AppendLine(String.Format("exp_subReportImportManager.lastDisplayedRealIndex = {0};", lastIndex));
            // OnLoad is called last, after the client manager has its row range and skip field id.
            script.AppendLine("exp_subReportImportManager.OnLoad();");
            ScriptManager.RegisterStartupScript(this.GridViewSubReports, typeof(string), "EXP_OnLoad", script.ToString(), true);
            base.OnPreRender(e);
        }

        public object GetPageTitle()
        {
            // Returns the localized page title resource for the hosting page to use.
            return GetLocalResourceObject("PageTitle");
        }
    }
}
