using System;
using System.Web.UI.WebControls;

namespace eXPorter2Controls
{
    /// <summary>
    /// Sort grid whose header marks the sorted column with an arrow showing the sort direction.
    /// </summary>
    public class ArrowGridView : SortGridView
    {
        public ArrowGridView()
        {
            if(designMode) { return; }

            this.RowCreated += new GridViewRowEventHandler(ArrowGridView_RowCreated);
        }

        void ArrowGridView_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if(e.Row.RowType != DataControlRowType.Header || !AllowSorting)
            {
                return;
            }
            string sortExpression = this.SortExpression;
            if(string.IsNullOrEmpty(sortExpression))
            {
                return;
            }
            foreach(TableCell cell in e.Row.Cells)
            {
                DataControlFieldCell fieldCell = cell as DataControlFieldCell;
                if(fieldCell != null && fieldCell.ContainingField != null && fieldCell.ContainingField.SortExpression == sortExpression)
                {
                    Literal arrow = new Literal();
                    arrow.Text = (this.SortDirection == SortDirection.Ascending) ? " <span class='SortArrow'>&#9650;</span>" : " <span class='SortArrow'>&#9660;</span>";
                    cell.Controls.Add(arrow);
                }
            }
        }
    }
}
