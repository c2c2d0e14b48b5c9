/*
 * Builds on EmptyGridView with a grid that binds itself. It takes a DataTable from
 * GetDataTableDelegate, wraps it in a DataView, applies RowFilter and sorts by SortExpression plus
 * SortDirection. Sort state is read and written through CManagerSort; defaultSortExpression,
 * RowFilter and DisablePager live in view state. The grid handles its own Sorting and
 * PageIndexChanging events by rebinding, and it calls the optional hooks before a sort, before a
 * page change and after each bind. GotoPage picks the page holding a given value, and
 * PrepareControlHierarchy makes the pager links inert when DisablePager is set.
 */
using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2Common;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Controls
{
   
    public class SortGridView : EmptyGridView
    {
        public SortGridView()
        {
            // With no HttpContext the event handlers are not wired, so sorting and paging do
            // nothing.
            if (designMode)
            {
                return;
            }
            // Subscribing here means the host page does not have to handle sorting or paging
            // itself.
            Sorting += new GridViewSortEventHandler(SortGridView_Sorting);
            PageIndexChanging += new GridViewPageEventHandler(SortGridView_PageIndexChanging);
        }

        public delegate DataTable DGetDataTable();
        /// <summary>
        /// Must be set before MyDataBind, GotoPage or any sort or page event; without it nothing is
        /// bound.
        /// </summary>
        public DGetDataTable GetDataTableDelegate;

        public delegate void OnAfterDataBindDelegate();
        public OnAfterDataBindDelegate onAfterDataBindDelegate;

        public delegate void OnBeforeSortDelegate();
        public OnBeforeSortDelegate onBeforeSortDelegate;

        public delegate void OnBeforePageIndexChangeDelegate();
        public OnBeforePageIndexChangeDelegate onBeforePageIndexChangeDelegate;

        /// <summary>
        /// Stored per grid through CManagerSort, which receives this instance.
        /// </summary>
        public SortDirection SortDirection
        {
            get
            {
                return CManagerSort.GetSortDirection(this);
            }
            set
            {
                CManagerSort.SetSortDirection(value, this);
            }
        }

        public string SortExpression
        {
            get
            {
                return CManagerSort.GetLastSortExpression(this);
            }
            set
            {
                CManagerSort.SetLastSortExpression(value, this);
            }
        }

        public SortDirection defaultSortDirection
        {
            get
            {
                return CManagerSort.GetDefaultSortDirection(this);
            }
            set
            {
                // Writes are dropped without an HttpContext; reads still go to CManagerSort.
                if (!designMode)
                {
                    CManagerSort.SetDefaultSortDirection(value, this);
                }
            }
        }

        public string defaultSortExpression
        {
            get
            {
                return this.ViewState["defaultSortExpression"] as String;
            }
            set
            {
                this.ViewState["defaultSortExpression"] = value;
            }
        }

        public void MyDataBind()
        {
            // An empty SortExpression is replaced by the default and saved, so GotoPage and later
            // binds also use it. A null SortExpression takes the else branch.
            if (SortExpression == string.Empty)
            {
                this.SortExpression = this.defaultSortExpression;
                MyDataBind(this.SortExpression);
            }
            else
            {
                MyDataBind(this.SortExpression);
            }
        }

        private void MyDataBind(string sortExpression)
        {
            // Without a data delegate no rebind happens, but the after-bind hook below still runs.
            if (GetDataTableDelegate != null)
            {
                DataTable baseDataSource = GetDataTableDelegate();
                DataView dataView = new DataView(baseDataSource);
                // The filter and sort are applied only when the delegate returned a table.
                if (baseDataSource != null)
                {
                    if (RowFilter != null)
                    {
                        dataView.RowFilter = RowFilter;
                    }
                    if (AllowSorting && sortExpression != null && sortExpression.Length > 0)
                    {
                        // Example: sort expression "Name" with Ascending gives "Name ASC", and
                        // anything else gives "Name DESC". Nothing is sorted unless AllowSorting
                        // is true.
                        dataView.Sort = sortExpression + ((this.SortDirection == SortDirection.Ascending) ? " ASC" : " DESC");
                    }
                }
                DataSource = dataView;
                DataBind();
            }
            if (onAfterDataBindDelegate != null)
            {
                onAfterDataBindDelegate();
            }
        }

        public string RowFilter
        {
            get
            {
                return ViewState["RowFilter"] as string;
            }
            set
            {
                ViewState["RowFilter"] = value;
            }
        }

        /// <summary>
        /// Sets PageIndex to the page of the first row, in SortExpression and SortDirection order,
        /// whose column colname equals value. It does not bind; PageIndex is left unchanged if
        /// nothing matches.
        /// </summary>
        public void GotoPage(string colname, string value)
        {
            if (GetDataTableDelegate != null)
            {
                DataTable baseDataSource = GetDataTableDelegate();
                DataView dataView = new DataView(baseDataSource);
                if (SortExpression != null && SortExpression != String.Empty)
                {
                    dataView.Sort = SortExpression + ((this.SortDirection == SortDirection.Ascending) ? " ASC" : " DESC");
                }
                IEnumerator myEnumerator = dataView.GetEnumerator();
                int colpos = 0;
                // i counts rows from 1, which the page arithmetic below depends on.
                int i = 1;
                while (myEnumerator.MoveNext())
                {
                    object it = myEnumerator.Current;
                    // The column position is looked up once, on the first row, and reused for
                    // every row.
                    if (i == 1)
                    {
                        foreach (DataColumn col in ((DataRowView)myEnumerator.Current).Row.Table.Columns)
                        {
                            if (col.ColumnName == colname)
                            {
                                break;
                            }
                            colpos++;
                        }
                    }
                    object obj = ((DataRowView)myEnumerator.Current).Row.ItemArray[colpos];
                    // A null value matches a DBNull cell; otherwise the cell's string form must
                    // equal value exactly.
                    if ((obj == DBNull.Value && value == null) ||
                        obj.ToString() == value)
                    {
                        // Example with PageSize 10: i = 23 gives ceiling(2.3) - 1 = 2, and i = 20
                        // gives 2 - 1 = 1, so row 20 is the last on the second page.
                        this.PageIndex = Math.Max((int)Math.Ceiling((double)i / (double)this.PageSize) - 1, 0);
                        return;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Order: the before-sort hook runs, CManagerSort.Sort receives the clicked expression, and
        /// then the grid rebinds with it.
        /// </summary>
        protected void SortGridView_Sorting(object sender, GridViewSortEventArgs e)
        {
            if (onBeforeSortDelegate != null)
            {
                onBeforeSortDelegate();
            }
            string lastSortExpression = e.SortExpression;
            CManagerSort.Sort(lastSortExpression, this);
            MyDataBind(lastSortExpression);
        }

        protected void SortGridView_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // EditIndex -1 means no row is being edited; while a row is in edit mode the page
            // change is cancelled so the edit stays on screen.
            if (EditIndex == -1)
            {
                if (onBeforePageIndexChangeDelegate != null)
                {
                    onBeforePageIndexChangeDelegate();
                }
                // PageIndex is set before the rebind so the bind shows the new page.
                PageIndex = e.NewPageIndex;
                MyDataBind();
            }
            else
            {
                e.Cancel = true;
            }
        }

        public bool DisablePager
        {
            get
            {
                object d = this.ViewState["DisablePager"];
                // Defaults to false.
                return (d != null) ? (bool)d : false;
            }
            set
            {
                this.ViewState["DisablePager"] = value;
            }
        }

        protected override void PrepareControlHierarchy()
        {
            // Runs after the base has built the pager, so the pager's controls already exist.
            base.PrepareControlHierarchy();
            if (designMode)
            {
                return;
            }
            if (DisablePager && this.HasControls() && AllowPaging)
            {
                Table table = this.Controls[0] as Table;
                if (table != null && table.Rows.Count > 0)
                {
                    GridViewRow topPagerRow = table.Rows[0] as GridViewRow;
                    // The pager may be at the top or the bottom: the first row is tried, then the
                    // last.
                    if (topPagerRow.RowType != DataControlRowType.Pager)
                    {
                        topPagerRow = table.Rows[table.Rows.Count - 1] as GridViewRow;
                    }
                    if (topPagerRow.RowType == DataControlRowType.Pager)
                    {
                        Table topPagerTable = topPagerRow.Cells[0].Controls[0] as Table;
                        if (topPagerTable != null && topPagerTable.Rows.Count > 0)
                        {
                            foreach (TableCell cell in topPagerTable.Rows[0].Cells)
                            {
                                if (cell.Controls.Count > 0)
                                {
                                    LinkButton button = cell.Controls[0] as LinkButton;
                                    if (button != null)
                                    {
                                        // Returning false from onclick stops the link's postback,
                                        // so the pager is shown but cannot change pages.
                                        button.Attributes["onclick"] = "return false;";
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
