/*
 * Extends GridView so that a bind producing no rows can still show the grid's shape: when
 * ShowEmptyTable is on (the default), CreateChildControls adds a table holding a header row and a
 * number of blank rows. The outcome of each bind is kept in view state as IsTableEmpty. CreateRow
 * shifts data row indices on later pages. All of this is skipped whenever designMode is true,
 * meaning there is no HttpContext.
 */
using System;
using System.Collections;
using System.Web;
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    public class EmptyGridView : GridView, IControl
    {
        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            // The base builds the real rows and returns the number of data rows; that count
            // decides everything below.
            int rowsCount = base.CreateChildControls(dataSource, dataBinding);
            if (designMode)
            {
                return rowsCount;
            }
            if (rowsCount == 0 && this.ShowEmptyTable)
            {
                Table emptyTable = new Table();
                emptyTable.ID = this.ID;

                // The -1 indices mark a row with no data item; CreateRow's paging shift does not
                // touch header rows.
                GridViewRow headerRow = this.CreateRow(-1, -1, DataControlRowType.Header,
                    DataControlRowState.Normal);

                // InitializeRow takes an array, so the column collection is copied into one to
                // build the header cells from the configured fields.
                DataControlField[] arrDCF = new DataControlField[this.Columns.Count];
                Columns.CopyTo(arrDCF, 0);
                this.InitializeRow(headerRow, arrDCF);
                emptyTable.Rows.Add(headerRow);

                // A null EmptyTableRowCount falls back to Constants.emptyTableRowCount.
                int emptyRowCount = (this.EmptyTableRowCount.HasValue ? this.EmptyTableRowCount.Value : Constants.emptyTableRowCount);
                for (int i = 0; i < emptyRowCount; i++)
                {
                    // Rows alternate by position: i = 0 is Normal, i = 1 is Alternate, i = 2 is
                    // Normal again.
                    GridViewRow dataRow = new GridViewRow(-1, -1, DataControlRowType.DataRow,
                        (i % 2 == 0 ? DataControlRowState.Normal : DataControlRowState.Alternate));
                    for (int j = 0; j < this.Columns.Count; j++)
                    {
                        TableCell cell = new TableCell();
                        // Each blank cell copies its column's item CSS class and visibility, so
                        // hidden columns stay hidden and the blank rows line up with the header.
                        cell.CssClass = base.Columns[j].ItemStyle.CssClass;
                        // A non-breaking space stops empty cells from collapsing.
                        cell.Text = "&nbsp;";
                        cell.Visible = base.Columns[j].Visible;
                        dataRow.Cells.Add(cell);
                    }
                    emptyTable.Rows.Add(dataRow);
                }
                base.Controls.Add(emptyTable);
            }
            this.IsTableEmpty = (rowsCount == 0);
            return rowsCount;
        }


        protected override GridViewRow CreateRow(int rowIndex, int dataSourceIndex, DataControlRowType rowType, DataControlRowState rowState)
        {
            // Mono's GridView counts data rows from 0 on every page, where .NET counts them over the
            // whole data source; the grids' row names and values rely on the latter.
            if (rowType == DataControlRowType.DataRow && AllowPaging && PageIndex > 0 && dataSourceIndex == rowIndex)
            {
                // Example: PageIndex 2, PageSize 10, rowIndex 3 and dataSourceIndex 3 give 23.
                // When the two indices already differ, the value is left as passed.
                dataSourceIndex += PageIndex * PageSize;
            }
            return base.CreateRow(rowIndex, dataSourceIndex, rowType, rowState);
        }

        /// <summary>
        /// Returns false until a bind has stored a value.
        /// </summary>
        public bool IsTableEmpty
        {
            get
            {
                object result = this.ViewState["IsTableEmpty"];
                if (result == null)
                {
                    return false;
                }
                return (bool)result;
            }
            set
            {
                this.ViewState["IsTableEmpty"] = value;
            }
        }

        public bool ShowEmptyTable
        {
            get
            {
                object result = this.ViewState["ShowEmptyTable"];
                if (result == null)
                {
                    return true;
                }
                return (bool)result;
            }
            set
            {
                this.ViewState["ShowEmptyTable"] = value;
            }
        }

        /// <summary>
        /// A null value, whether never set or cleared, means the Constants fallback row count is
        /// used.
        /// </summary>
        public int? EmptyTableRowCount
        {
            get
            {
                return ViewState["EmptyTableRowCount"] as int?;
            }
            set
            {
                ViewState["EmptyTableRowCount"] = value;
            }
        }

        public string GetUniqueString()
        {
			// Adds Page.ToString() when the control is on a page.
			return this.ID + this.GetType().Name + ((Page != null) ? Page.ToString() : string.Empty);
        }

		public bool designMode
		{
			get
			{
				return HttpContext.Current == null;
			}
		}
    }
}
