/*
 * Shows one level of a drill path inside a list control, with labels and editable text boxes for
 * its display name and axis titles. OnDataBinding fills the control from the level item of its
 * row, and FillData later copies the edited, trimmed text back into a level item.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using eXPorter2Logic.drilldown;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathLevelCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region Overrides

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            // The following statement support use in a DataList or Repeater control
            object dataItem = DataBinder.GetPropertyValue(this.NamingContainer, "DataItem");
            ItemLevel rowView =
                dataItem as ItemLevel;
            MyDataBind(rowView);
        }

        #endregion

        #region Helper methods

        private void MyDataBind(ItemLevel itemLevel)
        {
            int levelIdx = itemLevel.index;
            // Tags the panel with its level, so index 2 adds "js_level_2".
            this.pnlItem.CssClass += " js_level_"+levelIdx;
            this.lblLevelIndex.Text = levelIdx.ToString();
            // Labels get HTML-encoded text, while the text boxes get the raw value.
            this.lblName.Text = HttpUtility.HtmlEncode(itemLevel.displayName);
            this.txtName.Text = itemLevel.displayName;
            this.lblXTitle.Text = HttpUtility.HtmlEncode(itemLevel.xTitle);
            this.txtXTitle.Text = itemLevel.xTitle;
            this.lblYTitle.Text = HttpUtility.HtmlEncode(itemLevel.yTitle);
            this.txtYTitle.Text = itemLevel.yTitle;
        }

        public void FillData(ItemLevel itemLevel)
        {
            itemLevel.displayName = this.txtName.Text.Trim();
            itemLevel.xTitle = this.txtXTitle.Text.Trim();
            itemLevel.yTitle = this.txtYTitle.Text.Trim();
        }

        #endregion
    }
}
