/*
 * Lists the current user's LPs in a sortable grid that can be searched by name, filtered by LP
 * type and paged. The grid gets its rows through the GetDataTable delegate, which builds a row
 * filter from the search box and type dropdown and sets paging from the rows dropdown each time
 * the grid binds. Column visibility and page size come from the user's saved preferences and are
 * written back when the user changes them. Row commands redirect to the LP details page, and the
 * handlers report exceptions through an alert instead of letting them escape.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2Common;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class LPListCtrl : eControl
    {
        #region Pages Events
        protected void Page_Load(object sender, EventArgs e)
        {
            // The delegate is attached on every request, postbacks included, because the grid
            // calls it whenever it rebinds after a search, a save or paging.
            GridViewLPs.GetDataTableDelegate = new SortGridView.DGetDataTable(GetDataTable);
            if (!IsPostBack)
            {
                Translate();
                MyDataBind();
                // Binding the dropdowns first matters: the grid's GetDataTable reads the selected
                // type and page size while it binds.
                GridViewLPs.MyDataBind();
                Page.SetFocus(GridViewLPs);
            }
        }
        #endregion

        #region Code Events
        private void Translate()
        {
            lblNoOfRows.Text = GetLocalResourceObject("lblNoOfRowsResource1.Text") as string;
            ddlSelectLPType.EmptyItemText = GetLocalResourceObject("SelectLPType") as string;
            LblSearch.Text = Resources.WebResources.Search;
        }

        private void MyDataBind()
        {
            var lpTypes = CManagerLPTypes.GetLPTypes();
            ddlSelectLPType.DataSource = lpTypes;
            // Both the text and the value are the type name, so the selected value can be compared
            // directly with the type-name column in the row filter.
            ddlSelectLPType.DataTextField = lpTypes.LPTypeNameColumn.ColumnName;
            ddlSelectLPType.DataValueField = lpTypes.LPTypeNameColumn.ColumnName;
            ddlSelectLPType.DataBind();

            MyDataBindColumns();
            // The saved page size is selected by its string form, so it has to equal the value of
            // one of the dropdown's items.
            ddlNoRows.SelectedValue = Current.user.UserProcessPreferences.pageSizeLPs.ToString();
        }

        /// <summary>
        /// Columns 1 and 2 of the grid map to checkbox items 0 and 1 in that order, and
        /// LinkButtonSave_Click reads the checkboxes by the same indices.
        /// </summary>
        private void MyDataBindColumns()
        {
            // The list is cleared first so that opening the column panel again does not add
            // duplicate items.
            ChkListColumns.Items.Clear();
            GridViewLPs.Columns[1].Visible = Current.user.UserProcessPreferences.showColLPType;
            GridViewLPs.Columns[2].Visible = Current.user.UserProcessPreferences.showColLPLastRun;

            ListItem li1 = new ListItem(GridViewLPs.Columns[1].HeaderText);
            li1.Selected = GridViewLPs.Columns[1].Visible;
            ChkListColumns.Items.Add(li1);
            ListItem li2 = new ListItem(GridViewLPs.Columns[2].HeaderText);
            li2.Selected = GridViewLPs.Columns[2].Visible;
            ChkListColumns.Items.Add(li2);
        }

        private System.Data.DataTable GetDataTable()
        {
            // Loads every LP for the user and narrows it through the grid's RowFilter rather than
            // in the query; when the list is empty, no filter is assigned.
            dsViewLP.ViewLPListDataTable lps = CManagerLP.GetLPList(Current.user.UserName);
            bool bEmpty = lps.Count == 0;
            if (!bEmpty)
            {
                string tag = TextBoxSearch.Text.Trim();
                string value = ddlSelectLPType.SelectedIndex >= 0 ? ddlSelectLPType.SelectedValue : null;
                string filter = null;
                if (tag.Length > 0)
                {
                    // A search for abc together with type X gives "<name column> LIKE '%abc%' AND
                    // <type column>='X'"; the values are escaped before they are put inside the
                    // quotes.
                    filter = string.Format("{0} LIKE '%{1}%'",
                        lps.LPNameColumn.ColumnName,
                        Common.EscapeValueForSqlLike(tag));
                }
                if (value != null)
                {
                    // The AND joiner is added only when a name condition already exists, so a type
                    // filter on its own stands without it.
                    if (filter == null)
                        filter = string.Empty;
                    else
                        filter += " AND ";
                    filter += string.Format("{0}='{1}'",
                        lps.LPTypeNameColumn.ColumnName,
                        Common.EscapeValueForSqlQuotes(value)
                        );
                }
                GridViewLPs.RowFilter = filter;
            }

            int rows;
            // A value that does not parse, or is zero or negative, turns paging off and shows
            // every row; "25" gives pages of 25 rows.
            if (!int.TryParse(ddlNoRows.SelectedValue, out rows))
                rows = 0;
            if (rows > 0)
            {
                GridViewLPs.AllowPaging = true;
                GridViewLPs.PageSize = rows;
            }
            else
            {
                GridViewLPs.AllowPaging = false;
            }

            return lps;
        }
        #endregion

        protected void GridViewLPs_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "LPDetails")
            {
                // The command argument holds the LP name, which becomes part of the details page
                // address.
                string lpName = e.CommandArgument.ToString();
                WebLogic.HistoryManager.Redirect(LPDetails.GetRedirectAddress(lpName));
            }
        }

        protected void SearchTrigger_Click(object sender, EventArgs args)
        {
            try
            {
                // Rebinding the grid runs GetDataTable again, so the current search text and type
                // selection take effect.
                GridViewLPs.MyDataBind();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #region Grid Columns
        protected void LinkButtonSelectColumns_Click(object sender, EventArgs e)
        {
            try
            {
                PanelColumns.Visible = true;
                MyDataBindColumns();
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void LinkButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The column choices are applied and the grid is rebound before they are saved, so
                // the view changes even if saving the preferences throws.
                GridViewLPs.Columns[1].Visible = ChkListColumns.Items[0].Selected;
                GridViewLPs.Columns[2].Visible = ChkListColumns.Items[1].Selected;
                GridViewLPs.MyDataBind();
                // The grid's update panel is refreshed explicitly, because this click comes from
                // the separate columns panel.
                UpdatePanel1.Update();
                PanelColumns.Visible = false;
                Current.user.UserProcessPreferences.showColLPType = GridViewLPs.Columns[1].Visible;
                Current.user.UserProcessPreferences.showColLPLastRun = GridViewLPs.Columns[2].Visible;
                Current.user.UserProcessPreferences.Save(Current.user.UserName);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        protected void LinkButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                PanelColumns.Visible = false;
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }
        #endregion Grid Columns

        protected void ddlNoRows_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                short max;
                // The value is parsed as a short to match the preference field; a value that does
                // not parse is stored as 0, which GetDataTable reads as no paging.
                if (!short.TryParse(ddlNoRows.SelectedValue, out max))
                    max = 0;
                Current.user.UserProcessPreferences.pageSizeLPs = max;
                Current.user.UserProcessPreferences.Save(Current.user.UserName);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
                title = o.ToString();
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
