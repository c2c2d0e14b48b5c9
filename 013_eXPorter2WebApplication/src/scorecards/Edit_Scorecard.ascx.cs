/*
 * Scorecard editor control. MyDataBind_Create fills the form from a new ScorecardEditFVM with the
 * default columns and sorting, and MyDataBind_Edit fills it from an existing Scorecard. Both go
 * through the private MyDataBind, which writes the form fields, the default-value labels and the
 * two KPI grids. FetchData reads the form back into a fresh ScorecardEditFVM and replaces blank or
 * unreadable graph values with the GraphParams defaults. The scorecard id travels in both
 * directions to the grids and the KPI search, and it is null while a scorecard is being created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic.scorecards;
using eXPorter2Logic.scorecards.imaging;

namespace eXPorter2WebApplication.scorecards
{
    public partial class EditScorecardCtrl : eControl
    {
        /// <summary>
        /// Column layout for a new scorecard's grid: 30 entries, each holding an EScColumnType, a
        /// width and a flag, handed to GridKpiData1 in this order. Because the list is static, one
        /// instance is assigned on every create.
        /// </summary>
        static private readonly List<ScColumnInfoFVM> defScorecardColumnInfoList = new List<ScColumnInfoFVM>()
        { 
            new ScColumnInfoFVM( EScColumnType.ftPer, 100, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowIdxFormulas1, 113, false ),
            new ScColumnInfoFVM( EScColumnType.ftRowIdxFormulas2, 87, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowIdxFormulas3, 92, false ),
            new ScColumnInfoFVM( EScColumnType.ftRowIdxVal,110, false ),
            new ScColumnInfoFVM( EScColumnType.ftRowIdxSymb1, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowIdxSymb2, 107, false ),
            new ScColumnInfoFVM( EScColumnType.ftRowLpTL, 100, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowLpBL, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowLpDR, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowLpVals, 112, false ),
            new ScColumnInfoFVM( EScColumnType.ftRowLpInfo, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiCurrMonth, 80, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiCurrYtd, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiCurrPrev, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiCurrDevPer, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiCurrNOK, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiPer1, 80, true ),
            new ScColumnInfoFVM( EScColumnType.ftKpiDetails, 95, true ),
            new ScColumnInfoFVM( EScColumnType.ftKpiModify, 80, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiTargetMonth, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiTargetYtd, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiDevMonth, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiDevYtd, 107, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiStatusMonth, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiStatusYtd, 112, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiReason1, 110, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiReason2, 110, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiTolerance, 110, true ),
            new ScColumnInfoFVM( EScColumnType.ftRowKpiLastInit, 135, false )
        };

        #region UI member controls

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #endregion

        #region MyDataBind

        /// <summary>
        /// Defaults for a scorecard that is not saved yet: sort on artKpiName2 ascending with
        /// column fitting on, and a null id, so no open link is built and the data URL gets an
        /// empty scId.
        /// </summary>
        public void MyDataBind_Create()
        {
            ScorecardEditFVM scorecardEditFVM = new ScorecardEditFVM();
            scorecardEditFVM.gridConfFVM.scColumnInfoFvmList = defScorecardColumnInfoList;
            scorecardEditFVM.gridConfFVM.sortColumn = "artKpiName2";
            scorecardEditFVM.gridConfFVM.sortOrderAsc = true;
            scorecardEditFVM.gridConfFVM.columnFittingOn = true;
            MyDataBind(scorecardEditFVM, null);
        }

        /// <summary>
        /// The form values come from the ScorecardEditFVM built from scorecard, and its ScorecardId
        /// is passed on to the grids and the data URL.
        /// </summary>
        public void MyDataBind_Edit(Scorecard scorecard)
        {
            ScorecardEditFVM scorecardEditFVM = new ScorecardEditFVM(scorecard);
            MyDataBind(scorecardEditFVM, scorecard.ScorecardId);
        }

        /// <summary>
        /// Shared by create and edit. scorecardId feeds the link builders, the data URL and
        /// GridPickKpi1.
        /// </summary>
        private void MyDataBind(ScorecardEditFVM scorecardEditFVM, int? scorecardId)
        {
            txtName.Text = scorecardEditFVM.name;
            chkAllowModify.Checked = scorecardEditFVM.allowModify;
            // Only the owner may change allowModify. Every other user sees the stored value in a
            // disabled box.
            chkAllowModify.Enabled = Current.user.UserName == scorecardEditFVM.owner;
            // The graph type travels as its integer value in a hidden field, and FetchData parses
            // it back with int.Parse.
            hfGraphType.Value = ((int)scorecardEditFVM.graphType).ToString();
            // Colours are shown as hex text through Utils.ColorToHex, and FetchData reads them
            // back with Utils.ParseColor.
            txtBgColor.Text = Utils.ColorToHex(scorecardEditFVM.backgroundColor, true);
            txtBorderColor.Text = Utils.ColorToHex(scorecardEditFVM.borderColor, true);
            txtLineColor.Text = Utils.ColorToHex(scorecardEditFVM.lineColor, true);
            txtTargetLineColor.Text = Utils.ColorToHex(scorecardEditFVM.targetLineColor, true);
            txtFillColor.Text = Utils.ColorToHex(scorecardEditFVM.fillColor, true);
            txtPointColor.Text = Utils.ColorToHex(scorecardEditFVM.pointColor, true);
            txtBorder.Text = scorecardEditFVM.borderPx.ToString();
            txtMargin.Text = scorecardEditFVM.marginPx.ToString();
            txtLine.Text = scorecardEditFVM.linePx.ToString();
            txtTargetLine.Text = scorecardEditFVM.targetLinePx.ToString();
            txtPointRadius.Text = scorecardEditFVM.pointRadius.ToString();
            chkScaleForTarget.Checked = scorecardEditFVM.scaleForTarget;
            // Fills the labels that show the GraphParams defaults, which are the same values
            // FetchData substitutes for blank or unreadable input.
            MyDataBind_Defaults();
            // The detail, history and open links are all built with
            // GoBackInfo.CreateForNoGoingBack, and only the history and open links receive the
            // scorecard id.
            string redAdrJS = DetailsKPI.GetRedirectAddressJS(GoBackInfo.CreateForNoGoingBack());
            string redAdrJSDt = HistoryKPI.GetRedirectAddressJS(GoBackInfo.CreateForNoGoingBack(), scorecardId);
            // A new scorecard has no id, so the open link is left empty.
            string redAdrJSOpen = scorecardId == null ? "" : OpenScorecard.GetRedirectAddressJS(GoBackInfo.CreateForNoGoingBack(), scorecardId.Value, null);
            // With scorecardId 12 this gives JsonScorecardData.ashx?isEdit=1&scId=12. A null id
            // formats as nothing, which gives scId= with no value.
            string getKpiDataMethod = string.Format("JsonScorecardData.ashx?isEdit=1&scId={0}", scorecardId);
            GridKpiData1.MyDataBind(scorecardEditFVM.gridConfFVM, redAdrJS, redAdrJSDt, redAdrJSOpen, getKpiDataMethod);
            GridPickKpi1.MyDataBind(scorecardId);
        }

        private void MyDataBind_Defaults()
        {
            lblDefBgColor.Text = Utils.ColorToHex(GraphParams.defBackgroundColor, true);
            lblDefBorderColor.Text = Utils.ColorToHex(GraphParams.defBorderColor, true);
            lblDefLineColor.Text = Utils.ColorToHex(GraphParams.defLineColor, true);
            lblDefTargetLineColor.Text = Utils.ColorToHex(GraphParams.defTargetLineColor, true);
            lblDefFillColor.Text = Utils.ColorToHex(GraphParams.defFillColor, true);
            lblDefPointColor.Text = Utils.ColorToHex(GraphParams.defPointColor, true);
            lblDefBorderPx.Text = GraphParams.defBorderPx.ToString();
            lblDefMarginPx.Text = GraphParams.defMarginPx.ToString();
            lblDefLinePx.Text = GraphParams.defLinePx.ToString();
            lblDefTargetLinePx.Text = GraphParams.defTargetLinePx.ToString();
            lblDefPointRadius.Text = GraphParams.defPointRadius.ToString();
            // The boolean default is shown as 1 or 0.
            lblDefScaleForTarget.Text = GraphParams.defScaleForTarget ? "1" : "0";
        }

        public ScorecardEditFVM FetchData(int? scorecardId)
        {
            ScorecardEditFVM res = new ScorecardEditFVM();
            // Trimming means a name made only of spaces counts as empty and is rejected below with
            // an exception that carries the user message.
            res.name = txtName.Text.Trim();
            if (res.name.Length == 0)
            {
                throw new Exception("Please provide a valid name.");
            }
            res.allowModify = chkAllowModify.Checked;
            // int.Parse throws if the hidden field does not hold an integer, and casting an
            // integer to EGraphType does not check that it matches a defined member.
            res.graphType = (EGraphType)int.Parse(hfGraphType.Value);
            // Whenever Utils.ParseColor returns null, the matching GraphParams default is used
            // instead, and the same holds for every colour below.
            res.backgroundColor = Utils.ParseColor(txtBgColor.Text) ?? GraphParams.defBackgroundColor;
            res.borderColor = Utils.ParseColor(txtBorderColor.Text) ?? GraphParams.defBorderColor;
            res.lineColor = Utils.ParseColor(txtLineColor.Text) ?? GraphParams.defLineColor;
            res.targetLineColor = Utils.ParseColor(txtTargetLineColor.Text) ?? GraphParams.defTargetLineColor;
            res.fillColor = Utils.ParseColor(txtFillColor.Text) ?? GraphParams.defFillColor;
            res.pointColor = Utils.ParseColor(txtPointColor.Text) ?? GraphParams.defPointColor;
            // The text is trimmed before Utils.ParseInt, and a null result falls back to the
            // default. For example, txtBorder holding 3 gives borderPx 3, while text it cannot
            // parse gives GraphParams.defBorderPx. The other pixel fields follow the same pattern.
            res.borderPx = Utils.ParseInt(txtBorder.Text.Trim()) ?? GraphParams.defBorderPx;
            res.marginPx = Utils.ParseInt(txtMargin.Text.Trim()) ?? GraphParams.defMarginPx;
            res.linePx = Utils.ParseInt(txtLine.Text.Trim()) ?? GraphParams.defLinePx;
            res.targetLinePx = Utils.ParseInt(txtTargetLine.Text.Trim()) ?? GraphParams.defTargetLinePx;
            res.pointRadius = Utils.ParseInt(txtPointRadius.Text.Trim()) ?? GraphParams.defPointRadius;
            res.scaleForTarget = chkScaleForTarget.Checked;
            bool? pickOn;
            Dictionary<int, bool> pickedKpiIds;
            // GridPickKpi1 returns the pick state as a nullable flag plus a map from KPI id to a
            // boolean. Both go unchanged into JsonKPIs.SearchKpis_KpiList together with
            // scorecardId.
            GridPickKpi1.FetchData(out pickOn, out pickedKpiIds);
            // Only the KpiId of each returned KPI is kept, in the order the search returns them.
            List<int> kpiIds = JsonKPIs.SearchKpis_KpiList( null, null, scorecardId, true, pickOn, pickedKpiIds).Select( k => k.KpiId).ToList();
            res.kpiIds = kpiIds;
            // The saved grid configuration is whatever GridKpiData1 reports now, not
            // defScorecardColumnInfoList or the sort set in MyDataBind_Create.
            res.gridConfFVM = GridKpiData1.FetchData();
            return res;
        }

        #endregion
    }
}
