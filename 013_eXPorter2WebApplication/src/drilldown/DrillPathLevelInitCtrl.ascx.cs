/*
 * Fills four pairs of labels for one level of a drill path inside a data-bound container. Each
 * source label names a setting value and each destination label names the level. The container's
 * DataItem is read as an ItemLevel when data binding runs, not on load.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.drilldown
{
    public partial class DrillPathLevelInitCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected override void OnDataBinding(EventArgs e)
        {
            base.OnDataBinding(e);

            object obj = DataBinder.GetPropertyValue(NamingContainer, "DataItem");

            ItemLevel data = obj as ItemLevel;

            MyDataBind(data);
        }

        private void MyDataBind(ItemLevel itemLevel)
        {
            EChartType chartType = itemLevel.chartType;
            ELabelRotation rotation = itemLevel.labelRotation;
            bool legend = itemLevel.legend;
            bool showDataLabels = itemLevel.showDataLabels;
            int index = itemLevel.index;

            // With a chart type whose integer value is 2 and level index 3, the chart pair becomes
            // js_chartType_2 and js_level_3. Booleans become 1 or 0, so a shown legend gives
            // js_legend_1, and all four destination labels carry the same level name.
            lblSrcChart.Text = "js_chartType_" + (int)(chartType);
            lblDestChart.Text = "js_level_" + index;

            lblSrcRotation.Text = "js_rotation_" + (int)(rotation);
            lblDestRotation.Text = "js_level_" + index;

            lblSrcLegend.Text = "js_legend_" + (legend ? 1 : 0);
            lblDestLegend.Text = "js_level_" + index;

            lblSrcDataLabels.Text = "js_dataLabels_" + (showDataLabels ? 1 : 0);
            lblDestDataLabels.Text = "js_level_" + index;
        }
    }
}
