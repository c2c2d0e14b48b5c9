/*
 * Edits one value column row of a drill path. On data binding, it copies visibility, caption and
 * color from the container's DataItem into the controls. FillData writes them back into a given
 * column.
 */
using System;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathValueColumnCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            object dataObject = System.Web.UI.DataBinder.GetPropertyValue(NamingContainer, "DataItem");
            DrilldownValueColumn valueColumn = dataObject as DrilldownValueColumn;
            MyDataBind(valueColumn);
        }

        private void MyDataBind(DrilldownValueColumn valueColumn)
        {
            chkIsVisible.Checked = valueColumn.IsVisible;
            lblCaption.Text = valueColumn.Caption;
            txtCaption.Text = valueColumn.Caption;
            txtColor.Text = valueColumn.Color;
        }

        public void FillData(DrilldownValueColumn valueColumn)
        {
            // The caption is trimmed, and an empty caption is stored as an empty string.
            valueColumn.Caption = txtCaption.Text.Trim();
            valueColumn.IsVisible = chkIsVisible.Checked;
            string color = txtColor.Text.Trim();
            // A blank color is stored as null rather than "". For example, "  " trims to "" and
            // becomes null.
            if(String.IsNullOrEmpty(color))
            {
                color = null;
            }
            valueColumn.Color = color;
        }
    }
}
