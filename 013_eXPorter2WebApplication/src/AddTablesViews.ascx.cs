/*
 * Lets a report designer user choose which tables and views a report uses. A paged grid lists the
 * dictionary's items, filtered by schema and by a name search, while the chosen list lives in a
 * client script object, exp_addTablesViews. The selection travels between server and browser as a
 * newline-delimited string kept in view state and in HiddenFieldSelection. On every render,
 * OnPreRender emits startup script with control IDs, dependent view names, per-item usage
 * summaries and the current selection. Done runs Save, which deletes the removed items, installs
 * the new list and prepares relations, variables and columns for newly added items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using eXPorter2WebApplication;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using System.Text;
using AjaxControlToolkit;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// User control for the add-tables step. It must be hosted on an AddTablesViews page, because
    /// Parameters casts Page to that type.
    /// </summary>
    public class AddTablesViewsCtrl : eControl
    {
        /// <summary>
        /// Carries the serialized selection (six lines per item) between the browser and
        /// GetSelectionFromJS / SetSelectionToHtml.
        /// </summary>
        protected HiddenField HiddenFieldSelection;
        /// <summary>
        /// Newline-separated positions of removed items, which the client fills and Save reads.
        /// </summary>
        protected HiddenField HiddenFieldRemovedIndexes;
        protected System.Web.UI.WebControls.Label lblAddTables;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.HtmlControls.HtmlTable TableTop;
        protected System.Web.UI.HtmlControls.HtmlTableRow TrSchema;
        protected System.Web.UI.WebControls.Label LabelSchema;
        protected eXPorter2Controls.bDropDownList ddlSchema;
        protected AjaxControlToolkit.ListSearchExtender ListSearchExtender3;
        protected Label lblSearch;
        protected TextBox TextBoxSearch;
        protected Button ButtonSearch;
        protected Label lblAvailable;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div_ajax;
        protected System.Web.UI.WebControls.Label lblTableAdd;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.GridView GridViewSrc;
        protected System.Web.UI.UpdateProgress UpdateProgress1;
        protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected System.Web.UI.HtmlControls.HtmlTable TableSpace;
        protected System.Web.UI.WebControls.Label lblSelected;
        protected System.Web.UI.WebControls.Label lblClick;
        protected System.Web.UI.WebControls.Label lblATable;
        /// <summary>
        /// The fifteen image/label pairs are the rows of the client-side selected list, and their
        /// count becomes the client page size in OnPreRender.
        /// </summary>
        protected System.Web.UI.WebControls.Image ImageRemove1;
        protected System.Web.UI.WebControls.Label LabelRemove1;
        protected System.Web.UI.WebControls.Image ImageRemove2;
        protected System.Web.UI.WebControls.Label LabelRemove2;
        protected System.Web.UI.WebControls.Image ImageRemove3;
        protected System.Web.UI.WebControls.Label LabelRemove3;
        protected System.Web.UI.WebControls.Image ImageRemove4;
        protected System.Web.UI.WebControls.Label LabelRemove4;
        protected System.Web.UI.WebControls.Image ImageRemove5;
        protected System.Web.UI.WebControls.Label LabelRemove5;
        protected System.Web.UI.WebControls.Image ImageRemove6;
        protected System.Web.UI.WebControls.Label LabelRemove6;
        protected System.Web.UI.WebControls.Image ImageRemove7;
        protected System.Web.UI.WebControls.Label LabelRemove7;
        protected System.Web.UI.WebControls.Image ImageRemove8;
        protected System.Web.UI.WebControls.Label LabelRemove8;
        protected System.Web.UI.WebControls.Image ImageRemove9;
        protected System.Web.UI.WebControls.Label LabelRemove9;
        protected System.Web.UI.WebControls.Image ImageRemove10;
        protected System.Web.UI.WebControls.Label LabelRemove10;
        protected System.Web.UI.WebControls.Image ImageRemove11;
        protected System.Web.UI.WebControls.Label LabelRemove11;
        protected System.Web.UI.WebControls.Image ImageRemove12;
        protected System.Web.UI.WebControls.Label LabelRemove12;
        protected System.Web.UI.WebControls.Image ImageRemove13;
        protected System.Web.UI.WebControls.Label LabelRemove13;
        protected System.Web.UI.WebControls.Image ImageRemove14;
        protected System.Web.UI.WebControls.Label LabelRemove14;
        protected System.Web.UI.WebControls.Image ImageRemove15;
        protected System.Web.UI.WebControls.Label LabelRemove15;
        protected System.Web.UI.HtmlControls.HtmlTableCell TDPaging;
        protected LinkButton lnkTableEnquiry;
        protected System.Web.UI.WebControls.Button btnCancel;
        protected System.Web.UI.WebControls.Button btnDone;

        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(Page, "~/designer/AddTablesViews.js");

            // Without designer parameters the control cannot build its return address, so the user
            // is sent back to the designer of their default dictionary.
            if (Parameters == null)
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);

            if (!IsPostBack)
            {
                lblAddTables.Text = GetLocalResourceObject("AddTables") as String;
                LabelSchema.Text = GetLocalResourceObject("Schema") as String;
                lblSearch.Text = Resources.WebResources.Search;
                ButtonSearch.Text = Resources.WebResources.Search;

                lblAvailable.Text = GetLocalResourceObject("AvailableTables") as String;
                lblTableAdd.Text = GetLocalResourceObject("ClickTableNameToAdd") as String;
                Label1.Text = GetLocalResourceObject("TableName") as String;

                lblSelected.Text = GetLocalResourceObject("SelectedTables") as String;
                lblClick.Text = GetLocalResourceObject("ClickTableNameToRemove") as String;
                lnkTableEnquiry.Text = GetLocalResourceObject("TableEnquiry") as String;

                btnCancel.Text = Resources.WebResources.Cancel;
                btnDone.Text = Resources.WebResources.Done;

                lblATable.Text = Label1.Text = GetLocalResourceObject("TableName") as String;

                // Seeds view state with the current report items before the first bind, so the
                // client list starts from the existing selection.
                CopyReportItemsToViewState();

                MyDataBind();
                
                Page.SetFocus(TextBoxSearch);
            }
            else
            {
                // On postback the browser's list is authoritative, and it replaces whatever view
                // state held, so all later parsing sees the user's edits.
                GetSelectionFromJS();
            }
        }

        private AddTablesViewsParams Parameters
        {
            get { return ((AddTablesViews)Page).Parameters; }
        }

        private void CopyReportItemsToViewState()
        {
            // Snapshot of the current report items, with each row's position recorded as its saved
            // index.
            SetViewStateReportItems(CReportItemManager.GetReportItems());
        }

        /// <summary>
        /// Rebinds the available-items grid from the dictionary's report items, combining the
        /// schema and name filters into one DataView RowFilter and sorting by name.
        /// </summary>
        private void MyDataBind()
        {
            dsViewReport.ViewReportItemDataTable dt = CManagerReportItems.GetReportItemsByDictName(DesignerParamsManager.dictName);
            DataView dv = new DataView(dt);

            String dataFilter = String.Empty;
            
            // schema filter
            if (ddlSchema.SelectedIndex > 0)
            {
                String tableSchema = ddlSchema.SelectedValue;
                // Index 0 is "All" ("-1"), so it never reaches here. "-2" is the "views only"
                // entry added by MyDDLSchemaDataBind, and it is matched by rows whose schema
                // column is null.
                if (tableSchema == "-2")
                {
                    // only views
                    dataFilter = Utils.AddFilterPart(dataFilter, String.Format("{0} IS NULL", dt.TableSchemaColumn.ColumnName));
                }
                else
                {
                    // The schema is escaped for quotes so a value containing an apostrophe cannot
                    // break the filter expression.
                    dataFilter = Utils.AddFilterPart(dataFilter, String.Format("{0}='{1}'", dt.TableSchemaColumn.ColumnName, Common.EscapeValueForSqlQuotes(tableSchema)));
                }
            }
            String title = this.TextBoxSearch.Text.Trim();
            if (title != String.Empty)
            {
                // Substring match on the name: searching "ord" keeps rows whose name contains
                // "ord" anywhere.
                dataFilter = Utils.AddFilterPart(dataFilter, String.Format("{0} LIKE '%{1}%'", dt.NameColumn.ColumnName, Common.EscapeValueForSqlLike(title)));
            }

            // An empty filter becomes null so the view shows every row.
            dv.RowFilter = (dataFilter.Length == 0) ? null : dataFilter;
            dv.Sort = dt.NameColumn.ColumnName;

            GridViewSrc.DataSource = dv;
            GridViewSrc.DataBind();

            // The schema list is filled only on the first load, so the user's schema choice
            // survives paging and searching.
            if (!IsPostBack)
                MyDDLSchemaDataBind(dt);
            
            Page.SetFocus(TextBoxSearch); 
        }

        /// <summary>
        /// Fills the schema dropdown with the distinct non-null schemas in sorted order, plus
        /// "views only" when any item is a view.
        /// </summary>
        private void MyDDLSchemaDataBind(dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            DataTable dt = DataTableHelper.SelectDistinct(dtReportItems, dtReportItems.TableSchemaColumn.ColumnName);

            ddlSchema.Items.Clear();

            if (dt != null && dt.Rows.Count > 0)
            {
                List<string> items = new List<string>();
                foreach (DataRow dr in dt.Rows)
                {
                    string s = dr[dtReportItems.TableSchemaColumn.ColumnName] as string;
                    if (s != null)
                        items.Add(s);
                }
                // Example: schemas sales and dbo with one view give [dbo, sales, views only], and
                // "All" is then inserted at index 0.
                items.Sort();

                foreach (string s in items)
                    ddlSchema.Items.Add(new ListItem(s, s));

                // The IsView filter uses 1 for true, and only the presence of at least one match
                // matters.
                if (dtReportItems.Select(String.Format("{0}=1", dtReportItems.IsViewColumn.ColumnName)).Length > 0)
                    ddlSchema.Items.Add(new ListItem("views only", "-2"));
            }

            // A single option offers no choice, so the schema row is hidden and MyDataBind never
            // filters by schema.
            if (ddlSchema.Items.Count > 1)
            {
                ddlSchema.Items.Insert(0, new ListItem("All", "-1"));

                // The extra height appears only while the schema row is shown.
                TableTop.Height = "70px";
                TableSpace.Height = "70px";
            }
            else
            {
                TrSchema.Visible = false;
            }
        }

        protected void GridViewSrc_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Paging rebinds with the current filters because the grid's data source is not kept
            // between requests.
            GridViewSrc.PageIndex = e.NewPageIndex;
            MyDataBind();
        }

        #region methods for handling a view state

        /// <summary>
        /// Selection as six lines per item: isView, IDItem, name, saved index (-1 if new),
        /// IDReportTable (-1 for none), dictionary table name.
        /// </summary>
        private String ViewStateReportString 
        {
            get 
            {
                return this.ViewState["ViewStateReportString"] as String;
            }
            set
            {
                ViewState["ViewStateReportString"] = value;
            }
        }        

        /// <summary>
        /// Parses ViewStateReportString into a fresh report item table. The out list holds, per
        /// row, whether the item was already part of the report. Both results are null when the
        /// string is null or empty.
        /// </summary>
        private dsViewReport.ViewReportItemDataTable GetViewStateReportItems(out List<bool> saved)
        {
            if (ViewStateReportString != null && ViewStateReportString != String.Empty)
            {
                // Normalizing \r\n to \n accepts either line ending. A final empty field, such as
                // a blank dictionary table name, is kept because empty entries are not removed.
                string[] report_items = ViewStateReportString.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.None);
                dsViewReport.ViewReportItemDataTable dtReportItems = new dsViewReport.ViewReportItemDataTable();
                saved = new List<bool>();
                // Every item takes exactly six fields, so a count that is not a multiple of six
                // runs past the array end.
                for (int i = 0; i < report_items.Length; i += 6)
                {
                    bool is_view = (report_items[i] == "true");
                    string strIdItem = report_items[i + 1];
                    int IdItem;
                    // A non-numeric ID aborts with the whole string in the message, to show where
                    // the data went wrong.
                    if (!int.TryParse(strIdItem, out IdItem))
                        throw new Exception(String.Format("Error parsing int [idItem]: '{0}'. Whole data: {1}", strIdItem, ViewStateReportString));
                    string item_name = report_items[i + 2];
                    // Any saved index other than "-1" marks an item that was in the report before
                    // this edit. For example "false,12,Orders,0,-1," gives table 12, saved, with
                    // no report table id.
                    bool is_item_saved = (report_items[i + 3] != "-1");
                    string strIDReportTable = report_items[i + 4];
                    int IDReportTable;
                    if (!int.TryParse(strIDReportTable, out IDReportTable))
                        throw new Exception(String.Format("Error parsing int [idReportTable]: '{0}'. Whole data: {1}", strIDReportTable, ViewStateReportString));                    
                    string dictTableName = report_items[i + 5];

                    // The -1 sentinel for the report table id becomes a null column value.
                    CReportItemManager.AddNewReportItem(dtReportItems, is_view, IdItem, item_name, (IDReportTable == -1) ? null : new int?(IDReportTable), dictTableName);
                    saved.Add(is_item_saved);
                }
                return dtReportItems;
            }
            else
            {
                saved = null;
                return null;
            }
        }

        private void SetViewStateReportItems(dsViewReport.ViewReportItemDataTable dtReportItems)
        {
            // Stored with \r\n separators, and GetViewStateReportItems accepts these as well as
            // bare \n.
            ViewStateReportString = SelectionToString(dtReportItems, "\r\n");
        }

        /// <summary>
        /// Serializes rows in the six-field layout. The delimiter goes between fields and between
        /// items but not after the last, and null report table id or table name become -1 and
        /// empty.
        /// </summary>
        private String SelectionToString(dsViewReport.ViewReportItemDataTable dtReportItems, String delimiter)
        {
            StringBuilder retSB = new StringBuilder();
            if (dtReportItems != null)
            {
                for (int i = 0; i < dtReportItems.Count; i++)
                { 
                    dsViewReport.ViewReportItemRow dr = dtReportItems[i];
                    retSB.Append(dr.IsView ? "true" : "false");
                    retSB.Append(delimiter);
                    retSB.Append(dr.IDItem);
                    retSB.Append(delimiter);
                    retSB.Append(dr.Name);
                    retSB.Append(delimiter);
                    // Writing the row position marks every server-serialized row as saved. Only
                    // the client writes -1 for items added in the browser.
                    retSB.Append(i); // index in select list
                    retSB.Append(delimiter);
                    retSB.Append((dr.IsIDReportTableNull()) ? -1 : dr.IDReportTable);
                    retSB.Append(delimiter);
                    retSB.Append((dr.IsDictTableNameNull()) ? "" : dr.DictTableName);

                    if (i < dtReportItems.Count - 1)
                        retSB.Append(delimiter);
                }
            }
            return retSB.ToString();
        }

        #endregion

        private void GetSelectionFromJS()
        {
            // Copies the client's current list verbatim. It is parsed only when it is used.
            ViewStateReportString = HiddenFieldSelection.Value;
        }

        /// <summary>
        /// Emits one exp_addTablesViews.AddItem call per selected item, so the client rebuilds its
        /// list after each render, and refreshes the hidden field.
        /// </summary>
        private void SetSelectionToHtml()
        {
            List<bool> saved;
            dsViewReport.ViewReportItemDataTable dtReportItems = GetViewStateReportItems(out saved);

            if (dtReportItems != null)
            {
                // Counts repeats of a name so each duplicate gets its own description. For Orders,
                // Customers, Orders the occurrence numbers are 0, 0 and 1.
                Dictionary<string, int> occurance_order = new Dictionary<string, int>();
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < dtReportItems.Count; i++)
                {
                    dsViewReport.ViewReportItemRow drViewStateReportItem = dtReportItems[i];

                    if (occurance_order.ContainsKey(drViewStateReportItem.Name))
                        ++occurance_order[drViewStateReportItem.Name];
                    else
                        occurance_order[drViewStateReportItem.Name] = 0;

                    // The description is computed the way the report stores it, limited to the
                    // column's MaxLength, so it can be matched against computed fields.
                    string description = DesignerManager.GenerateRepeatedReportItemDescription(
                        drViewStateReportItem.Name,
                        occurance_order[drViewStateReportItem.Name],
                        dtReportItems.DescriptionColumn.MaxLength
                        );

                    string removeErrorMessage = null;

                    // Items whose columns feed selected computed fields carry a message that the
                    // client shows instead of allowing removal.
                    if (ComputedFieldManager.AreCFUsingThisReportItem(description))
                        removeErrorMessage = "You cannot delete this Report Item, as there are some selected Computed Fields using its columns.";

                    string isViewString = drViewStateReportItem.IsView ? "true" : "false";
                    string reportItemName = Common.EscapeValueForJavascript(drViewStateReportItem.Name);
                    // Unsaved items keep -1 so that after another postback they are still treated
                    // as new in Save.
                    int indexInList = saved[i] ? i : -1;
                    int idReportTable = (drViewStateReportItem.IsIDReportTableNull()) ? -1 : drViewStateReportItem.IDReportTable;

                    // Passes a JavaScript null literal when removal is allowed, otherwise a
                    // quoted, escaped string.
                    string removeErrorString = (removeErrorMessage == null) ? "null" : String.Format("'{0}'", Common.EscapeValueForJavascript(removeErrorMessage));
                    string dictTableName = drViewStateReportItem.IsDictTableNameNull() ? "" : Common.EscapeValueForJavascript(drViewStateReportItem.DictTableName);
                    sb.Append(String.Format("exp_addTablesViews.AddItem({0}, {1}, '{2}', {3}, {4}, {5}, '{6}');\r\n", isViewString, drViewStateReportItem.IDItem, reportItemName, indexInList, idReportTable, removeErrorString, dictTableName));
                }
                sb.Append("exp_addTablesViews.pageIndex = 0;\r\n");
                // A fixed key means only one AddItems script is registered per request.
                ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_script_AddItems", sb.ToString(), true);

                // Writes the server's normalized form back, so the next postback sends the same
                // list even if the client does not touch it.
                HiddenFieldSelection.Value = ViewStateReportString;
            }
        }

        /// <summary>
        /// Configures the client object for this render. The StartValues script is registered
        /// before the AddItems script from SetSelectionToHtml, because it resets the arrays that
        /// AddItem fills.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("exp_addTablesViews.removeImageIDs = new Array();\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove1.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove2.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove3.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove4.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove5.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove6.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove7.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove8.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove9.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove10.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove11.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove12.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove13.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove14.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeImageIDs.push('" + ImageRemove15.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs = new Array();\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove1.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove2.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove3.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove4.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove5.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove6.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove7.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove8.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove9.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove10.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove11.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove12.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove13.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove14.ClientID + "');\r\n");
            sb.Append("exp_addTablesViews.removeLabelIDs.push('" + LabelRemove15.ClientID + "');\r\n");
            // Views of parent reports are listed so the client can account for views that depend
            // on this report.
            sb.Append("exp_addTablesViews.dependingViewNames = new Array();\r\n");
            if (CReportItemManager.ParentReports.Count > 0)
            {
                using (ViewTableAdapter ad = AdapterManager.Create<ViewTableAdapter>())
                {
                    foreach (int idParentReport in CReportItemManager.ParentReports)
                    {
                        ds1.ViewDataTable dtParentReport = ad.GetDataByIDReport(idParentReport);
                        // Only the first view row for each parent report is used, and parents with
                        // no view rows are skipped.
                        if (dtParentReport.Count > 0)
                            sb.Append("exp_addTablesViews.dependingViewNames.push('" + Common.EscapeValueForJavascript(dtParentReport[0].ViewName) + "');\r\n");
                    }
                }
            }
            sb.Append("exp_addTablesViews.HiddenFieldSelection_Id = '" + HiddenFieldSelection.ClientID + "';\r\n");
            sb.Append("exp_addTablesViews.HiddenFieldRemovedIndexes_Id = '" + HiddenFieldRemovedIndexes.ClientID + "';\r\n");
            sb.Append("exp_addTablesViews.TDPaging_Id = '" + TDPaging.ClientID + "';\r\n");
            sb.Append("exp_addTablesViews.items = new Array();\r\n");
            sb.Append("exp_addTablesViews.removedIndexes = new Array();\r\n");
            sb.Append("exp_addTablesViews.pageIndex = 0;\r\n");
            // Page size equals the number of remove images pushed above, which is 15.
            sb.Append("exp_addTablesViews.pageSize = exp_addTablesViews.removeImageIDs.length;\r\n");
            sb.Append("exp_addTablesViews.dbSrc = \"" + "../images/db.gif" + "\";\r\n");
            sb.Append("exp_addTablesViews.viewSrc = \"" + "../images/view.gif" + "\";\r\n");

            sb.Append("exp_addTablesViews.reportItems = new Array();\r\n");
            sb.Append("var exp_reportItem;\t\n");
            
            // Reads the buffered report items without reloading, together with current relations
            // and criteria, to tell the client which columns of each item are used.
            dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems_FromBufferOnly();
            dsViewReport.ViewReportRelationDataTable dtRelations = RelationManager.GetRelations();
            List<ReportCriteria<IField>> rCriterias = ReportCriteriaManager.Criterias;
            ReportItemsSummaryForJS rItemsSummaryForJS = new ReportItemsSummaryForJS(dtReportItems, dtRelations, rCriterias);
            int reportItemSummaryIndex = 0;
            foreach (ReportItemSummaryForJS itemSummary in rItemsSummaryForJS.data.reportItemSummaries)
            {
                // Summaries are numbered by position, 0, 1, 2 and so on, in the order the summary
                // object yields them.
                sb.Append("exp_reportItem = new EXP_ReportItem(" + reportItemSummaryIndex + ", '" + Common.EscapeValueForJavascript(itemSummary.reportItemDescription) + "');\r\n");
                foreach (int colIndex in itemSummary.sortColumnIndices)
                    sb.Append("exp_reportItem.sortColumnIndices.push(" + colIndex.ToString() + ");\r\n");
                foreach (int colIndex in itemSummary.subtotalsColumnIndices)
                    sb.Append("exp_reportItem.subtotalsColumnIndices.push(" + colIndex.ToString() + ");\r\n");
                foreach (int colIndex in itemSummary.groupColumnIndices)
                    sb.Append("exp_reportItem.groupColumnIndices.push(" + colIndex.ToString() + ");\r\n");
                foreach (int colIndex in itemSummary.criteriaColumnIndices)
                    sb.Append("exp_reportItem.criteriaColumnIndices.push(" + colIndex.ToString() + ");\r\n");

                sb.Append("exp_addTablesViews.reportItems.push(exp_reportItem);\r\n");

                reportItemSummaryIndex++;
            }



            ScriptManager.RegisterStartupScript(this, typeof(String), "EXP_script_StartValues", sb.ToString(), true);

            SetSelectionToHtml();

            base.OnPreRender(e);
        }

        protected void ddlSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MyDataBind();
            } 
            catch (Exception ex)
            {
                // A failed rebind shows an alert and leaves the page as it was instead of raising
                // an error page.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                return;
            }
        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            try
            {
                MyDataBind();
            } 
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
                return;
            }
        }

        protected void btnDone_Click(object sender, EventArgs e)
        {
            // Save runs first because it reads the selection from view state. Clearing view state
            // afterwards stops a stale selection from being reused.
            Save();
            ViewStateReportString = null;
            GoBack();
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel discards the client's selection without touching report items.
            ViewStateReportString = null;
            GoBack();
        }

        private void GoBack()
        {
            // Goes back through the history manager and then redirects to the designer address
            // built from the page parameters.
            HistoryManager.OnCancelButtonClick();
            Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// Commits the edit: deletes removed items, replaces report items with the client's list,
        /// and prepares everything needed by newly added items.
        /// </summary>
        private void Save()
        {
            // Empty lines are dropped, but any other non-numeric entry makes int.Parse throw.
            string[] removedIndexes = HiddenFieldRemovedIndexes.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            List<int> removedIndexList = new List<int>(removedIndexes.Length);
            foreach (string removedIndex in removedIndexes)
                removedIndexList.Add(int.Parse(removedIndex));

            List<bool> saved;
            dsViewReport.ViewReportItemDataTable dtReportItemsOrg = GetViewStateReportItems(out saved);

            // The dictionary's full item list, used only to look up table schemas.
            dsViewReport.ViewReportItemDataTable dtReportItemsOld = CManagerReportItems.GetReportItemsByDictName(DesignerParamsManager.dictName);
            dsViewReport.ViewReportItemDataTable dtReportItems = CReportItemManager.GetReportItems();

            List<eXPorter2DataSets.dsViewReport.ViewReportItemRow> addedReportItems = new List<eXPorter2DataSets.dsViewReport.ViewReportItemRow>();

            // Removed indexes refer to positions in the current buffered report items, so deletion
            // hooks run on those rows' descriptions before the list is replaced.
            for (int i = dtReportItems.Count - 1; i >= 0; i--)
            {
                dsViewReport.ViewReportItemRow drReportItem = dtReportItems[i];
                bool removed = (removedIndexList.IndexOf(i) >= 0);
                
                if (removed)
                    CReportColumnsManager.ActualOnDelete(drReportItem.Description);
            }
            
            // With no selection string, the report items and their descriptions are left
            // unchanged.
            if (dtReportItemsOrg != null)
            {
                for (int i = 0; i < dtReportItemsOrg.Count; i++)
                {
                    dsViewReport.ViewReportItemRow drViewStateReportItem = dtReportItemsOrg[i];
                    // Rows whose saved flag is false were added in the browser during this edit.
                    if (!saved[i])
                        addedReportItems.Add(drViewStateReportItem);
                }

                foreach (dsViewReport.ViewReportItemRow drReportItemOrg in dtReportItemsOrg)
                    if (!drReportItemOrg.IsView)
                        AddSchemaToTables(dtReportItemsOld, drReportItemOrg);

                // Descriptions are assigned before the list is installed as the report's items.
                DesignerManager.SetReportTablesDescriptions(dtReportItemsOrg);
                CReportItemManager.SetReportItems(dtReportItemsOrg);
            }

            // Relations are generated only for the newly added items. If nothing was added, the
            // list is empty.
            RelationManager.AddByReportItems(addedReportItems);

            foreach (dsViewReport.ViewReportItemRow drItemOrg in addedReportItems)
            {
                // Views also get runtime and predefined variables derived from their SQL query.
                if (drItemOrg.IsView)
                {
                    String sql_code = CManagerReport.GetReportQuery(drItemOrg.IDItem, false, false);
                    CVariableManager_View.AddViewRuntimeVariables(DesignerParamsManager.dictName, drItemOrg.Name, sql_code);
                    CVariableManager_View.AddViewPredefinedVariables(DesignerParamsManager.dictName, drItemOrg.Name, sql_code);
                }

                // Columns are loaded for every added item, view or table.
                CReportColumnsManager.GetReportItemColumns(drItemOrg);
            }

            ComputedFieldManager.OnReportItemsAdded();
        }

        /// <summary>
        /// Copies TableSchema onto the selection row from the first table (IsView=0) in the
        /// dictionary list with the same IDItem. It throws when none exists, which stops Save
        /// partway.
        /// </summary>
        private void AddSchemaToTables(dsViewReport.ViewReportItemDataTable dtReportItemsOrg, dsViewReport.ViewReportItemRow drViewStateReportItem)
        {
            dsViewReport.ViewReportItemRow[] res = (dsViewReport.ViewReportItemRow[])
                dtReportItemsOrg.Select(
                String.Format("{0}={1} AND {2}=0",
                dtReportItemsOrg.IDItemColumn.ColumnName, drViewStateReportItem.IDItem, dtReportItemsOrg.IsViewColumn.ColumnName)
            );


            if (res.Length > 0)
                drViewStateReportItem.TableSchema = res[0].TableSchema;
            else
                throw new Exception("Can't find the specified report item.");
        }

        protected void lnkTableEnquiry_Click(object sender, EventArgs e)
        {
            // Records navigation history before leaving for the table enquiry page with the same
            // parameters.
            HistoryManager.Redirect(
                TableEnquiry.GetRedirectAddress(Parameters)
            );
        }

        public Object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }

    }
}
