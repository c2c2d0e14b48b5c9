/*
 * Code-behind for the report designer user control. It lists each report item with its column
 * checkboxes, shows a bottom panel with either the relations or the selected columns, and wires
 * the menus that lead to the other designer pages. On every request Page_Load sets the menu
 * delegates. On first load it binds everything; on postback it reads the checkbox click sequence
 * from a hidden field and applies it to the shared column table held by CReportColumnsManager.
 * OnPreRender then writes start-up JavaScript with client ids and per-item column summaries. The
 * chosen tab lives in ViewState, and per-request flags pass from event handlers to pre-render
 * through HttpContext.Items.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Logic.columns;
using eXPorter2Logic.report;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using eXPorter2Worker.reportExport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2DataAccess;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Controls;
using eXPorter2DataRepo.models.user;
using ViewReportItemColumnRow = eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow;
using ViewReportItemColumnDataTable = eXPorter2DataSets.dsViewReport.ViewReportItemColumnDataTable;
using ViewReportRelationDataTable = eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable;
using ERelation = eXPorter2Common.ERelationType;


namespace eXPorter2WebApplication
{
    /// <summary>
    /// User control behind the designer page; it expects to be hosted on an EPDesigner page, since
    /// Parameters and the menu lookups cast Page to that type.
    /// </summary>
    public class EPDesignerCtrl : eControl
    {
        /// <summary>
        /// Its text is replaced wholesale in OnPreRender with a script block that gives the client
        /// script the ids of the criteria button, the report item cell and the click-sequence
        /// field.
        /// </summary>
        protected System.Web.UI.WebControls.Literal script_startValues;
        /// <summary>
        /// Holds the bottom panel's scroll position; its client id goes to exp_scrollManager so the
        /// position can be restored after a partial postback.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden scrollPosHiddenField;
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.HtmlControls.HtmlTable TableEPDesigner;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected System.Web.UI.HtmlControls.HtmlTableCell Td1;
        protected eXPorter2WebApplication.controls.EPDesignerIconMenu EPDesignerIconMenu1;
        protected System.Web.UI.WebControls.LinkButton LinkLastUsedLP;
        protected System.Web.UI.HtmlControls.HtmlTableRow Tr2;
        protected System.Web.UI.HtmlControls.HtmlTableCell Td2;
        protected System.Web.UI.WebControls.Panel pnlClassicView;
        protected System.Web.UI.WebControls.Panel divTables;
        protected System.Web.UI.HtmlControls.HtmlTableCell TDReportItems;
        protected System.Web.UI.WebControls.Label LabelNoDictionary;
        protected System.Web.UI.WebControls.Repeater RepeaterItems;
        protected System.Web.UI.UpdatePanel UpdatePanelBottom;
        protected System.Web.UI.HtmlControls.HtmlTable TableBottom;
        protected System.Web.UI.WebControls.ImageButton ButtonRelationships;
        protected System.Web.UI.WebControls.ImageButton ButtonSelectedCols;
        protected System.Web.UI.WebControls.LinkButton lnkColumnSearch;
        protected System.Web.UI.WebControls.LinkButton lnkVarSequence;
        protected System.Web.UI.WebControls.Button ButtonCriteria;
        protected System.Web.UI.HtmlControls.HtmlGenericControl DivBottomScroll;
        protected eXPorter2Controls.EmptyGridView GridViewRelations;
        protected eXPorter2Controls.EmptyGridView GridViewSelectedColumns;
        /// <summary>
        /// Filled by client script with the checkbox clicks made since the last postback, as groups
        /// of three lines; GatherSelection parses it and clears it.
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField HFClickSequence;
        protected System.Web.UI.WebControls.Panel PanelOverlayBottom;
        protected System.Web.UI.WebControls.Image ImageActivityInd2;
        protected System.Web.UI.WebControls.Panel PanelOverlay;
        protected System.Web.UI.WebControls.Image ImageActivityIndOverlay;

        /// <summary>
        /// Localized texts and grid headers are set on every request, postbacks included, before
        /// the base initialization runs.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            Translate();
            base.OnInit(e);
        }
        /// <summary>
        /// Redirects to a dictionary when none is chosen, then either binds everything on first
        /// load or applies the client's checkbox changes on postback. Finally it stores the active
        /// tab back into the designer parameters.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            ResourceHelper.AddLocalizedJavascript(this.Page, "~/designer/EPDesigner.js");

            // With no dictionary in the designer parameters, the user's default dictionary is
            // tried. When one is found the page redirects to the designer for it; otherwise
            // processing continues and BindMenuAndCriteriaButton shows the no-dictionary state.
            if (string.IsNullOrEmpty(DesignerParamsManager.dictName))
            {
                string newDictionary = Current.user.DefaultDictionary;
                if (newDictionary == null)
                {
                    Current.user.DefaultDictionary = null;
                    newDictionary = Current.user.DefaultDictionary;
                }
                if (newDictionary != null)
                {
                    HistoryManager.Redirect(EPDesigner.GetRedirectAddress(newDictionary));
                }
            }

            ReportCriteriaManager.ClearCriteriaPanel();

            // Delegates must be set on every request, before postback events fire, so that menu
            // link clicks reach the handlers of this instance.
            SetMenuDelegates();

            if (!IsPostBack)
            {
                // The first tab comes from the designer parameters; on later postbacks ViewState
                // keeps whatever the tab buttons set.
                this.SelectedTab = Parameters.selColTab ? ETab.selectedColumns : ETab.relationships;
                MyDataBind();
            }
            else
            {
                // On postback the report items' checkbox state has to be merged into the column
                // table before any click handler or pre-render reads it.
                GatherSelection();
            }
            // Written back after the branch so that a tab chosen earlier in the session is
            // restored the next time the designer opens.
            Parameters.selColTab = SelectedTab == ETab.selectedColumns;

            Page.ClientScript.RegisterClientScriptResource(typeof(Preview), "eXPorter2WebApplication.controls.ArtificialFlan.js");
        }


        /// <summary>
        /// Designer parameters are owned by the hosting EPDesigner page; this control only reads
        /// and passes them on.
        /// </summary>
        private EPDesignerParams Parameters { get { return ((EPDesigner)Page).Parameters; } }
        /// <summary>
        /// Every text comes from the control's local resources. Relations grid column 2 gets no
        /// header text here, so its markup value stays.
        /// </summary>
        private void Translate()
        {
            this.ButtonCriteria.Text = this.GetLocalResourceObject("ButtonCriteria") as string;
            this.ButtonRelationships.AlternateText = this.GetLocalResourceObject("ButtonRelationships") as string;
            this.ButtonSelectedCols.AlternateText = this.GetLocalResourceObject("ButtonSelectedCols") as string;
            this.lnkColumnSearch.Text = this.GetLocalResourceObject("lnkColumnSearch") as string;
            this.lnkVarSequence.Text = this.GetLocalResourceObject("lnkVarSequence") as string;
            GridViewRelations.Columns[0].HeaderText = this.GetLocalResourceObject("GridViewRelationsHeader1") as string;
            GridViewRelations.Columns[1].HeaderText = this.GetLocalResourceObject("GridViewRelationsHeader2") as string;
            GridViewRelations.Columns[3].HeaderText = this.GetLocalResourceObject("GridViewRelationsHeader3") as string;
            GridViewRelations.Columns[4].HeaderText = this.GetLocalResourceObject("GridViewRelationsHeader4") as string;
            GridViewRelations.Columns[5].HeaderText = this.GetLocalResourceObject("GridViewRelationsHeader5") as string;
            GridViewSelectedColumns.Columns[0].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader1") as string;
            GridViewSelectedColumns.Columns[1].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader2") as string;
            GridViewSelectedColumns.Columns[2].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader3") as string;
            GridViewSelectedColumns.Columns[3].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader4") as string;
            GridViewSelectedColumns.Columns[4].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader5") as string;
            GridViewSelectedColumns.Columns[5].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader6") as string;
            GridViewSelectedColumns.Columns[6].HeaderText = this.GetLocalResourceObject("GridViewSelectedColumnsHeader7") as string;

            // The no-dictionary message is a format string whose {0} is filled with the
            // application name.
            this.LabelNoDictionary.Text = string.Format(this.GetLocalResourceObject("NoDictionary") as string, Common.GetAppName());

            // Start-up images show the relationships tab as on and selected columns as off;
            // ShowTab in OnPreRender overwrites both to match the real tab.
            ButtonRelationships.ImageUrl = ResourceHelper.GelLocalizedImagePath((this.GetLocalResourceObject("CultureCode")) as string, "tab_relationships_on.gif");
            ButtonSelectedCols.ImageUrl = ResourceHelper.GelLocalizedImagePath((this.GetLocalResourceObject("CultureCode")) as string, "tab_selectedcolumns_off.gif");
        }
        /// <summary>
        /// Used from grid markup to label a relation type. Inner, left outer and right outer joins
        /// map to their own resources, and any other value, including unknown ones, is labeled full
        /// outer join.
        /// </summary>
        protected string GetRelationTypeText(short relationType)
        {
            string relationTypeText = string.Empty;
            switch (relationType)
            {
                case (short)ERelation.innerJoin: relationTypeText = this.GetLocalResourceObject("InnerJoin") as string; break;
                case (short)ERelation.leftOuterJoin: relationTypeText = this.GetLocalResourceObject("LeftOuterJoin") as string; break;
                case (short)ERelation.rightOuterJoin: relationTypeText = this.GetLocalResourceObject("RightOuterJoin") as string; break;
                default: relationTypeText = this.GetLocalResourceObject("FullOuterJoin") as string; break;
            }
            return relationTypeText;
        }



        /// <summary>
        /// Full rebind: report item list, menu states and criteria button, then only the grid of
        /// the active tab, since the other grid is hidden by ShowTab. It ends with the last-used
        /// link.
        /// </summary>
        private void MyDataBind()
        {
            this.BindReportItems();
            this.BindMenuAndCriteriaButton();
            if (this.SelectedTab == ETab.relationships)
            {
                this.BindRelationships();
            }
            else if (this.SelectedTab == ETab.selectedColumns)
            {
                this.BindSelectedColumnsGrid();
            }

            MyDataBind_lastUsedLP();
        }
        /// <summary>
        /// The lookup goes to the user repository by the current user's name on each call; null
        /// means there is no last-used name.
        /// </summary>
        private string GetLastUsedLPName()
        {
            RepoUser repoUser = new RepoUser();
            string lastUsedLPName = repoUser.GetLastUsedLPName(Current.user.UserName);
            return lastUsedLPName;
        }
        private void MyDataBind_lastUsedLP()
        {
            string lastUsedLPName = this.GetLastUsedLPName();
            // The link is shown only when a last-used name exists.
            this.LinkLastUsedLP.Visible = lastUsedLPName != null;
        }
        /// <summary>
        /// Closes the current report first so the designer state is cleared, then opens the
        /// last-used item by the name looked up at click time.
        /// </summary>
        protected void LinkLastUsedLP_Click(object sender, EventArgs e)
        {
            try
            {
                OnCloseReport();

                string lastUsedLPName = this.GetLastUsedLPName();

                OpenLPCtrl.ActualOpenLPAndRedirect(lastUsedLPName);
            }
            catch (Exception ex)
            {
                // Any failure is shown as an alert tied to the clicked control instead of failing
                // the request.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Rebuilds the display data of one report item from the buffered table. reportItemIndex
        /// must be a valid row index there; it is the repeater position used by GatherSelection.
        /// </summary>
        private CReportItemData GetReportItemDataOnPostBack(int reportItemIndex)
        {
            // the display data may have significantly changed: i.e. columns added or deleted change the indexing, so refresh the display data
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dt = CReportItemManager.GetReportItems_FromBufferOnly();
            eXPorter2DataSets.dsViewReport.ViewReportItemRow drReportItem = dt[reportItemIndex];
            List<CReportItemColumn> listColumnsDisplayDataTemp = CreateColumnsDisplayData(drReportItem);
            string tableSchema = drReportItem.IsTableSchemaNull() ? null : drReportItem.TableSchema;
            string dictTableName = drReportItem.IsDictTableNameNull() ? null : drReportItem.DictTableName;
            CReportItemData reportItemData = new CReportItemData(drReportItem.IDItem, drReportItem.IsView, drReportItem.Name, drReportItem.Description, reportItemIndex, listColumnsDisplayDataTemp, tableSchema, dictTableName);            
            return reportItemData;
        }
        /// <summary>
        /// Builds one display object per buffered report item, with i as its index, and binds the
        /// repeater. The repeater item order therefore matches the table order that GatherSelection
        /// and GetReportItemDataOnPostBack rely on.
        /// </summary>
        private void BindReportItems()
        {
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable dt = CReportItemManager.GetReportItems_FromBufferOnly();
            List<CReportItemData> reportItemDataList = new List<CReportItemData>(dt.Count);
            for (int i = 0; i < dt.Count; i++)
            {
                eXPorter2DataSets.dsViewReport.ViewReportItemRow drReportItem = dt[i];
                List<CReportItemColumn> listColumnsDisplayData = CreateColumnsDisplayData(drReportItem);
                string tableSchema = drReportItem.IsTableSchemaNull() ? null : drReportItem.TableSchema;
                string dictTableName = drReportItem.IsDictTableNameNull() ? null : drReportItem.DictTableName;
                CReportItemData reportItemData = new CReportItemData(
                    drReportItem.IDItem,
                    drReportItem.IsView,
                    drReportItem.Name,
                    drReportItem.Description,
                    i,
                    listColumnsDisplayData,
                    tableSchema,
                    dictTableName);
                reportItemDataList.Add(reportItemData);
            }

            RepeaterItems.DataSource = reportItemDataList;
            RepeaterItems.DataBind();

            // The column search and variable sequence links appear only when at least one report
            // item exists.
            bool showLinksColumn = (dt.Count > 0);
            lnkColumnSearch.Visible = showLinksColumn;
            lnkVarSequence.Visible = showLinksColumn;
        }

        /// <summary>
        /// For each column of the item this records its description, selection, exclusion and
        /// relation index. The relation index is looked up once per call from the current relations
        /// and is null for columns the lookup does not match.
        /// </summary>
        private List<CReportItemColumn> CreateColumnsDisplayData(eXPorter2DataSets.dsViewReport.ViewReportItemRow drReportItem)
        {
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns = CReportColumnsManager.GetReportItemColumns(drReportItem);
            List<CReportItemColumn> listColumnsDisplayData = new List<CReportItemColumn>();
            ColumnRelationIndeces columnRelationIndeces = RelationManager.GetColumnRelationIndices();
            foreach (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
            {
                int? colRelIndex = columnRelationIndeces.GetRelIndex(drColumn);
                listColumnsDisplayData.Add(new CReportItemColumn(drColumn.Description, (bool)drColumn.IsSelected, drColumn.Exclude, colRelIndex));
            }
            return listColumnsDisplayData;
        }



        #region has outputColumns stuff
        /// <summary>
        /// Returns 0 both when the buffer has no table and when the table is empty, so callers need
        /// no null check.
        /// </summary>
        public static int GetReportItemsCount()
        {
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable reportItems = CReportItemManager.GetReportItems_FromBufferOnly();
            if (reportItems == null || reportItems.Count == 0)
                return 0;
            else
                return reportItems.Count;
        }

        /// <summary>
        /// A column counts as output when it is selected and not excluded; one such column anywhere
        /// makes this true.
        /// </summary>
        public static bool HasOutputColumns()
        {
            DataRow[] rows = CReportColumnsManager.reportColumns.dtAllColumns.Select(
                string.Format("{0}=1 AND {1}=0", CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName, CReportColumnsManager.reportColumns.dtAllColumns.ExcludeColumn.ColumnName));
            return rows.Length > 0;
        }
        #endregion


        /// <summary>
        /// Puts both menus and the criteria button into one of four states: no dictionary, no
        /// report items, one item, or several items. Output columns also matter in the last two.
        /// </summary>
        private void BindMenuAndCriteriaButton()
        {
            eXPorter2WebApplication.controls.MenuEPDesignerCtrl menu = ((EPDesigner)Page).GetMenu();
            if (Current.user.DefaultDictionary == null)
            {
                menu.MyDataBind_NoDictionary();
                this.EPDesignerIconMenu1.MyDataBind_NoDictionary();
                // With no dictionary the button is not rendered at all. In the other cases CSS
                // hiding keeps the element in the page, where its client id is still passed to
                // script.
                this.ButtonCriteria.Visible = false;
                this.LabelNoDictionary.Visible = true;
            }
            else 
            {
                // The one-item and many-item menu bindings differ, and both also receive whether
                // any output column exists.
                int reportItemsCount = GetReportItemsCount();
                if (reportItemsCount == 0)
                {
                    menu.MyDataBind_NoReportItems();
                    this.EPDesignerIconMenu1.MyDataBind_NoReportItems();
                    this.ButtonCriteria.Style["visibility"] = "hidden";
                }
                else
                {
                    bool hasOutputColumns = HasOutputColumns();
                    if (reportItemsCount == 1)
                    {
                        menu.MyDataBind_OneReportItem(hasOutputColumns);
                        this.EPDesignerIconMenu1.MyDataBind_OneReportItem(hasOutputColumns);
                    }
                    else
                    {
                        menu.MyDataBind_MultipleReportItems(hasOutputColumns);
                        this.EPDesignerIconMenu1.MyDataBind_MultipleReportItems(hasOutputColumns);
                    }
                    // Criteria only make sense with output columns, so the button is hidden when
                    // none is selected and included.
                    if (!hasOutputColumns)
                    {
                        this.ButtonCriteria.Style["visibility"] = "hidden";
                    }
                }
            }
        }
        /// <summary>
        /// Binds the relations grid straight from the relation manager's table; the rows shown are
        /// exactly those returned.
        /// </summary>
        private void BindRelationships()
        {
            eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable dt = RelationManager.GetRelations();
            this.GridViewRelations.DataSource = dt;
            this.GridViewRelations.DataBind();
        }
        /// <summary>
        /// Builds a display table of all selected columns, ordered by output sequence. Each row
        /// gets table, column, type, output flag, criteria, sort direction and group function as
        /// text.
        /// </summary>
        private void BindSelectedColumnsGrid()
        {
            string filter = string.Format("{0}=1", CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName);
            string sort = CReportColumnsManager.reportColumns.dtAllColumns.OutputSequenceColumn.ColumnName;
            // Select on this typed table is cast to the typed row array and keeps the sort, so
            // grid rows appear in output order.
            eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns = (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[])CReportColumnsManager.reportColumns.dtAllColumns.Select(filter, sort);

            DataTable dt = new DataTable();
            dt.Columns.Add("TableDescription");
            dt.Columns.Add("ColumnDescription");
            dt.Columns.Add("DataType");
            dt.Columns.Add("Output");
            dt.Columns.Add("Criteria");
            dt.Columns.Add("Sort");
            dt.Columns.Add("GrFn");
            List<ReportCriteria<IField>> criterias = ReportCriteriaManager.Criterias;
            foreach (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
            {
                DataRow row = dt.NewRow();
                row["TableDescription"] = drColumn.TableDescription;
                row["ColumnDescription"] = drColumn.Description;
                EColumnType columnType = (EColumnType)drColumn.ColumnType;
                row["DataType"] = CEnumToString.ColumnTypeToString(columnType);
                // Excluded columns are still selected but are not output, shown as No.
                row["Output"] = drColumn.Exclude ? Resources.WebResources.No : Resources.WebResources.Yes;
                string strCriteria = string.Empty;
                // All criteria on the column are joined with CRLF. The text is HTML-encoded first
                // and the line breaks are then turned into <br />, so the break tags are not
                // encoded. For example, "= 5" and "> 2" become "= 5<br />&gt; 2".
                foreach (ReportCriteria<IField> criteria in criterias)
                {
                    if (criteria.field.IsEqual(drColumn.TableDescription, drColumn.Description))
                    {
                        if (strCriteria != string.Empty)
                        {
                            strCriteria += "\r\n";
                        }
                        // Each matching criteria is cast to SqlCriteria to read its operator; a
                        // criteria of any other type on this column would throw here.
                        strCriteria += string.Format("{0} {1}", CEnumToString.ECriteriaTypeToName(((SqlCriteria)criteria).criteriaType), criteria.ValueToString());
                    }
                }
                row["Criteria"] = Utils.HtmlEncode(strCriteria).Replace("\r\n", "<br />");
                // A null sort direction shows as empty, true as DESC and false as ASC.
                row["Sort"] = drColumn.IsSortDirectionNull() ? string.Empty : (drColumn.SortDirection ? Resources.WebResources.DESC : Resources.WebResources.ASC);
                // The group function cell stays empty (DBNull) when the column has none.
                if (!drColumn.IsGroupFunctionNull())
                {
                    row["GrFn"] = CEnumToString.ColumnFunctionToString((EColumnFunction)((int)drColumn.GroupFunction));
                }
                dt.Rows.Add(row);
            }

            this.GridViewSelectedColumns.DataSource = dt;
            this.GridViewSelectedColumns.DataBind();
        }

        /// <summary>
        /// Renames a column through ColumnDescChanger and decides whether the bottom panel must be
        /// refreshed. On the relations tab that follows the changer's output flag. On the selected
        /// columns tab it happens only when the renamed column is selected.
        /// </summary>
        public void RenameColumn(string itemDescription, string oldColumnDescription, string newColumnDescription, int columnIndex, Control postbackControl)
        {
            bool utilitiesNeedRefresh;
            ColumnDescChanger.ChangeReportColumnDesc(itemDescription, oldColumnDescription, newColumnDescription, columnIndex, out utilitiesNeedRefresh);

            bool rightPanelNeedsRefreshing = false;
            if (SelectedTab == ETab.relationships)
            {
                rightPanelNeedsRefreshing = utilitiesNeedRefresh;
            }
            else if (SelectedTab == ETab.selectedColumns)
            {
                // The lookup uses the new description because the rename has already happened;
                // quotes are escaped so a description such as O'Hara keeps the filter valid.
                string filter = string.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(newColumnDescription));
                eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] colRowArr = CReportColumnsManager.reportColumns.GetColumns(itemDescription, filter);
                // Only the first match is checked; with none found, nothing is refreshed.
                rightPanelNeedsRefreshing = (colRowArr.Length > 0) && colRowArr[0].IsSelected;
            }

            if (rightPanelNeedsRefreshing)
            {
                // The postback control is stored for this request only; OnPreRender sees the key
                // and registers the refresh script on that control.
                this.Context.Items[oldWCKeys.BottomUpdatePanelNeedsRefreshing] = postbackControl;
            }
        }


        /// <summary>
        /// Per-request flag in HttpContext.Items. A missing key reads as false, so only a request
        /// that ran DeleteReportItem schedules the client-side after-delete call.
        /// </summary>
        private bool ExecuteAfterReportItemDelete
        {
            get
            {
                return (this.Context.Items.Contains(oldWCKeys.ExecuteAfterReportItemDelete)
                    && (bool)this.Context.Items[oldWCKeys.ExecuteAfterReportItemDelete]);
            }
            set
            {
                this.Context.Items[oldWCKeys.ExecuteAfterReportItemDelete] = value;
            }
        }
        /// <summary>
        /// Returns null on success and a localized message otherwise; a missing resource yields an
        /// empty string, not null. On success it removes the item's columns and rebinds the whole
        /// control.
        /// </summary>
        public string DeleteReportItem(string reportItemDesc)
        {
            #region CF view on report item check
            // An item used by a computed field cannot be deleted; the check runs before anything
            // is changed.
            if (ComputedFieldManager.AreCFUsingThisReportItem(reportItemDesc))
            {
                string result1 = string.Empty;
                object oResult1 = this.GetLocalResourceObject("CannotDeleteReportItemMessage");
                if (oResult1 != null)
                {
                    result1 = oResult1.ToString();
                }
                return result1;
            }
            #endregion

            // The flag is set before the lookup, so the after-delete script is registered even
            // when the lookup below then returns the error message.
            this.ExecuteAfterReportItemDelete = true;

            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable viewItems = CReportItemManager.GetReportItems();
            eXPorter2DataSets.dsViewReport.ViewReportItemRow[] drs = (eXPorter2DataSets.dsViewReport.ViewReportItemRow[])viewItems.Select(
                string.Format("{0}='{1}'", viewItems.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(reportItemDesc))
                );
            // Exactly one item must match the description; zero or several matches return the
            // deleting-item message.
            if (drs.Length == 1)
            {
                if (drs[0].IsView)
                {
                    string viewName = drs[0].Name;
                    // Counts view items sharing the view name. Only when this item is the single
                    // one left is the last-clone hook called. For example, with two clones of one
                    // view, deleting the first skips the hook.
                    eXPorter2DataSets.dsViewReport.ViewReportItemRow[] drs2 = (eXPorter2DataSets.dsViewReport.ViewReportItemRow[])viewItems.Select(
                        string.Format("{0}='{1}' AND {2}=1", viewItems.NameColumn.ColumnName, Common.EscapeValueForSqlQuotes(viewName), viewItems.IsViewColumn.ColumnName)
                        );
                    if (drs2.Length == 1)
                    {
                        CVariableManager_View.OnRemoveLastViewClone(DesignerParamsManager.dictName, viewName);
                    }
                }
            }
            else
            {
                string result2 = string.Empty;
                object oResult2 = this.GetLocalResourceObject("DeletingItemException");
                if (oResult2 != null)
                {
                    result2 = oResult2.ToString();
                }
                return result2;
            }

            // Columns are removed through the manager before the rebind so the repeater and grids
            // no longer show the item.
            CReportColumnsManager.ActualOnDelete(reportItemDesc);
            this.MyDataBind();

            return null;
        }
        #region Relationships bottom panel event handlers
        /// <summary>
        /// Switches to the relations tab; the menus are rebound too, and ShowTab in pre-render
        /// swaps images and grid visibility.
        /// </summary>
        protected void ButtonRelationships_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.SelectedTab = ETab.relationships;
                this.BindMenuAndCriteriaButton();
                this.BindRelationships();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        /// <summary>
        /// Same as the relations button but for the selected columns grid, which is rebuilt from
        /// the current column table.
        /// </summary>
        protected void ButtonSelectedCols_Click(object sender, ImageClickEventArgs e)
        {
            try
            {
                this.SelectedTab = ETab.selectedColumns;
                this.BindMenuAndCriteriaButton();
                this.BindSelectedColumnsGrid();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }


        public enum ETab { relationships, selectedColumns }
        /// <summary>
        /// Stored in ViewState so the tab survives postbacks; when no value is stored yet it reads
        /// as selectedColumns.
        /// </summary>
        public ETab SelectedTab { get { return (ETab)(ViewState["SelectedTab"] ?? ETab.selectedColumns); } set { ViewState["SelectedTab"] = value; } }
        #region ShowTabs
        /// <summary>
        /// Chooses on or off images from the culture folder for each tab button and shows only the
        /// grid of the given tab; both grids stay bound but only one renders.
        /// </summary>
        private void ShowTab(ETab tab)
        {
            // tab buttons
            string cultureCode = this.GetLocalResourceObject("CultureCode") as string;
            ButtonRelationships.ImageUrl = (tab == ETab.relationships)
                ? "~/images/" + cultureCode + "/tab_relationships_on.gif"
                : "~/images/" + cultureCode + "/tab_relationships_off.gif";
            ButtonSelectedCols.ImageUrl = (tab == ETab.selectedColumns)
                ? "~/images/" + cultureCode + "/tab_selectedcolumns_on.gif"
                : "~/images/" + cultureCode + "/tab_selectedcolumns_off.gif";

            // grids
            GridViewRelations.Visible = (tab == ETab.relationships);
            GridViewSelectedColumns.Visible = (tab == ETab.selectedColumns);
        }

        #endregion
        #endregion
        #region gridview selected columns
        /// <summary>
        /// Applies the checkbox changes sent by the client. It rebuilds the order of checked
        /// columns from the click log, collects each item's selected indices from the repeater and
        /// hands both to ProcessGatheredSelection. The repeater is then refreshed: fully if
        /// relations were removed, otherwise by swapping in fresh display data.
        /// </summary>
        private void GatherSelection()
        {
            #region multiple selection with control and shift

            try 
            {
                #region get req'd data
                // The field holds triples of lines: item description, column index, and "+" for
                // checked or anything else for unchecked. For example "Orders\n3\n+\nOrders\n3\n-"
                // adds then removes Orders/3, leaving the list empty. CRLF is normalized first and
                // empty lines are dropped.
                string[] strRefs = HFClickSequence.Value.Replace("\r\n", "\n").Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                List<KeyValuePair<string, int>> checkedSequenceList = new List<KeyValuePair<string, int>>();
                for (int i = 0; i < strRefs.Length; i += 3)
                {
                    string reportItemDesc = strRefs[i];
                    // A log whose line count is not a multiple of three, or holds a non-numeric
                    // index, throws here and lands in the catch, which leaves the field unchanged.
                    int columnIndex = int.Parse(strRefs[i + 1]);
                    bool isSelected = strRefs[i + 2] == "+";
                    if (isSelected)
                    {
                        checkedSequenceList.Add(new KeyValuePair<string, int>(reportItemDesc, columnIndex));
                    }
                    else
                    {
                        // An uncheck removes only the first matching item and index pair; with no
                        // match the list stays as it is.
                        for (int j = 0; j < checkedSequenceList.Count; j++)
                        {
                            if (checkedSequenceList[j].Key == reportItemDesc)
                            {
                                if (checkedSequenceList[j].Value == columnIndex)
                                {
                                    checkedSequenceList.RemoveAt(j);
                                    break;
                                }
                            }
                        }
                    }
                }

                List<string> itemDescList = new List<string>();
                List<List<string>> strSelectedIndList = new List<List<string>>();
                for (int r = 0; r < this.RepeaterItems.Items.Count; r++)
                {
                    // The ReportItem control is taken from position 1 of the repeater item's
                    // controls, so the item template has to keep that layout.
                    ReportItem repItem = (ReportItem)this.RepeaterItems.Items[r].Controls[1];
                    // Items without a description are skipped, so the two lists stay parallel with
                    // each other but may be shorter than the repeater.
                    if (repItem.ItemDescription != null)
                    {
                        itemDescList.Add(repItem.ItemDescription);
                        strSelectedIndList.Add(repItem.SelectedIndices);
                    }
                }
                #endregion

                bool relationsRemoved;
                this.ProcessGatheredSelection(itemDescList, strSelectedIndList, checkedSequenceList, out relationsRemoved);

                #region update
                if (relationsRemoved)
                {
                    this.MyDataBind();
                    this.UpdatePanel1.Update();
                }
                else
                {
                    //update all
                    int i = 0;
                    // Without removed relations each ReportItem gets display data rebuilt from the
                    // buffer at its repeater index, since added or removed columns change the
                    // indexing.
                    foreach (RepeaterItem repeaterItem in this.RepeaterItems.Items)
                    {
                        ReportItem reportItem = repeaterItem.Controls[1] as ReportItem;
                        if (reportItem != null)
                        {
                            CReportItemData reportItemData = GetReportItemDataOnPostBack(i);
                            reportItem.ReportItemData = reportItemData;
                        }
                        i++;
                    }
                }

                // Clearing the log after a successful run stops the same clicks from being applied
                // again on the next postback.
                this.HFClickSequence.Value = string.Empty;
                #endregion
            }
            catch
            {
                //faulty computation of selection. Force next updates from client side script. Possible situation of intricate responses: fast clicks on several checkboxes and badge groups.
            }
            #endregion
        }


        /// <summary>
        /// Applies each item's checked indices to its column rows. Newly checked columns are
        /// selected through CReportColumnsManager, with the click order and the output count taken
        /// before any change. Unchecked ones are reset by UnselectColumn. Output sequences are
        /// renumbered when anything changed.
        /// </summary>
        private void ProcessGatheredSelection(List<string> itemDescList, List<List<string>> strSelectedIndList, List<KeyValuePair<string, int>> checkedSequenceList, out bool relationsRemoved)
        {
            // Captured once before the loop so every item's SelectColumns call uses the same
            // starting count.
            int initialOutputColumnsCount = CReportColumnsManager.reportColumns.GetOutputColumnsCount();

            bool selectedColumnSetChanged = false;
            relationsRemoved = false;
            for (int i = 0; i < itemDescList.Count; i++)
            {
                string itemDescription = itemDescList[i];
                List<string> strSelectedIndices = strSelectedIndList[i];

                eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns = CReportColumnsManager.reportColumns.GetColumns(itemDescription, null);

                List<int> columnIndices = new List<int>(strSelectedIndices.Count);
                // Indices that do not parse are skipped rather than failing the whole item.
                foreach (string strSelIndex in strSelectedIndices)
                {
                    int n;
                    if (int.TryParse(strSelIndex, out n))
                        columnIndices.Add(n);
                }

                List<eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow> select1 = new List<eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow>();
                List<eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow> select2 = new List<eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow>();

                #region calc IsSelected true and exclude false
                for (int j = 0; j < drColumns.Length; j++)
                {
                    eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow drColumn = drColumns[j];

                    // Positions are matched against the column order GetColumns returns, so the
                    // client indices must follow that same order.
                    if (columnIndices.IndexOf(j) >= 0)
                    {
                        if (!drColumn.IsSelected)
                        {
                            selectedColumnSetChanged = true;
                            select1.Add(drColumn);
                        }
                        else
                        {
                            select2.Add(drColumn);
                        }
                    }
                    else
                    {
                        if (drColumn.IsSelected)
                        {
                            selectedColumnSetChanged = true;

                            #region unselect
                            // Only the last unselected column's result remains in
                            // relationsRemoved, since each call assigns it.
                            relationsRemoved = UnselectColumn(drColumn);
                            #endregion
                        }
                    }
                }
                // Called once per item, also with an empty list, so selection is applied item by
                // item.
                CReportColumnsManager.SelectColumns(select1, checkedSequenceList, initialOutputColumnsCount);
                #endregion
            }

            if (selectedColumnSetChanged)
            {
                MakeOutputSequenceUnique();
            }
        }
        /// <summary>
        /// Renumbers selected columns 0..n-1 in their current output order. For example, sequences
        /// 2, 5 and 9 become 0, 1 and 2. Unselected columns are filtered out and keep int.MaxValue.
        /// </summary>
        private static void MakeOutputSequenceUnique()
        {
            string columnfilter = string.Format("{0}=1", CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName);
            string sortfilter = CReportColumnsManager.reportColumns.dtAllColumns.OutputSequenceColumn.ColumnName;
            ViewReportItemColumnRow[] drs = (ViewReportItemColumnRow[])CReportColumnsManager.reportColumns.dtAllColumns.Select(columnfilter, sortfilter);
            for (int i = 0; i < drs.Length; i++)
            {
                // Select returns a snapshot array, so writing OutputSequence while looping does
                // not disturb the order being walked.
                drs[i].OutputSequence = i;
            }
        }

        /// <summary>
        /// Resets a column to unselected: not excluded, output sequence int.MaxValue so it sorts
        /// last, and grouping, group function and sort settings nulled. It also drops every
        /// criteria on the column by table and column description. It returns false.
        /// </summary>
        public static bool UnselectColumn(ViewReportItemColumnRow drColumn)
        {
            drColumn.IsSelected = false;
            drColumn.Exclude = false;
            drColumn.OutputSequence = int.MaxValue;
            drColumn.SetGroupByOrderNull();
            drColumn.SetGroupFunctionNull();
            drColumn.SetSortDirectionNull();
            drColumn.SetSortNumNull();
            bool relationsRemoved = false;
            // Remove Criterias
            ReportCriteriaManager.RemoveCriterias(drColumn.TableDescription, drColumn.Description);
            return relationsRemoved;
        }
        #endregion


        #region pre-render
        /// <summary>
        /// Syncs tab visuals, then emits start-up scripts: an optional bottom panel refresh, scroll
        /// handling, per-item column summaries, client ids for the criteria and report item
        /// elements, overlay manager ids, hiding of the progress overlay and, after a delete, the
        /// after-delete call.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            ShowTab(this.SelectedTab);

            #region if (this.Context.Items.Contains(oldWCKeys.BottomUpdatePanelNeedsRefreshing))
            // Set by RenameColumn in this same request; it registers a script on the stored
            // control that passes the active tab button's client id to
            // exp_requestManager.buttonToClickID.
            if (this.Context.Items.Contains(oldWCKeys.BottomUpdatePanelNeedsRefreshing))
            {
                Control ctrl = this.Context.Items[oldWCKeys.BottomUpdatePanelNeedsRefreshing] as Control;
                if (ctrl != null)
                {
                    ImageButton b = (this.SelectedTab == ETab.relationships) ? ButtonRelationships : ButtonSelectedCols;
                    ScriptManager.RegisterStartupScript(ctrl, typeof(string), "EXP_refreshBottomPanel", 
                        string.Format("exp_requestManager.buttonToClickID = '{0}';\r\n", b.ClientID),
                        true);
                }
            }
            #endregion
            #region controls to js
            // The scroll handler records the bottom panel's position into the hidden field on
            // every scroll.
            DivBottomScroll.Attributes["onscroll"] = string.Format("exp_scrollManager.OnScrollHandler('{0}', '{1}');", DivBottomScroll.ClientID, scrollPosHiddenField.ClientID);

            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable viewItems = CReportItemManager.GetReportItems_FromBufferOnly();
            eXPorter2DataSets.dsViewReport.ViewReportRelationDataTable viewRelations = RelationManager.GetRelations();
            List<ReportCriteria<IField>> viewCriterias = ReportCriteriaManager.Criterias;

            StringBuilder script = new StringBuilder();
            script.AppendLine(string.Format("exp_scrollManager.BindSetScrollPosOnEndRequest('{0}', '{1}');", DivBottomScroll.ClientID, scrollPosHiddenField.ClientID));

            // The client array is emptied first so that each partial postback rebuilds it instead
            // of appending.
            script.Append("exp_epDesigner.reportItems.length = 0;\r\n");
            script.Append("var exp_reportItem;\t\n");
            // Summarizes per report item which column indices are excluded, sorted, subtotaled,
            // grouped, in relations, of ntext type or under criteria, plus whether grouping is
            // used anywhere.
            ReportItemsSummaryForJS reportItemsExcluded = new ReportItemsSummaryForJS(viewItems, viewRelations, viewCriterias);
            foreach (ReportItemSummaryForJS itemSummary in reportItemsExcluded.data.reportItemSummaries)
            {
                // Descriptions are escaped for a JavaScript string literal, since they come from
                // user-editable names.
                script.Append("exp_reportItem = new EXP_ReportItem('" + Common.EscapeValueForJavascript(itemSummary.reportItemDescription) + "');\r\n");
                foreach (int i in itemSummary.excludeColumnIndices)
                    script.Append("exp_reportItem.excludeColumnIndices.push(" + i.ToString() + ");\r\n");
                foreach (int i in itemSummary.sortColumnIndices)
                    script.Append("exp_reportItem.sortColumnIndices.push(" + i.ToString() + ");\r\n");
                foreach (int i in itemSummary.subtotalsColumnIndices)
                    script.Append("exp_reportItem.subtotalsColumnIndices.push(" + i.ToString() + ");\r\n");
                foreach (int i in itemSummary.groupColumnIndices)
                    script.Append("exp_reportItem.groupColumnIndices.push(" + i.ToString() + ");\r\n");
                foreach (int i in itemSummary.relationColumnIndices)
                    script.Append("exp_reportItem.relationColumnIndices.push(" + i.ToString() + ");\r\n");
                foreach (int i in itemSummary.ntextColumnIndices)
                    script.Append("exp_reportItem.ntextColumnIndices.push(" + i.ToString() + ");\r\n");
                foreach (int i in itemSummary.criteriaColumnIndices)
                    script.Append("exp_reportItem.criteriaColumnIndices.push(" + i.ToString() + ");\r\n");
                script.Append("exp_epDesigner.reportItems.push(exp_reportItem);\r\n");
            }
            script.Append(string.Format("exp_epDesigner.isGroupingUsed = {0};\r\n", reportItemsExcluded.data.isGroupingUsed ? "true" : "false"));

            // Registered on TableBottom under a fixed key, so one copy is emitted per response and
            // it is sent on a partial postback when the panel around TableBottom is updated.
            ScriptManager.RegisterStartupScript(this.TableBottom, typeof(string), "EXP_excluded", script.ToString(), true);
            #endregion

            // Checks the computed-field pseudo item for any field that is selected and not
            // excluded; the client gets this as hasOutputComputedFields.
            string filter = string.Format("{0}=1 AND {1}=1 AND {2}=0", CReportColumnsManager.reportColumns.dtAllColumns.IsComputedFieldColumn.ColumnName,
                CReportColumnsManager.reportColumns.dtAllColumns.IsSelectedColumn.ColumnName, CReportColumnsManager.reportColumns.dtAllColumns.ExcludeColumn.ColumnName);
            bool hasOutputCFs = CReportColumnsManager.reportColumns.GetColumns(SqlComputedField.computedFieldReportItemName, filter).Length > 0;
            // Written into the Literal instead of registered, so it renders wherever the Literal
            // sits whenever it is rendered.
            script_startValues.Text = string.Format("<script type=\"text/javascript\" language=\"javascript\">\r\n" +
                "exp_epDesigner.ButtonCriteria_Id = '{0}';\r\n" +
                "exp_epDesigner.TDReportItems_Id = '{1}';\r\n" +
                "exp_epDesigner.hasOutputComputedFields = {2};\r\n" +
                "exp_epDesigner.HFClickSequence_Id = '{3}';\r\n" +
                "</script>\r\n",
                ButtonCriteria.ClientID,
                TDReportItems.ClientID,
                hasOutputCFs ? "true" : "false",
                HFClickSequence.ClientID);


            // artificialFlanManager ids for bottom panel
            script = new StringBuilder();
            // The main overlay covers the report item panel; a second manager instance covers the
            // bottom table with its own overlay.
            script.Append("exp_artificialFlanManager.PanelOverlay_Id = '" + this.PanelOverlay.ClientID + "';\r\n");
            script.Append("exp_artificialFlanManager.PanelPreview_Id = '" + this.divTables.ClientID + "';\r\n");
            script.Append("var exp_artificialFlanManagerBottom = new EXP_ArtificialFlanManager();\r\n");
            script.Append("exp_artificialFlanManagerBottom.PanelOverlay_Id = '" + this.PanelOverlayBottom.ClientID + "';\r\n");
            script.Append("exp_artificialFlanManagerBottom.PanelPreview_Id = '" + this.TableBottom.ClientID + "';\r\n");
            // main tab button id
            if (this.SelectedTab == ETab.relationships)
            {
                script.Append("exp_epDesigner.currentBottomButton_Id = '" + this.ButtonRelationships.ClientID + "';\r\n");
            }
            else
            {
                script.Append("exp_epDesigner.currentBottomButton_Id = '" + this.ButtonSelectedCols.ClientID + "';\r\n");
            }
            // register script
            ScriptManager.RegisterStartupScript(this.TableBottom, typeof(string), "EXP_artificialFlanManager_startValues", script.ToString(), true);


            // Hides the progress overlay at the end of every response that emits it.
            ScriptManager.RegisterStartupScript(this.TableBottom, typeof(string), "EXP_closeFlan", "exp_artificialFlanManager.ShowHideProgress(false);", true);
            
            if (this.ExecuteAfterReportItemDelete)
            {
                ScriptManager.RegisterStartupScript(this.TableBottom, typeof(string), "EXP_AfterReportItemDelete", "exp_epDesigner.AfterReportItemDelete();\r\n", true);
            }

            base.OnPreRender(e);
        }
        #endregion
        #region links handling delegates
        /// <summary>
        /// Points each menu link at a handler here. The top menu may be missing and is then
        /// skipped, while the icon menu is always set. Several links share handlers; for example
        /// the icon menu's New uses the close handler.
        /// </summary>
        void SetMenuDelegates()
        {
            #region menu
            eXPorter2WebApplication.controls.MenuEPDesignerCtrl menu = ((EPDesigner)Page).GetMenu();
            if (menu != null)
            {
                menu.linkAddTablesDelegate = OnLinkAddTableClick;
                menu.linkModifySqlDelegate = OnLinkModifySqlClick;
                menu.linkAddRelationDelegate = OnLinkAddRelationClick;
                menu.linkPreviewDelegate = OnLinkPreviewClick;
                menu.linkSaveAsEPDelegate = OnLinkSaveAsEPClick;
                menu.linkSaveAsViewDelegate = OnLinkSaveAsViewClick;
                menu.linkOpenEPDelegate = OnLinkOpenEPClick;
                menu.linkOpenViewDelegate = OnLinkOpenViewClick;
                menu.linkPropertiesDelegate = OnLinkPropertiesClick;
                menu.linkDesignLPDelegate = OnLinkDesignLPClick;
                menu.linkCloseDelegate = OnLinkCloseClick;
                menu.linkComputedFieldsDelegate = OnLinkComputedFieldClick;
                menu.linkVariablesDelegate = OnLinkVariablesClick;
                menu.linkSubtotalsDelegate = OnLinkSubtotalsClick;
                menu.linkExportDelegate = OnLinkExportClick;
                menu.linkFileManagerDelegate = OnLinkFileManagerClick;
                menu.linkSaveDelegate = OnLinkSaveClick;
                menu.linkSettingsDelegate = OnLinkSettingsClick;
                menu.linkUpdateReportDelegate = OnLinkUpdateReportClick;
            }
            #endregion
            #region icon menu
            EPDesignerIconMenu1.linkAddTableDelegate = OnLinkAddTableClick;
            EPDesignerIconMenu1.linkDesignLPDelegate = OnLinkDesignLPClick;
            EPDesignerIconMenu1.linkNewDelegate = OnLinkCloseClick;
            EPDesignerIconMenu1.linkOpenDelegate = OnLinkOpenEPClick;
            EPDesignerIconMenu1.linkPreviewDelegate = OnLinkPreviewClick;
            EPDesignerIconMenu1.linkPropertiesDelegate = OnLinkPropertiesClick;
            EPDesignerIconMenu1.linkRunDelegate = OnLinkExportClick;
            EPDesignerIconMenu1.linkSaveDelegate = OnLinkSaveClick;
            #endregion
        }
        private void OnLinkAddTableClick()
        {
            HistoryManager.Redirect(AddTablesViews.GetRedirectAddress(Parameters));
        }
        private void OnLinkModifySqlClick()
        {
            HistoryManager.Redirect(ModifySql.GetRedirectAddress(Parameters));
        }
        private void OnLinkAddRelationClick()
        {
            HistoryManager.Redirect(Relations.GetRedirectAddress(Parameters));
        }

        private void OnLinkPreviewClick()
        {
            // Preview goes through the variable value page first, with the preview page as target
            // and the designer as return address.
            HistoryManager.Redirect(VariableValueAssign.GetRedirectAddress(Parameters, Preview.GetRedirectAddress(Parameters), EPDesigner.GetRedirectAddress(Parameters)));
        }
        private void OnLinkExportClick()
        {
            // Export follows the same route with the export results page as target.
            HistoryManager.Redirect(VariableValueAssign.GetRedirectAddress(Parameters, ExportResults.GetRedirectAddress(Parameters), EPDesigner.GetRedirectAddress(Parameters)), true);
        }


        private void OnLinkSaveAsEPClick()
        {
            HistoryManager.Redirect(SaveEP.GetRedirectAddress(Parameters));
        }
        private void OnLinkSaveAsViewClick()
        {    
            HistoryManager.Redirect(SaveView.GetRedirectAddress(Parameters));
        }
        private void OnLinkOpenEPClick()
        {
            HistoryManager.Redirect(OpenEP.GetRedirectAddress(Parameters));
        }
        private void OnLinkOpenViewClick()
        {
            HistoryManager.Redirect(OpenView.GetRedirectAddress(Parameters));
        }
        /// <summary>
        /// Opens the properties page of the open view or export package; with no report open it
        /// falls back to Save As. Any other report type does nothing.
        /// </summary>
        private void OnLinkPropertiesClick()
        {
            if (DesignerParamsManager.reportType == EReport.view)
            {
                HistoryManager.Redirect(SaveView.GetRedirectAddressForProperties(Parameters));
            }
            else if (DesignerParamsManager.reportType == EReport.ep)
            {
                HistoryManager.Redirect(SaveEP.GetRedirectAddressForProperties(Parameters));
            }
            else if (DesignerParamsManager.reportType == EReport.noReport)
            {
                this.OnLinkSaveAsEPClick();
            }
        }
        /// <summary>
        /// The report is closed before the LP designer opens, so designer state is cleared first.
        /// </summary>
        private void OnLinkDesignLPClick()
        {
            OnCloseReport();
            HistoryManager.Redirect(LPDesigner.GetRedirectAddress());
        }
        /// <summary>
        /// Closing clears the report and reopens the designer empty on the user's default
        /// dictionary.
        /// </summary>
        private void OnLinkCloseClick()
        {
            OnCloseReport();
            HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary));
        }
        private void OnLinkComputedFieldClick()
        {
            HistoryManager.Redirect(ComputedFieldsList.GetRedirectAddress(Parameters));
        }
        private void OnLinkVariablesClick()
        {
            HistoryManager.Redirect(VariableList.GetRedirectAddress(Parameters));
        }
        private void OnLinkSubtotalsClick()
        {
            HistoryManager.Redirect(Subtotals.GetRedirectAddress(Parameters));
        }

        private void OnLinkFileManagerClick()
        {
            HistoryManager.Redirect(FileManagement.GetRedirectAddress(Parameters));
        }

        private void OnLinkSettingsClick()
        {
            HistoryManager.Redirect(Settings.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// Restores original column descriptions, then reloads the designer through
        /// Response.Redirect rather than HistoryManager.
        /// </summary>
        private void OnLinkUpdateReportClick()
        {
            UpdateReport();
            Response.Redirect(EPDesigner.GetRedirectAddress(Parameters));
        }

        /// <summary>
        /// Saves the open view or export package under its current name; with no report open it
        /// turns into Save As. The save result then decides the next step, in this order: assign
        /// variable values, show an error, go to the dependency page after a report update, or
        /// reopen the report.
        /// </summary>
        private void OnLinkSaveClick()
        {
            if (DesignerParamsManager.reportType == EReport.noReport)
            {
                this.OnLinkSaveAsEPClick();
                return;
            }

            SaveResult result = null;
            if (DesignerParamsManager.reportType == EReport.view)
            {
                ViewExportOptions options = CExportReportManager.GetViewExportOptions();
                // A view is saved with its current export options, and the name is passed as both
                // arguments, so it keeps its name.
                result = SaveViewCtrl.Save(DesignerParamsManager.reportName, DesignerParamsManager.reportName, options);
            } 
            else if (DesignerParamsManager.reportType == EReport.ep)
            {
                result = SaveEPCtrl.Save(DesignerParamsManager.reportName, DesignerParamsManager.reportName, (EPExportOptions)null);
            }

            if (result != null)
            {
                // Variables needing values take priority, and the user is sent to assign them
                // before anything else.
                if (result.lpVariablesNeedingValues != null)
                {
                    HistoryManager.Redirect(VariableValueAssign.GetRedirectAddress_SaveEP(this.Parameters, null));
                }
                else if (result.errorMsg != null)
                {
                    WebUtils.Alert(result.errorMsg, "error", this);
                }
                else
                {
                    // A report update result leads to the dependency page and ends the method, so
                    // the refresh check below is skipped.
                    if (result.reportUpdateResult != null)
                    {
                        if (DesignerParamsManager.reportType == EReport.view)
                            HistoryManager.Redirect(SaveReportDep.GetRedirectAddress(this.Parameters, true));
                        else
                            HistoryManager.Redirect(SaveReportDep.GetRedirectAddress(this.Parameters, false));
                        return;
                    }
                    else
                    {
                        // Otherwise the saved report is reopened by name so the designer works on
                        // the stored version.
                        if (DesignerParamsManager.reportType == EReport.view)
                            OpenViewCtrl.ActualOpenView(DesignerParamsManager.reportName);
                        else if (DesignerParamsManager.reportType == EReport.ep)
                            OpenEPCtrl.ActualOpenEP(DesignerParamsManager.reportName, DesignerParamsManager.dictName);

                    }
                }
                // Reached after an error alert or a reopen; a rebind happens only when the save
                // result asks for it.
                if (result.refreshNeeded)
                {
                    MyDataBind();
                }
            }
        }

        /// <summary>
        /// Static so that other pages can clear designer state without an instance; it only
        /// delegates to ClearAll.
        /// </summary>
        public static void OnCloseReport()
        {
            ClearAll();
        }
        /// <summary>
        /// Clears the designer manager's report state and the variable run sequence together.
        /// </summary>
        public static void ClearAll()
        {
            DesignerManager.OnCloseReport();
            ManagerVariables.RunVarSequence = null;
        }
        #region update report
        /// <summary>
        /// Renames every column of every report item back to its stored description. For a view
        /// item it reads the report column by IDViewReportColumn and skips columns without one; for
        /// a table item it reads the dictionary column by IDColumn. A lookup that returns no row
        /// throws on the [0] index.
        /// </summary>
        private void UpdateReport()
        {
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable viewItems = CReportItemManager.GetReportItems();
            foreach (var drReportItem in viewItems)
            {
                bool isView = drReportItem.IsView;
                string itemDescription = drReportItem.Description;

                eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow[] drColumns = CReportColumnsManager.reportColumns.GetColumns(itemDescription, null);

                foreach (eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow drColumn in drColumns)
                {
                    string orgOldColumnDescription = drColumn.Description;
                    string orgNewColumnDescription = null;

                    #region get original description
                    if (isView)
                    {
                        if (!drColumn.IsIDViewReportColumnNull())
                        {
                            int idViewReportColumn = drColumn.IDViewReportColumn;
                            using (ReportColumnTableAdapter adaptOrg = AdapterManager.Create<ReportColumnTableAdapter>())
                            {
                                orgNewColumnDescription = adaptOrg.GetDataByIDReportColumn(idViewReportColumn)[0].Description;
                            }
                        }
                    }
                    else
                    {
                        int idColumn = drColumn.IDColumn;
                        using (DictColumnTableAdapter adaptOrg = AdapterManager.Create<DictColumnTableAdapter>())
                        {
                            orgNewColumnDescription = adaptOrg.GetDataByIdColumn(idColumn)[0].Description;
                        }
                    }
                    #endregion

                    if (orgNewColumnDescription != null)
                    {
                        #region column with target description on same report item?
                        // If another column of the same item already has the target description,
                        // it is first renamed to a free "desc (n)" name so that two columns never
                        // share a description.
                        eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow orgColumnWithDesc = CReportColumnsManager.reportColumns.GetColumn(itemDescription, orgNewColumnDescription);
                        if (orgColumnWithDesc != null && orgColumnWithDesc != drColumn)
                        {
                            string tmpNewColumnDescription = GenUniqueColumnDesc(itemDescription, orgColumnWithDesc.Description, CReportColumnsManager.reportColumns);
                            CReportColumnsManager.ActualOnColumnRename(itemDescription, orgColumnWithDesc.Description, tmpNewColumnDescription);
                        }
                        #endregion

                        CReportColumnsManager.ActualOnColumnRename(itemDescription, orgOldColumnDescription, orgNewColumnDescription);
                    }
                }
            }
        }
        /// <summary>
        /// Appends " (n)" from 1 upward until the item has no column with that name. For example,
        /// with "Amount (1)" taken, "Amount" gives "Amount (2)". The loop ends because an item has
        /// finitely many columns.
        /// </summary>
        private string GenUniqueColumnDesc(string itemDescription, string orgColDescription, CReportColumns reportColumns)
        {
            int index = 1;
            while (true)
            {
                string desc = string.Format("{0} ({1})", orgColDescription, index);
                eXPorter2DataSets.dsViewReport.ViewReportItemColumnRow columnWithDesc = reportColumns.GetColumn(itemDescription, desc);
                if (columnWithDesc == null)
                    return desc;
                index++;
            }
        }
        #endregion
        #endregion
        #region 
        /// <summary>
        /// Clears any stale criteria panel state before going to the criteria page.
        /// </summary>
        protected void ButtonCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                ReportCriteriaManager.ClearCriteriaPanel();
                HistoryManager.Redirect(CriteriaPanel.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        #endregion

        #region reportXml
        /// <summary>
        /// Renames duplicated output column descriptions in the given tables and list only. The
        /// first occurrence keeps its name and later ones get a generated name. That name is built
        /// from the description and a per-description counter that grows until it is neither a
        /// tracked description nor already a column of the same table.
        /// </summary>
        private static void ForceUniqueSelectedColumns_Temporary(
            ViewReportItemColumnDataTable dtColumns,
            ViewReportRelationDataTable dtRelations, List<ReportCriteria<IField>> criterias)
        {
            #region collect equal selected columns
            Dictionary<string, int> equalDescCounterDict = new Dictionary<string, int>();   //key: orgDesc, value: count
            ViewReportItemColumnRow[] drsSelCol = (ViewReportItemColumnRow[])dtColumns.Select(string.Format("{0}=1 AND {1}=0",
                dtColumns.IsSelectedColumn.ColumnName, dtColumns.ExcludeColumn.ColumnName));
            foreach (ViewReportItemColumnRow drSelCol in drsSelCol)
            {
                string orgDesc = drSelCol.Description;
                if (equalDescCounterDict.ContainsKey(orgDesc))
                {
                    // A repeat raises the counter for its original description; for example a
                    // second "Name" asks the generator for number 1, and a third for number 2.
                    equalDescCounterDict[orgDesc]++;

                    string newDesc;
                    while (true)
                    {
                        newDesc = DesignerManager.GenerateRepeatedColumnDescription(drSelCol.Description, equalDescCounterDict[orgDesc]);
                        if (equalDescCounterDict.ContainsKey(newDesc))
                        {
                            equalDescCounterDict[orgDesc]++;
                            continue;
                        }
                        else
                        {
                            ViewReportItemColumnRow[] drsEqNewCol = CReportColumns.GetColumns(drSelCol.TableDescription,
                                    string.Format("{0}='{1}'", CReportColumnsManager.reportColumns.dtAllColumns.DescriptionColumn.ColumnName, Common.EscapeValueForSqlQuotes(newDesc)),
                                    dtColumns);
                            // A generated name that already exists as a column of the same table
                            // is skipped by raising the counter and trying again.
                            if (drsEqNewCol.Length > 0)
                            {
                                equalDescCounterDict[orgDesc]++;
                                continue;
                            }
                        }

                        break;
                    } 

                    // The rename is applied to the working copies of columns, relations and
                    // criteria, so relations and criteria follow the new name.
                    CReportColumnsManager.ActualOnColumnRename_Temporary(drSelCol.TableDescription, drSelCol.Description, newDesc, dtColumns, dtRelations, criterias);
                }
                else
                {
                    // First occurrence: stored with counter 0 and left unchanged.
                    equalDescCounterDict[orgDesc] = 0;
                }
            }
            #endregion
        }


        /// <summary>
        /// Builds report XML for export from working data: preview column data, a DataTable.Copy of
        /// the relations and a new list of the advanced criteria. After renaming duplicates in
        /// these, it generates the builder and, on success, makes a normal key XML and a user-query
        /// display XML. On failure only the builder result is returned.
        /// </summary>
        public static ReportXmlResult BuildReportXml_Temporary(ReportExportOptions reportExportOptions)
        {
            #region adapt data
            dsViewReport.ViewReportItemColumnDataTable dtColumns = ReportCriteria_Columns.GetDataForPreview();
            ViewReportRelationDataTable relations = (ViewReportRelationDataTable)RelationManager.GetRelations().Copy();
            List<ReportCriteria<IField>> criterias = new List<ReportCriteria<IField>>(ReportCriteria_AdvManager.Criterias);

            ForceUniqueSelectedColumns_Temporary(dtColumns, relations, criterias);  //temporary change: prevent equal column descriptions in utilities folders
            #endregion


            // The same substitution configuration is passed to generation and to both XML builds.
            SqlSubstConf substConf = SqlSubstConf.CreateForExecution();
            ReportXmlBuilderResult rXBR = ReportXmlBuilder.Generate(DesignerParamsManager.dictName,
                CReportItemManager.GetReportItems_FromBufferOnly(),
                dtColumns,
                relations,
                criterias,
                substConf,
                DesignerManager.Distinct);

            if (rXBR.result == ReportXmlBuilderResult.EResult.ok)
            {
                ReportXml reportXml_Key = rXBR.reportXmlBuilder.MakeReportXml(substConf, reportExportOptions, ReportXmlBuilder.EUseType.normal);
                ReportXml reportXml_Display = rXBR.reportXmlBuilder.MakeReportXml(substConf, reportExportOptions, ReportXmlBuilder.EUseType.userQuery);
                // Duplicate removal XML and group id list are left null in the result.
                ReportXml reportXml_DuplicatesRemoval = null;
                GroupIDReportColumnList groupIDList = null;

                return new ReportXmlResult(false, rXBR, reportXml_Key, reportXml_Display, reportXml_DuplicatesRemoval, groupIDList);
            }
            else
            {
                return new ReportXmlResult(false, rXBR);
            }
        }
        #endregion

        /// <summary>
        /// Any redirect failure is reported as an alert on the clicked link.
        /// </summary>
        protected void LinkColumnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(ColumnSearch.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void LinkVarSequence_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(VarSequence.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string htmlTitle = string.Empty;
            object oHtmlTitle = this.GetLocalResourceObject("MenuTitle");
            if (oHtmlTitle != null)
            {
                htmlTitle = oHtmlTitle.ToString();
            }
            return htmlTitle;
        }

        /// <summary>
        /// Returns the raw resource object, which is null when PageTitle is missing.
        /// </summary>
        public object GetPageTitle()
        {
            return this.GetLocalResourceObject("PageTitle");
        }
    }
}
