/*
 * Shows the history of one KPI. On first load it resolves the KPI and an optional scorecard from
 * query parameters, picks a date range, fills chart styling inputs from the scorecard settings,
 * and binds the shared grid control with the user's saved column layout. A drill parameter narrows
 * the date range to the single aggregation time frame of a stored result. Static helpers build URL
 * formats that store a go-back entry and leave the KPI id and result id as placeholders for the
 * client to fill. The back button and the SaveColumnInfo page method read those entries back and
 * persist per-user column settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

using Control = System.Web.UI.Control;


namespace eXPorter2WebApplication.scorecards
{
    public class HistoryKPI : PageWithMemory
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::eXPorter2WebApplication.controls.GoBackCtrl GoBackCtrl1;
        protected global::System.Web.UI.WebControls.CheckBox chkFilterDates;
        protected global::System.Web.UI.WebControls.TextBox txtDateTo;
        protected global::System.Web.UI.WebControls.TextBox txtDateFrom;
        protected global::eXPorter2WebApplication.scorecards.GridKpiData GridKpiData1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::System.Web.UI.WebControls.HiddenField hfIsKpiHistory;
        protected global::System.Web.UI.WebControls.HiddenField hfKpiId;
        protected global::System.Web.UI.WebControls.HiddenField hfGraphType;
        protected global::System.Web.UI.WebControls.Label lblJsDrillKpiResultId;
        protected global::System.Web.UI.WebControls.Label lblJsGoBackIdx;
        protected global::System.Web.UI.WebControls.TextBox txtBgColor;
        protected global::System.Web.UI.WebControls.TextBox txtMargin;
        protected global::System.Web.UI.WebControls.TextBox txtBorderColor;
        protected global::System.Web.UI.WebControls.TextBox txtBorder;
        protected global::System.Web.UI.WebControls.TextBox txtLineColor;
        protected global::System.Web.UI.WebControls.TextBox txtTargetLineColor;
        protected global::System.Web.UI.WebControls.TextBox txtLine;
        protected global::System.Web.UI.WebControls.TextBox txtTargetLine;
        protected global::System.Web.UI.WebControls.TextBox txtFillColor;
        protected global::System.Web.UI.WebControls.TextBox txtPointColor;
        protected global::System.Web.UI.WebControls.TextBox txtPointRadius;
        protected global::System.Web.UI.WebControls.CheckBox chkScaleForTarget;

        /// <summary>
        /// Default column layout for users with no stored history columns. Each entry gives column
        /// type, width and hidden flag, and list order is display order. GetColumnsInfo returns
        /// this static list itself, so all requests share one instance.
        /// </summary>
        private static readonly List<ScColumnInfoFVM> defKpiHistoryColumnInfoList = new List<ScColumnInfoFVM>() {
            new ScColumnInfoFVM(EScColumnType.Sequence, 100, true),
            new ScColumnInfoFVM(EScColumnType.KpiName, 234, false),
            new ScColumnInfoFVM(EScColumnType.LatestExecDateDate, 103, true),
            new ScColumnInfoFVM(EScColumnType.ProperPot, 191, false),
            new ScColumnInfoFVM(EScColumnType.ResultValue, 110, false),
            new ScColumnInfoFVM(EScColumnType.ResultNote, 107, true),
            new ScColumnInfoFVM(EScColumnType.ResultValueMade, 107, false),
            new ScColumnInfoFVM(EScColumnType.AvgResultToDateMade, 171, true),
            new ScColumnInfoFVM(EScColumnType.Target, 107, true),
            new ScColumnInfoFVM(EScColumnType.TargetMade, 107, true),
            new ScColumnInfoFVM(EScColumnType.EpbfName, 112, false),
            new ScColumnInfoFVM(EScColumnType.Factor5DWM4, 112, true),
            new ScColumnInfoFVM(EScColumnType.Weight, 80, true),
            new ScColumnInfoFVM(EScColumnType.FactorPastDueWarn, 112, true),
            new ScColumnInfoFVM(EScColumnType.FactorPastDue, 112, true),
            new ScColumnInfoFVM(EScColumnType.LastResultStartDate, 107, true),
            new ScColumnInfoFVM(EScColumnType.ResultStartDate, 107, true),
            new ScColumnInfoFVM(EScColumnType.ScorecardName, 80, true),
            new ScColumnInfoFVM(EScColumnType.NoWeekDays, 95, true),
            new ScColumnInfoFVM(EScColumnType.AggregationType, 80, true),
            new ScColumnInfoFVM(EScColumnType.EpqfFactor, 112, true),
            new ScColumnInfoFVM(EScColumnType.Factor3DTAT, 112, true),
            new ScColumnInfoFVM(EScColumnType.FactorLastResultStartWarn, 107, true),
            new ScColumnInfoFVM(EScColumnType.FactorLastResultStart, 107, true),
            new ScColumnInfoFVM(EScColumnType.EpbxFactor, 112, true),
            new ScColumnInfoFVM(EScColumnType.Factor7WBLB, 112, true),
            new ScColumnInfoFVM(EScColumnType.FactorTrendLength, 110, true),
            new ScColumnInfoFVM(EScColumnType.FactorPreviousTrendLength, 110, true),
            new ScColumnInfoFVM(EScColumnType.FactorCurrentTrendLength, 110, true),
            new ScColumnInfoFVM(EScColumnType.ImprovementDirection, 124, false)
        };


        protected void Page_Load(object sender, EventArgs e)
        {
			// Binding only on the first request keeps the user's edits to the inputs across
			// postbacks such as the back button click.
			if (!IsPostBack) {
                MyDataBind();
            }
        }

        /// <summary>
        /// Each of these properties parses the query string again on every access and gives null
        /// for a missing or non-integer value.
        /// </summary>
        private int? paramScorecardId => Utils.ParseInt(Request["scId"]);
        private int? goBackIdx => Utils.ParseInt(Request["goBackIdx"]);
        private int? paramKpiId => Utils.ParseInt(Request["kpiId"]);
        private int? paramKpiResultId => Utils.ParseInt(Request["kpiResultId"]);
        private int? paramDrillKpiResultId => Utils.ParseInt(Request["drillKpiResultId"]);


        private void MyDataBind()
        {
            // Without a KPI id there is nothing to show, so the user is sent to the scorecard main
            // page.
            if (paramKpiId == null) {
                Response.Redirect(ScMain.GetRedirectAddress());
                return;
            }

            var scorecardManager = new ScorecardManager();
            ScorecardEditFVM form;
            // The scorecard id is optional; without it, chart settings come from a default
            // ScorecardEditFVM. An id with no matching scorecard throws.
            if (paramScorecardId != null) {
                var scorecard = scorecardManager.GetScorecard((int)paramScorecardId);
                if(scorecard == null) {
                    throw new Exception("Scorecard not found.");
                }
                form = new ScorecardEditFVM(scorecard);
            }
            else {
                form = new ScorecardEditFVM();
            }

            var kpiId = paramKpiId.Value;
            var kpi = scorecardManager.GetKpi(kpiId);
            if (kpi == null) {
                throw new Exception("KPI not found.");
            }
            lblName.Text = kpi.Name;
            DateTime eDate; DateTime eStartDate;
            // In drill mode the range becomes one aggregation time frame of the given result,
            // running from its start to the end generated for its ProperAggrFreq period. kpiId
            // also switches to the result's own KpiId instead of the kpiId parameter.
            if (paramDrillKpiResultId != null)
            {
                var helper = new RepoKpi();
                var drillResult = helper.GetKpiResult((int) paramDrillKpiResultId);
                // The displayed name becomes the KPI name of the first lower-level result when one
                // exists; otherwise it stays the name of the KPI from the query.
                var childKRIDs = drillResult.GetLowerKpiResultIds();
                var childKpiResults = helper.db.KpiResults.Where(r => childKRIDs.Contains(r.KpiResultId));
                var childResult = childKpiResults.FirstOrDefault();
                if (childResult != null) {
                    lblName.Text = childResult.Kpi.Name;
                }
                
                var properTimePeriod = (EProperTimePeriod) drillResult.ProperAggrFreq;
                eStartDate = drillResult.AggrTimeFrameStart;
                eDate = ScUtils.GenProperTimeFrameEnd(properTimePeriod, drillResult.AggrTimeFrameStart, false);
                kpiId = drillResult.KpiId;
                lblJsDrillKpiResultId.Text = ((int)paramDrillKpiResultId).ToString();
            }
            else
            {
                // In normal mode the end date is the execution date of the requested result, or of
                // the latest result when no result id is given, or the current time when no result
                // is found. A result id that does not belong to this KPI also ends at the current
                // time. The start then reaches back several periods from that end.
                KpiResult kpiResult = null;
                if (paramKpiResultId != null) {
                    kpiResult = kpi.KpiResults.Where(r => r.KpiResultId == (int) paramKpiResultId).SingleOrDefault();
                }
                else {
                    kpiResult =
                        kpi.KpiResults.OrderByDescending(r => r.ExecutionDate).FirstOrDefault();
                }
                eDate = kpiResult != null ? kpiResult.ExecutionDate : DateTime.Now;
                eStartDate = GetDisplayDateRangeStart(kpi, eDate);
            }

            chkFilterDates.Checked = true;
            txtDateFrom.Text = eStartDate.ToString("yyyy-MM-dd");
            txtDateTo.Text = eDate.ToString("yyyy-MM-dd");

            // The last view is keyed by the full request URL, so reopening the same URL restores
            // the grid state. Its filter values override the dates computed above.
            var gridLastView = DataStoreStr<ScGridLastView>.GetFromStore(Request.Url.ToString());

            if(gridLastView != null) {
                chkFilterDates.Checked = gridLastView.GetFilter("filterDates") == "1";
                txtDateFrom.Text = gridLastView.GetFilter("dateFrom");
                txtDateTo.Text = gridLastView.GetFilter("dateTo");
            }

            // Chart styling comes from the scorecard form (or its defaults): colors are written as
            // hex strings through Utils.ColorToHex, and sizes as plain numbers.
            hfGraphType.Value = ((int)form.graphType).ToString();
            txtBgColor.Text = Utils.ColorToHex(form.backgroundColor, true);
            txtBorderColor.Text = Utils.ColorToHex(form.borderColor, true);
            txtLineColor.Text = Utils.ColorToHex(form.lineColor, true);
            txtTargetLineColor.Text = Utils.ColorToHex(form.targetLineColor, true);
            txtFillColor.Text = Utils.ColorToHex(form.fillColor, true);
            txtPointColor.Text = Utils.ColorToHex(form.pointColor, true);
            txtBorder.Text = form.borderPx.ToString();
            txtMargin.Text = form.marginPx.ToString();
            txtLine.Text = form.linePx.ToString();
            txtTargetLine.Text = form.targetLinePx.ToString();
            txtPointRadius.Text = form.pointRadius.ToString();
            chkScaleForTarget.Checked = form.scaleForTarget;

            bool columnFittingOn;
            var scColumnInfoFvmList = GetColumnsInfo(out columnFittingOn);
            // Default sort is LatestExecDateDate descending; GridKpiData replaces it with the last
            // view's sort when gridLastView is set.
            var gridConfFVM = new ScGridConfFVM()
            {
                scColumnInfoFvmList = scColumnInfoFvmList,
                sortColumn = "LatestExecDateDate",
                sortOrderAsc = false,
                columnFittingOn = columnFittingOn,
                gridLastView = gridLastView
            };

            // This is the resolved kpiId, which in drill mode is the drill result's KPI rather
            // than the query parameter.
            hfKpiId.Value = kpiId.ToString();

            // One GoBackInfo labelled with the displayed name goes to the back control and to all
            // three URL formats. The history and drill formats each store it under a new index.
            var backUrl = new GoBackInfo(lblName.Text + " (history)");
            var detailsUrl = DetailsKPI.GetRedirectAddressJS(backUrl);
            var historyUrl = GetRedirectAddressJS(backUrl, paramScorecardId);
            var drillUrl = GetRedirectAddressDrillJS(backUrl, paramScorecardId);

            GridKpiData1.MyDataBind(gridConfFVM, detailsUrl, historyUrl, drillUrl, null);
            GoBackCtrl1.MyDataBind(backUrl);

            // The back button stays enabled only when goBackIdx resolves to a stored entry whose
            // canGoBack is true.
            if (goBackIdx != null)
            {
                lblJsGoBackIdx.Text = goBackIdx.Value.ToString();
                var retUrl = DataStoreStruct<GoBackInfo>.GetFromStore(goBackIdx.Value);
                if (retUrl == null || retUrl.Value.canGoBack == false)
                {
                    btnBack.Enabled = false;
                }
            }
            else
            {
                btnBack.Enabled = false;
            }
        }


        /// <summary>
        /// Takes the period that contains displayEndDate and steps back three more, four calls in
        /// all, each from one hour before the previous start, which places it in the preceding
        /// period. If ProperPot were calendar months and the end fell in April, the starts would
        /// run April, March, February, January, so the range covers four periods.
        /// </summary>
        private DateTime GetDisplayDateRangeStart(Kpi kpi, DateTime displayEndDate)
        {
            var start = ScUtils.GenProperTimeFrameStart((EProperTimePeriod)kpi.ProperPot, displayEndDate, false);
            for (var i = 1; i < 4; i++)
            {
                start = ScUtils.GenProperTimeFrameStart((EProperTimePeriod)kpi.ProperPot, start.AddHours(-1), false);
            }
            return start;
        }

        //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/


        public static string GetRedirectAddressJS(GoBackInfo goBackInfo, int? scorecardId)
        {
            // Returns a format string, not a finished URL: the go-back index and optional
            // scorecard id are filled now, and {0} and {1} are left for the KPI id and result id.
            // Each call adds a new entry to the GoBackInfo store. With index 7 and scorecard 3 the
            // result is "HistoryKPI.aspx?goBackIdx=7&scId=3&kpiId={0}&kpiResultId={1}".
            var goBackIdx = DataStoreStruct<GoBackInfo>.SetToStore(goBackInfo);
            var ret = string.Format("HistoryKPI.aspx?goBackIdx={0}", goBackIdx);
            if (scorecardId != null)
            {
                ret += string.Format("&scId={0}", scorecardId.Value);
            }
            ret += "&kpiId={0}&kpiResultId={1}";
            return ret;
        }

        public static string GetRedirectAddressDrillJS(GoBackInfo goBackInfo, int? scorecardId)
        {
            // Same as the history format, except the second placeholder fills drillKpiResultId,
            // which makes MyDataBind take the drill branch.
            var goBackIdx = DataStoreStruct<GoBackInfo>.SetToStore(goBackInfo);  
            var ret = string.Format("HistoryKPI.aspx?goBackIdx={0}", goBackIdx);
            if (scorecardId != null)
            {
                ret += string.Format("&scId={0}", scorecardId.Value);
            }
            ret += "&kpiId={0}&drillKpiResultId={1}";
            return ret;
        }


        //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/

        private static int GetUserId()
        {
            return 0;
        }

        /// <summary>
        /// Loads the current user's saved history columns ordered by Sequence, together with that
        /// user's column-fitting flag. Stored ColumnType integers are cast straight to
        /// EScColumnType. When the user has no rows, the shared default list is returned.
        /// </summary>
        private List<ScColumnInfoFVM> GetColumnsInfo(out bool columnFittingOn)
        {
            var sessionInfo = new {
                userName = Current.user.UserName
            };

            var helper = new RepoKpi();
            columnFittingOn = helper.GetHistoryIsColumnFittingOn(sessionInfo.userName);
            var cols = helper.db.KpiHistoryColumns.Where(k => k.UserName == sessionInfo.userName).ToList();
            if (cols.Count > 0)
            {
                return cols.OrderBy(c => c.Sequence)
                    .Select(
                        c =>
                            new ScColumnInfoFVM((EScColumnType) c.ColumnType, c.Width, c.IsHidden))
                    .ToList();
            }
            else
            {
                return defKpiHistoryColumnInfoList;
            }
        }



        //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/

        protected void btnBack_Click(object sender, EventArgs e)
        {
            // Redirects to the stored URL only when the entry exists and allows going back;
            // otherwise it goes to the scorecard main page.
            var goBackInfo = DataStoreStruct<GoBackInfo>.GetFromStore(goBackIdx.Value);
            if (goBackInfo != null && goBackInfo.Value.canGoBack)
            {
                Response.Redirect(goBackInfo.Value.url);
            }
            else
            {
                Response.Redirect(ScMain.GetRedirectAddress());
            }
        }

        //_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/_/


        [WebMethod]
        public static string SaveColumnInfo(string hfGridColumnsVal, string hfGridSortColumnVal, string hfGridSortOrderVal, string hfColumnFittingOnVal)
        {
            // A page method callable from client script. It parses the same serialized
            // hidden-field text as GridKpiData and saves the columns and fitting flag for the
            // current user, which GetColumnsInfo then reads on the next first load.
            var gridConfFVM = GridKpiData.FetchData(hfGridColumnsVal, hfGridSortColumnVal, hfGridSortOrderVal, hfColumnFittingOnVal);
            var userName = Current.user.UserName;
            var helper = new RepoKpi();
            helper.SetKpiHistoryColumns(gridConfFVM.scColumnInfoFvmList, gridConfFVM.columnFittingOn, userName);
            helper.Save();
            return string.Format("Column settings saved.");
        }

  }
}
