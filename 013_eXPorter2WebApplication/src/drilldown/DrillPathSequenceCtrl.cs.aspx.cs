/*
 * Renders one row of a drill-path sequence list, showing a column's display name and index from
 * the row's data item. The item may be either a group column or a value column.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public class DrillPathSequenceCtrl : eXPorter2Controls.eControl
    {
        protected System.Web.UI.WebControls.Label lblName;
        protected System.Web.UI.WebControls.Literal litIndex;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // The data item is read by reflection from the naming container, so the control works
            // in any container exposing DataItem. Anything other than the two column types throws.
            Object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");

            ItemGroupColumnSeq grpDataItem = dataItem as ItemGroupColumnSeq;
            if (grpDataItem != null)
            {
                MyDataBind(grpDataItem);
                return;
            }

            ItemValueColumnSeq valDataItem = dataItem as ItemValueColumnSeq;
            if (valDataItem != null)
            {
                MyDataBind(valDataItem);
                return;
            }

            throw new Exception("Not a value nor a group column.");
        }

        private void MyDataBind(ItemGroupColumnSeq item)
        {
            lblName.Text = item.displayName;
            // Both overloads fill the same two controls; an index of 3 shows as "3".
            litIndex.Text = item.index.ToString();
        }

        private void MyDataBind(ItemValueColumnSeq item)
        {
            lblName.Text = item.displayName;
            litIndex.Text = item.index.ToString();
        }
    }
}
