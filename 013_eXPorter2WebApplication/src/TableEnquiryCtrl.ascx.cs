/*
 * Lets the user narrow a dictionary, then a schema, then a table through cascading drop-downs, and
 * shows three sortable grids (EPs, variables, views) filtered by that choice. Binding flows
 * downward: the dictionary list fills the schema list, which fills the table list. Each change
 * handler rebinds from its own level down and then refreshes the grids. The grids fetch rows
 * through delegates that read the current drop-down values via GetValue and query a TableInquiry
 * adapter. Each grid's surrounding rows are hidden when it returns no rows, and a fallback row
 * appears when all three are empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Configuration;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using dsViewReportTableAdapters = eXPorter2DataSets.dsViewReportTableAdapters;

namespace eXPorter2WebApplication
{
    public partial class TableEnquiryCtrl : eXPorter2Controls.eControl
    {
        #region Properties
        /// <summary>
        /// Casts the hosting page to TableEnquiry, so the control throws an InvalidCastException if
        /// placed on any other page type.
        /// </summary>
        private TableEnquiryParams Parameters { get { return ((TableEnquiry)Page).Parameters; } }
        #endregion Properties

        #region Page Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without parameters the control cannot work, so the user is sent to the designer
            // address for their default dictionary.
            if (Parameters == null)
            {
                HistoryManager.Redirect(EPDesigner.GetRedirectAddress(Current.user.DefaultDictionary), true);
            }
            // The delegates are assigned on every request, before the IsPostBack check, so the
            // grids have a data source whenever they rebind on a postback.
            GridViewEPs.GetDataTableDelegate = new eXPorter2Controls.SortGridView.DGetDataTable(GetDataTableEPs);
            GridViewVars.GetDataTableDelegate = new eXPorter2Controls.SortGridView.DGetDataTable(GetDataTableVars);
            GridViewViews.GetDataTableDelegate = new eXPorter2Controls.SortGridView.DGetDataTable(GetDataTableViews);
            // Initial binding happens only on first load; on postbacks the drop-downs keep their
            // items and selection from view state.
            if(!IsPostBack)
            {
                MyDataBind();
                this.Page.SetFocus(ddlDictionary);
            }
        }

        protected void ddlDictionary_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebinding the schema list also rebinds the table list to the first schema, so
                // all three levels stay consistent before the grids refresh.
                MyDataBindSchema(ddlDictionary.SelectedValue);
                MyDataBindGridViews();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        protected void ddlSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The dictionary selection stays; only the table list is rebuilt for the new
                // schema.
                MyDataBindTable(ddlDictionary.SelectedValue, ddlSchema.SelectedValue);
                MyDataBindGridViews();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        protected void ddlTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                MyDataBindGridViews();
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                // Returns to the AddTablesViews page with the same parameters this page received.
                Response.Redirect(AddTablesViews.GetRedirectAddress(Parameters));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", (Control)sender);
            }
        }
        #endregion Page Events

        #region Public Methods
        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing, whereas GetPageTitle
        /// passes the raw resource object through, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string res = string.Empty;
            object resObj = GetLocalResourceObject("MenuTitle");
            if (resObj != null)
            {
                res = resObj.ToString();
            }
            return res;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion Public Methods

        #region Private Methods
        private void MyDataBind()
        {
            MyDataBindDict();
            MyDataBindGridViews();
        }

        private void MyDataBindDict()
        {
            // The first dictionary becomes the default. If the user has none, null is passed down,
            // which clears both the schema and table lists.
            List<string> myDicts = CManagerDicts.GetDictsAssignedToUser(Current.user.UserName);
            ddlDictionary.DataSource = myDicts;
            ddlDictionary.DataBind();
            string dictName = null;
            if (ddlDictionary.Items.Count > 0)
            {
                dictName = ddlDictionary.Items[0].Value;
            }
            MyDataBindSchema(dictName);
        }

        private void MyDataBindSchema(string dictName)
        {
            if (dictName != null)
            {
                ds1.DictTableDataTable myTables = CManagerDictTables.GetTables(dictName);
                if (myTables.Count > 0)
                {
                    // Reduces the dictionary's tables to distinct schema values. For example,
                    // tables dbo.A, dbo.B and stg.C yield two entries, dbo and stg, used as both
                    // text and value.
                    DataTable schemaTable = DataTableHelper.SelectDistinct(myTables, myTables.TableSchemaColumn.ColumnName);
                    ddlSchema.DataSource = schemaTable;
                    ddlSchema.DataTextField = myTables.TableSchemaColumn.ColumnName;
                    ddlSchema.DataValueField = myTables.TableSchemaColumn.ColumnName;
                }
            }
            else
            {
                ddlSchema.DataSource = null;
            }
            // The first schema is the default and is handed to MyDataBindTable, continuing the
            // cascade.
            ddlSchema.DataBind();
            string schemaName = null;
            if (ddlSchema.Items.Count > 0)
            {
                schemaName = ddlSchema.Items[0].Value;
            }
            MyDataBindTable(dictName, schemaName);
        }

        private void MyDataBindTable(string dictName, string schemaName)
        {
            if (dictName != null && schemaName != null)
            {
                ds1.DictTableDataTable myTables = CManagerDictTables.GetTables(dictName);
                if (myTables.Count > 0)
                {
                    // Builds a filter such as TableSchema='dbo'. Quotes inside the schema name are
                    // escaped by EscapeValueForSqlQuotes so that a name containing an apostrophe
                    // does not break the expression.
                    ds1.DictTableRow[] found = (ds1.DictTableRow[])myTables.Select(string.Format("{0}='{1}'", myTables.TableSchemaColumn.ColumnName, eXPorter2Common.Common.EscapeValueForSqlQuotes(schemaName)));
                    ddlTable.DataSource = found;
                    ddlTable.DataTextField = myTables.TableNameColumn.ColumnName;
                    ddlTable.DataValueField = myTables.TableNameColumn.ColumnName;
                    ddlTable.DataBind();
                }
            }
            else
            {
                // A missing dictionary or schema leaves the table list empty, so GetValue later
                // returns null for the table.
                ddlTable.DataSource = null;
            }
            ddlTable.DataBind();
        }

        private void MyDataBindGridViews()
        {
            // The grids must bind first so that IsTableEmpty reflects the current selection before
            // the row visibility below is computed.
            GridViewEPs.MyDataBind();
            GridViewVars.MyDataBind();
            GridViewViews.MyDataBind();

            bool showEPs = !GridViewEPs.IsTableEmpty;
            // Each section has four rows (heading, spacing and grid) that are shown or hidden
            // together.
            TR_EPs1.Visible = showEPs;
            TR_EPs2.Visible = showEPs;
            TR_EPs3.Visible = showEPs;
            TR_EPs4.Visible = showEPs;

            bool showVariables = !GridViewVars.IsTableEmpty;
            TR_Vars1.Visible = showVariables;
            TR_Vars2.Visible = showVariables;
            TR_Vars3.Visible = showVariables;
            TR_Vars4.Visible = showVariables;

            bool showViews = !GridViewViews.IsTableEmpty;
            TR_Views1.Visible = showViews;
            TR_Views2.Visible = showViews;
            TR_Views3.Visible = showViews;
            TR_Views4.Visible = showViews;

            // The "nothing found" rows appear only when all three grids are empty.
            bool showNothing = !showEPs && !showVariables && !showViews;
            TR_Nothing1.Visible = showNothing;
            TR_Nothing2.Visible = showNothing;
        }

        /// <summary>
        /// Returns null when the list has no items. When items exist but none is selected, it falls
        /// back to the first item, matching the default the cascade chose.
        /// </summary>
        private string GetValue(DropDownList ddl)
        {
            if (ddl.Items.Count > 0)
            {
                string res = null;
                if (ddl.SelectedIndex >= 0)
                {
                    res = ddl.SelectedValue;
                }
                else
                {
                    res = ddl.Items[0].Value;
                }
                return res;
            }
            return null;
        }

        private DataTable GetDataTableEPs()
        {
            string dictName = GetValue(ddlDictionary);
            string schemaName = GetValue(ddlSchema);
            string tableName = GetValue(ddlTable);
            // A dictionary is required, and null stops the query. Schema and table may still be
            // null and are passed to the adapter as they are.
            if (dictName == null)
            {
                return null;
            }
            // The table is filled before the using block disposes the adapter, so the returned
            // rows remain usable by the grid.
            using (dsViewReportTableAdapters.TableInquiryTableAdapter adapter = AdapterManager.Create<dsViewReportTableAdapters.TableInquiryTableAdapter>())
            {
                dsViewReport.TableInquiryDataTable table = adapter.GetDataForEPs(dictName, schemaName, tableName);
                return table;
            }
        }

        private DataTable GetDataTableVars()
        {
            string dictName = GetValue(ddlDictionary);
            string schemaName = GetValue(ddlSchema);
            string tableName = GetValue(ddlTable);
            if (dictName == null)
            {
                return null;
            }
            using (dsViewReportTableAdapters.TableInquiryTableAdapter adapter = AdapterManager.Create<dsViewReportTableAdapters.TableInquiryTableAdapter>())
            {
                // Same lookup as GetDataTableEPs, but queries variables that reference the
                // selected table.
                dsViewReport.TableInquiryDataTable table = adapter.GetDataForVars(dictName, schemaName, tableName);
                return table;
            }
        }

        private DataTable GetDataTableViews()
        {
            string dictName = GetValue(ddlDictionary);
            string schemaName = GetValue(ddlSchema);
            string tableName = GetValue(ddlTable);
            if (dictName == null)
            {
                return null;
            }
            using (dsViewReportTableAdapters.TableInquiryTableAdapter adapter = AdapterManager.Create<dsViewReportTableAdapters.TableInquiryTableAdapter>())
            {
                // Same lookup again, this time returning the views tied to the selected
                // dictionary, schema and table.
                dsViewReport.TableInquiryDataTable table = adapter.GetDataForViews(dictName, schemaName, tableName);
                return table;
            }
        }
        #endregion Private Methods
    }
}
