using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace eXPorter2Controls
{
    /// <summary>
    /// Checkbox grid that renders every row in edit mode and writes a row back as soon as one of
    /// its inputs changes.
    /// </summary>
    public class EditChkGridView : CheckBoxGridView
    {
        protected override GridViewRow CreateRow(int rowIndex, int dataSourceIndex, DataControlRowType rowType, DataControlRowState rowState)
        {
            // Create all rows in edit mode.
            return base.CreateRow(rowIndex, dataSourceIndex, rowType, rowState | DataControlRowState.Edit);
        }

        protected override void InitializeRow(GridViewRow row, DataControlField[] fields)
        {
            base.InitializeRow(row, fields);

            // Change handlers are not attached in design mode.
            if(designMode) { return; }

            // Attach change handlers to cell controls.
            foreach(DataControlFieldCell cell in row.Cells)
            {
                if(cell.Controls.Count > 0)
                    AddChangedHandlers(cell.Controls);
            }
        }

        /// <summary>
        /// Only direct children of each cell are scanned; inputs nested deeper get no handler.
        /// </summary>
        private void AddChangedHandlers(ControlCollection controls)
        {
            foreach(Control ctrl in controls)
            {
                if(ctrl is TextBox)
                {
                    ((TextBox)ctrl).TextChanged += new EventHandler(this.HandleRowChanged);
                }
                else if(ctrl is CheckBox)
                {
                    ((CheckBox)ctrl).CheckedChanged += new EventHandler(this.HandleRowChanged);
                }
                else if(ctrl is DropDownList)
                {
                    ((DropDownList)ctrl).SelectedIndexChanged += new EventHandler(this.HandleRowChanged);
                }
            }
        }

        private void HandleRowChanged(object sender, EventArgs args)
        {
            //Find the GridView row containing the changed control and update it
            GridViewRow row = ((Control)sender).NamingContainer as GridViewRow;
            // Calls UpdateRow with causesValidation false, so the row is written without running
            // validation. Mono's GridView updates only the row at EditIndex (NotSupportedException
            // otherwise), where .NET updates any row: the row is the edited one while it updates.
            int editIndex = EditIndex;
            EditIndex = row.RowIndex;
            UpdateRow(row.RowIndex, false);
            EditIndex = editIndex;
        }
    }
}
