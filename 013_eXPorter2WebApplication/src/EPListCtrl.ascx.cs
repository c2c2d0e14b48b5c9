/*
 * Lists the export processes (EPs) visible to the current user in a grid that can be filtered,
 * paged and given a chosen set of columns. The grid does not hold its data itself: Page_Load hands
 * it GetDataTable as a delegate, and every MyDataBind on the grid calls back into it. GetDataTable
 * rebuilds a flat table from the user's EP list, pushes a row filter built from the search box,
 * the EP type list and the user's level onto the grid, and sets paging from the rows-per-page
 * list. Column visibility and page size are read from, and saved back to, the user's process
 * preferences, so they carry over between visits.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using Flan.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// The fields below are the server controls of the .ascx markup; grid columns 1 to 4 line up
    /// with the four preference flags used in MyDataBindColumns and LinkButtonSave_Click.
    /// </summary>
    public class EPListCtrl : eControl
    {
        protected Label lblSelectTables;
        protected Label lblNoOfRows;
        protected bDropDownList ddlNoRows;
        protected Label lblSelectEPType;
        protected eDropDownList ddlSelectEPType;
        protected TextBox TextBoxSearch;
        protected Label LblSearch;
        protected UpdatePanel UpdatePanel1;
        protected HtmlInputButton SearchTrigger;
        protected HtmlGenericControl div_Ajax;
        protected ArrowGridView GridViewEPs;
        protected UpdateProgress UpdateProgress1;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;
        protected UpdatePanel UpdatePanelColumns;
        protected LinkButton LinkButtonSelectColumns;
        protected Label lblSortResult;
        protected HtmlGenericControl div_AjaxColumns;
        protected Panel PanelColumns;
        protected CheckBoxList ChkListColumns;
        protected LinkButton LinkButtonSave;
        protected LinkButton LinkButtonCancel;
        protected UpdateProgress UpdateProgressColumns;
        protected UpdateProgressOverlayExtender UpdateProgressOverlayExtenderColumns;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Assigned on every request, postbacks included, so the grid rebinds in the search and
            // column-save handlers below find the delegate set.
            this.GridViewEPs.GetDataTableDelegate = this.GetDataTable;
            if (!IsPostBack)
            {
                // Translation and list binding run only on the first request; afterwards the lists
                // keep their items and selections through postbacks.
                Translate();
                MyDataBind();
                this.GridViewEPs.MyDataBind();
                Page.SetFocus(GridViewEPs);
            }
        }

        private void Translate()
        {
            this.ddlSelectEPType.EmptyItemText = GetLocalResourceObject("SelectEPType") as string;
            this.LblSearch.Text = Resources.WebResources.Search;
        }

        private void MyDataBind()
        {
            var tbl = CManagerEPTypes.GetEPTypes();
            this.ddlSelectEPType.DataSource = tbl;
            this.ddlSelectEPType.DataTextField = tbl.EPTypeNameColumn.ColumnName;
            // Text and value are both the type name, so the selected value can be compared
            // straight against the EP type name column in GetDataTable.
            this.ddlSelectEPType.DataValueField = tbl.EPTypeNameColumn.ColumnName;
            this.ddlSelectEPType.DataBind();
            MyDataBindColumns();
            // The preference is stored as a number, and the dropdown is selected by its string
            // form, so it must match one of the item values exactly.
            this.ddlNoRows.SelectedValue = Current.user.UserProcessPreferences.pageSizeEPs.ToString();
        }
        /// <summary>
        /// Column 0 is left out of both the preference mapping and the checkbox list, so it cannot
        /// be hidden; checkbox item i stands for grid column i + 1.
        /// </summary>
        private void MyDataBindColumns()
        {
            // Cleared first so that reopening the column panel does not append a second set of
            // items.
            this.ChkListColumns.Items.Clear();
            this.GridViewEPs.Columns[1].Visible = Current.user.UserProcessPreferences.showColDictName;
            this.GridViewEPs.Columns[2].Visible = Current.user.UserProcessPreferences.showColRunVar;
            this.GridViewEPs.Columns[3].Visible = Current.user.UserProcessPreferences.showColEPType;
            this.GridViewEPs.Columns[4].Visible = Current.user.UserProcessPreferences.showColEPLastRun;
            for (int i = 1; i < GridViewEPs.Columns.Count; i++)
            {
                var listItem = new ListItem(GridViewEPs.Columns[i].HeaderText);
                listItem.Selected = GridViewEPs.Columns[i].Visible;
                ChkListColumns.Items.Add(listItem);
            }
        }

        /// <summary>
        /// Builds the grid's source table and, as side effects, sets the grid's RowFilter and
        /// paging and switches Current.anyDB while it loops.
        /// </summary>
        private DataTable GetDataTable()
        {
            var tblProv = CManagerReport.GetEPList_byUser(Current.user.UserName);
            bool tblFound = (tblProv.Count > 0);
            // With an empty list the grid's RowFilter is left as it was.
            if (tblFound)
            {
                string searchText = this.TextBoxSearch.Text.Trim();
                // Any selected index, the first one included, produces a type filter; the type is
                // null only when nothing is selected.
                string epType = this.ddlSelectEPType.SelectedIndex >= 0 ? this.ddlSelectEPType.SelectedValue : null;
                string rowFilter = null;
                if (searchText.Length > 0)
                {
                    // Wildcards in the user's text are escaped, so it is matched as literal text.
                    rowFilter = string.Format("{0} LIKE '%{1}%'", tblProv.EPNameColumn.ColumnName, Common.EscapeValueForSqlLike(searchText));
                }
                if (epType != null)
                {
                    // Each clause joins with " AND " only if an earlier clause exists. For the
                    // search text "abc", type T and a medium-level user, the filter becomes: <name
                    // column> LIKE '%abc%' AND <type column>='T' AND <hidden column>=0.
                    if (rowFilter == null)
                    {
                        rowFilter = string.Empty;
                    }
                    else
                    {
                        rowFilter += " AND ";
                    }
                    rowFilter += string.Format("{0}='{1}'", tblProv.EPTypeNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(epType));
                }
                if (Current.user.IsMedium)
                {
                    if (rowFilter == null)
                    {
                        rowFilter = string.Empty;
                    }
                    else
                    {
                        rowFilter += " AND ";
                    }
                    // Medium-level users see only EPs whose hidden-from-medium flag is false.
                    rowFilter += string.Format("{0}=0", tblProv.IsHiddenFromMediumUsersColumn.ColumnName);
                }
                this.GridViewEPs.RowFilter = rowFilter;
            }
            // The filter is not applied here; every EP is copied into the table and the grid
            // applies RowFilter to it.
            var dataTable = new DataTable();
            dataTable.Columns.Add(tblProv.IDReportColumn.ColumnName, typeof(int));
            dataTable.Columns.Add(tblProv.EPNameColumn.ColumnName);
            dataTable.Columns.Add(tblProv.DictNameColumn.ColumnName);
            // This column has no counterpart in the EP list. It holds "Yes" or stays null.
            dataTable.Columns.Add("HasRuntimeVars");
            dataTable.Columns.Add(tblProv.EPTypeNameColumn.ColumnName);
            dataTable.Columns.Add(tblProv.DateLastRunColumn.ColumnName);
            dataTable.Columns.Add(tblProv.IsHiddenFromMediumUsersColumn.ColumnName, typeof(bool));
            foreach (var EP in tblProv)
            {
                var newRow = dataTable.NewRow();
                newRow[tblProv.IDReportColumn.ColumnName] = EP.IDReport;
                newRow[tblProv.EPNameColumn.ColumnName] = EP.EPName;
                newRow[tblProv.DictNameColumn.ColumnName] = EP.DictName;
                var dsn = CManagerDicts.GetDictionary(EP.DictName);
                // Current.anyDB is switched to the driver of each row's dictionary before that
                // row's runtime-variable check runs; after the loop it holds the driver of the
                // last row.
                Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName(dsn.DriverName).anyDB;
                if (HasEPRuntimeVariables(EP.IDReport))
                {
                    newRow["HasRuntimeVars"] = "Yes";
                }
                if (!EP.IsEPTypeNameNull())
                    newRow[tblProv.EPTypeNameColumn.ColumnName] = EP.EPTypeName;
                if (!EP.IsDateLastRunNull())
                    newRow[tblProv.DateLastRunColumn.ColumnName] = EP.DateLastRun.ToString("yyyy/MM/dd HH:mm");
                newRow[tblProv.IsHiddenFromMediumUsersColumn.ColumnName] = EP.IsHiddenFromMediumUsers;
                dataTable.Rows.Add(newRow);
            }
            int pageSize;
            // A non-numeric choice, 0 or a negative number turns paging off and shows every row on
            // one page.
            if (!int.TryParse(ddlNoRows.SelectedValue, out pageSize))
            {
                pageSize = 0;
            }
            if (pageSize > 0)
            {
                this.GridViewEPs.AllowPaging = true;
                this.GridViewEPs.PageSize = pageSize;
            }
            else
            {
                this.GridViewEPs.AllowPaging = false;
            }
            return dataTable;
        }

        private bool HasEPRuntimeVariables(int idReport)
        {
            // A null list and an empty list both count as having no runtime variables.
            List<LPVariable> epVariables = LPVariableManager.GetEPVariables(idReport);
            return ((epVariables != null) && (epVariables.Count > 0));
        }

        protected void GridViewEPs_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "EPDetails")
            {
                // The command argument carries the report id; a value that is not an integer makes
                // Parse throw.
                int reportId = Int32.Parse(e.CommandArgument.ToString());
                HistoryManager.Redirect(EPDetails.GetRedirectAddress(reportId));
            }
        }
        /// <summary>
        /// Rebinds the grid, which calls GetDataTable again and so picks up the current search text
        /// and type.
        /// </summary>
        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                this.GridViewEPs.MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonSelectColumns_Click(object sender, EventArgs e)
        {
            try
            {
                this.PanelColumns.Visible = true;
                MyDataBindColumns();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Copies each checkbox onto its grid column, rebinds, hides the panel, then saves the new
        /// visibility to the preferences. If the rebind throws, the preferences are not saved and
        /// an alert is shown.
        /// </summary>
        protected void LinkButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < ChkListColumns.Items.Count; i++)
                {
                    this.GridViewEPs.Columns[i + 1].Visible = ChkListColumns.Items[i].Selected;
                }
                this.GridViewEPs.MyDataBind();
                // The grid sits in UpdatePanel1, so that panel is refreshed here, while this
                // handler runs inside the columns panel.
                this.UpdatePanel1.Update();
                this.PanelColumns.Visible = false;
                Current.user.UserProcessPreferences.showColDictName = this.GridViewEPs.Columns[1].Visible;
                Current.user.UserProcessPreferences.showColRunVar = this.GridViewEPs.Columns[2].Visible;
                Current.user.UserProcessPreferences.showColEPType = this.GridViewEPs.Columns[3].Visible;
                Current.user.UserProcessPreferences.showColEPLastRun = this.GridViewEPs.Columns[4].Visible;
                Current.user.UserProcessPreferences.Save(Current.user.UserName);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.PanelColumns.Visible = false;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        protected void ddlNoRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                short val;
                // A value that is not numeric or does not fit in a short is saved as 0, which
                // GetDataTable reads as paging off. Only the preference is saved here; the grid's
                // paging changes the next time it binds.
                if (!short.TryParse(this.ddlNoRows.SelectedValue, out val))
                {
                    val = 0;
                }
                Current.user.UserProcessPreferences.pageSizeEPs = val;
                Current.user.UserProcessPreferences.Save(Current.user.UserName);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Returns an empty string if the resource is missing; GetPageTitle returns the raw
        /// resource object, which may be null.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object resource = GetLocalResourceObject("MenuTitle");
            if (resource != null)
            {
                title = resource.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
