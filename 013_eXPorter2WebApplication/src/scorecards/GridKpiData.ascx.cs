/*
 * Carries the setup of a KPI grid between server and client script. MyDataBind writes the sort,
 * page, row count, URL formats and data URL into labels and binds the column list to a repeater.
 * FetchData goes the other way and rebuilds a grid configuration from hidden fields the client
 * posts back. The static overload parses the same serialized text without a control instance, so a
 * page method can reuse it.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2Logic.scorecards;

namespace eXPorter2WebApplication.scorecards
{
    public class GridKpiData : eControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
        protected global::System.Web.UI.WebControls.Repeater RepeaterColumnInitInfo;
        protected global::System.Web.UI.WebControls.Label lblSortColumn;
        protected global::System.Web.UI.WebControls.Label lblSortOrder;
        protected global::System.Web.UI.WebControls.Label lblPage;
        protected global::System.Web.UI.WebControls.Label lblRowNum;
        protected global::System.Web.UI.WebControls.Label lblKpiDetailsUrlFormat;
        protected global::System.Web.UI.WebControls.Label lblKpiHistoryUrlFormat;
        protected global::System.Web.UI.WebControls.Label lblKpiDrillUrlFormat;
        protected global::System.Web.UI.WebControls.HiddenField hfGridColumns;
        protected global::System.Web.UI.WebControls.HiddenField hfGridSortColumn;
        protected global::System.Web.UI.WebControls.HiddenField hfGridSortOrder;
        protected global::System.Web.UI.WebControls.HiddenField hfColumnFittingOn;
        protected global::System.Web.UI.WebControls.Label lblGridDataUrl;
        protected global::System.Web.UI.WebControls.Label lblShrinkToFitIsOn;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sort order is written as "asc" or "desc" and column fitting as "1" or "0", the same
        /// encodings FetchData reads back. When forceGridDataUrl is null or empty, the grid fetches
        /// from JsonScorecardData.ashx.
        /// </summary>
        public void MyDataBind(ScGridConfFVM gridConfFVM, string kpiDetailsJSUrlFormat, string kpiHistoryJSUrlFormat, string kpiDrillUrlFormat, string forceGridDataUrl)
        {
            lblSortColumn.Text = gridConfFVM.sortColumn;
            lblSortOrder.Text = gridConfFVM.sortOrderAsc ? "asc" : "desc";
            lblShrinkToFitIsOn.Text = gridConfFVM.columnFittingOn ? "1" : "0";
            lblKpiDetailsUrlFormat.Text = kpiDetailsJSUrlFormat;
            lblKpiHistoryUrlFormat.Text = kpiHistoryJSUrlFormat;
            lblKpiDrillUrlFormat.Text = kpiDrillUrlFormat;
            lblGridDataUrl.Text = !string.IsNullOrEmpty(forceGridDataUrl) ? forceGridDataUrl : "JsonScorecardData.ashx?";
            
            // A stored last view replaces the configured sort column and order set above and also
            // supplies page and row count. Without one, lblPage and lblRowNum keep whatever the
            // markup gives them.
            if(gridConfFVM.gridLastView != null)
            { 
                lblSortColumn.Text = gridConfFVM.gridLastView.sidx;
                lblSortOrder.Text = gridConfFVM.gridLastView.sord;
                lblPage.Text = gridConfFVM.gridLastView.page.ToString();
                lblRowNum.Text = gridConfFVM.gridLastView.rows.ToString();
            }

            // Filters are applied to the configuration before the repeater binds the column list.
            gridConfFVM.SetFilters();

            RepeaterColumnInitInfo.DataSource = gridConfFVM.scColumnInfoFvmList;
            RepeaterColumnInitInfo.DataBind();
        }

        public ScGridConfFVM FetchData()
        {
            return FetchData(hfGridColumns.Value, hfGridSortColumn.Value, hfGridSortOrder.Value, hfColumnFittingOn.Value);
        }

        /// <summary>
        /// hfGridColumnsVal holds one column per line, with semicolon-separated fields for name,
        /// hidden flag and width. For example, "KpiName;0;234\nTarget;1;107" gives KpiName visible
        /// at width 234 and Target hidden at width 107. Blank lines are dropped, but a line with
        /// fewer than three fields or a non-integer width throws.
        /// </summary>
        public static ScGridConfFVM FetchData(string hfGridColumnsVal, string hfGridSortColumnVal, string hfGridSortOrderVal, string hfColumnFittingOnVal)
        {
            var scColumnInfoFVMs = new List<ScColumnInfoFVM>();
            // Turning CRLF into LF first means both kinds of line ending split into the same
            // lines.
            var hfGridColumnsValSplit = hfGridColumnsVal.Replace("\r\n", "\n").Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var gridColVal in hfGridColumnsValSplit)
            {
                // Empty fields are removed, so an empty field moves the following fields one place
                // to the left.
                var gridColFields = gridColVal.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                var colName = gridColFields[0];
                var hidden = gridColFields[1] == "1";
                var width = int.Parse(gridColFields[2]);
                var type = GetScColumnTypeByName(colName);

                scColumnInfoFVMs.Add(new ScColumnInfoFVM(type, width, hidden));
            }
            // Any sort value other than exactly "asc" means descending, and any fitting value
            // other than "1" means off.
            return new ScGridConfFVM() { scColumnInfoFvmList   = scColumnInfoFVMs,
                    sortColumn          = hfGridSortColumnVal,
                    sortOrderAsc        = hfGridSortOrderVal == "asc",
                    columnFittingOn     = hfColumnFittingOnVal == "1"
            };
        }

        /// <summary>
        /// Matching ignores case, so "kpiname" resolves to KpiName. An unknown name is rethrown
        /// with the name in the message and the parse error as the inner exception.
        /// </summary>
        private static EScColumnType GetScColumnTypeByName(string colName)
        {
            try
            {
                var type = Enum.Parse(typeof(EScColumnType), colName, true);
                return (EScColumnType)type;
            }
            catch (Exception e)
            {
                var msg = string.Format("This is not a valid EScColumnType value: '{0}'.", colName);
                throw new Exception(msg, e);
            }
        }
  }
}
