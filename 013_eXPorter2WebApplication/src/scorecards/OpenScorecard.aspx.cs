/*
 * Shows one scorecard, or a drill view of a KPI result, and handles going back. On first load,
 * MyDataBind reads scId, drillKpiResultIds and goBackIdx from the query and loads the scorecard.
 * It then copies the scorecard's colours and sizes into hidden fields and text boxes, and hands
 * the grid control URL templates built from a GoBackInfo named after the page. The back button and
 * a missing scId both go through GoBack, which follows the stored GoBackInfo when allowed and
 * otherwise returns to the scorecard main page. GridPickBaseEP is a separate control that only
 * fills a URL format label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.scorecards
{
    public partial class OpenScorecard : PageWithMemory
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Saves goBackInfo in DataStoreStruct and returns a template whose {0} stays literal,
        /// because it is appended after string.Format. With store index 5, the result is
        /// "OpenScorecard.aspx?goBackIdx=5&amp;scId={0}".
        /// </summary>
        static public string GetRedirectAddressJS(GoBackInfo goBackInfo)
        {
            int goBackIdx = DataStoreStruct<GoBackInfo>.SetToStore(goBackInfo);
            string str = string.Format("OpenScorecard.aspx?goBackIdx={0}", goBackIdx);
            str += "&scId={0}";
            return str;
        }

        /// <summary>
        /// Saves goBackInfo and lists the existing drill chain, followed by a literal {1}. For
        /// example, index 5, scorecard 9 and ids 3 and 7 give
        /// "OpenScorecard.aspx?goBackIdx=5&amp;scId=9&amp;drillKpiResultIds=3,7,{1}", while a null
        /// list ends in "drillKpiResultIds={1}". Each call adds a new store entry.
        /// </summary>
        static public string GetRedirectAddressJS(GoBackInfo goBackInfo, int scorecardId, List<int> drillKpiResultIds)
        {
            int goBackIdx = DataStoreStruct<GoBackInfo>.SetToStore(goBackInfo);
            string str = string.Format("OpenScorecard.aspx?goBackIdx={0}&scId={1}", goBackIdx, scorecardId);
            str += "&drillKpiResultIds=";
            if (drillKpiResultIds != null)
                foreach (int i in drillKpiResultIds)
                    str += string.Format("{0},", i);
            str += "{1}";
            return str;
        }

        private int? scorecardId
        {
            get
            {
                return Utils.ParseInt(Request["scId"]);
            }
        }

        /// <summary>
        /// Re-parsed into a new list on every access. RemoveEmptyEntries drops the blanks left by
        /// "3,,7" or a trailing comma, and entries that Utils.ParseInt gives no value for are
        /// skipped.
        /// </summary>
        private List<int> drillKpiResultIds
        {
            get
            {
                List<int> l = new List<int>();
                string[] arr = (Request["drillKpiResultIds"] ?? "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int? n;

                foreach (string str in arr)
                {
                    n = Utils.ParseInt(str);
                    if (n.HasValue)
                        l.Add(n.Value);
                }
                return l;
            }
        }

        /// <summary>
        /// Drill mode is chosen when drillKpiResultIds is non-empty, and only its last id is then
        /// used for the hidden field and the page name.
        /// </summary>
        private void MyDataBind()
        {
            int? n;
            ScorecardManager sm;
            Scorecard scorecard;
            string kpiIds, pageName;
            RepoKpi rk;
            Kpi lastKpi;
            List<int> kpiIdArr;
            ScGridLastView gridLastView;
            ScGridConfFVM fvm;
            GoBackInfo goBackInfo;
            string urlKpiDetail, urlKpiHistory, urlScorecardDrill, urlScorecardKpiData;

            n = scorecardId;
            if (!n.HasValue)
            {
                GoBack();
                return;
            }

            sm = new ScorecardManager();
            scorecard = sm.GetScorecard(scorecardId.Value);

            // An id with no scorecard behind it throws here, unlike a missing scId, which
            // redirects through GoBack.
            if (scorecard == null)
                throw new Exception("Scorecard not found.");

            kpiIds = null;
            // In drill mode, kpiIds stays null, so the KPI data URL below ends in an empty
            // "KpiIdArr=", and the page name becomes the KPI's name plus " (drill)". Otherwise,
            // kpiIds is built from the scorecard's KPI ids.
            if (drillKpiResultIds.Count > 0)
            {
                hfDrillKpiResultId.Value = drillKpiResultIds.Last().ToString();
                jsIsDrill.Visible = true;
                rk = new RepoKpi();
                lastKpi = rk.GetKpiResult(drillKpiResultIds.Last()).Kpi;
                pageName = lastKpi.Name + " (drill)";
            }
            else
            {
                kpiIdArr = scorecard.ScorecardKpis.Select((ScorecardKpi sk) => sk.KpiId).ToList();
                kpiIds = ScorecardEditFVM.IntListToString(kpiIdArr, ",");

                pageName = scorecard.Name;
            }

            hfGraphType.Value = scorecard.GraphType.ToString();
            txtBgColor.Text = Utils.ColorToHex(scorecard.BgColor, true);
            txtBorderColor.Text = Utils.ColorToHex(scorecard.BorderColor, true);
            txtLineColor.Text = Utils.ColorToHex(scorecard.LineColor, true);
            txtTargetLineColor.Text = Utils.ColorToHex(scorecard.TargetLineColor, true);
            txtFillColor.Text = Utils.ColorToHex(scorecard.FillColor, true);
            txtPointColor.Text = Utils.ColorToHex(scorecard.PointColor, true);
            txtBorder.Text = scorecard.BorderPx.ToString();
            txtMargin.Text = scorecard.MarginPx.ToString();
            txtLine.Text = scorecard.LinePx.ToString();
            txtTargetLine.Text = scorecard.TargetLinePx.ToString();
            txtPointRadius.Text = scorecard.PointRadius.ToString();
            chkScaleForTarget.Checked = scorecard.ScaleForTarget;

            lblName.Text = scorecard.Name;

            // The saved grid view is looked up by the full request URL, so the same scorecard
            // opened with different query values gets a separate saved view.
            gridLastView = DataStoreStr<ScGridLastView>.GetFromStore(Request.Url.ToString());

            fvm = new ScGridConfFVM(scorecard);
            // The grid starts sorted by LatestExecDateDate in descending order.
            fvm.sortColumn = "LatestExecDateDate";
            fvm.sortOrderAsc = false;
            fvm.gridLastView = gridLastView;

            goBackInfo = new GoBackInfo(pageName);

            urlKpiDetail = DetailsKPI.GetRedirectAddressJS(goBackInfo);
            urlKpiHistory = HistoryKPI.GetRedirectAddressJS(goBackInfo, scorecardId.Value);
            // The current drill chain is passed along, so a further drill link extends it by one
            // id through the {1} placeholder.
            urlScorecardDrill = GetRedirectAddressJS(goBackInfo, scorecardId.Value, this.drillKpiResultIds);
            urlScorecardKpiData = string.Format("JsonScorecardData.ashx?KpiIdArr={0}", kpiIds);

            GridKpiData1.MyDataBind(fvm, urlKpiDetail, urlKpiHistory, urlScorecardDrill, urlScorecardKpiData);

            // The label is filled only when goBackIdx parses and stays empty otherwise.
            if (goBackIdx.HasValue)
                lblJsGoBackIdx.Text = goBackIdx.Value.ToString();
            GoBackCtrl1.MyDataBind(goBackInfo);
        }

        protected void btnBack_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private int? goBackIdx
        {
            get
            {
                return Utils.ParseInt(Request["goBackIdx"]);
            }
        }

        /// <summary>
        /// Redirects to the stored URL only when goBackIdx parses, an entry exists for it, and its
        /// canGoBack flag is set. Every other case falls through to ScMain.
        /// </summary>
        private void GoBack()
        {
            int? n = goBackIdx;
            GoBackInfo? goBackInfo;

            if (n.HasValue)
            {
                goBackInfo = DataStoreStruct<GoBackInfo>.GetFromStore(goBackIdx.Value);

                if (goBackInfo.HasValue && goBackInfo.Value.canGoBack)
                {
                    Response.Redirect(goBackInfo.Value.url);
                    return;
                }
            }

            Response.Redirect(ScMain.GetRedirectAddress());
        }
    }

    public partial class GridPickBaseEP : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        /// <summary>
        /// Fills the label with the link format from EPDependencies; Page_Load calls this only on
        /// the first load, not on postbacks.
        /// </summary>
        private void MyDataBind()
        {
            lblEPDependenciesUrlFormat.Text = EPDependencies.GetRedirectAddressJS();
        }
    }
}
