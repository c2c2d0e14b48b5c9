/*
 * Form control for a KPI's characteristics: time period, aggregation function, unit of measure,
 * optional target score and decimal places. The bind methods fill the period list and preset
 * defaults for a new KPI, an additional weekly or monthly KPI, or an existing KPI. FetchData reads
 * the form back into a KpiEditCharacteristicsFVM. It throws with a user-facing message when the
 * target score or the decimal places do not parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

using ScorecardsLogic = eXPorter2Logic.scorecards;
using eXPorter2Utils;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2WebApplication;
using eXPorter2Common;

namespace eXPorter2WebApplication.scorecards
{
    public partial class EditCharacteristicsCtrl : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        #region mydatabinds

        private void MyDataBindCommon() {
            // Distinct removes enum members that share a numeric value, which GetValues would
            // otherwise return more than once.
            var enumValues = Enum.GetValues(typeof(EProperTimePeriod)).Cast<EProperTimePeriod>().Distinct();

            // Only members whose numeric value is 7 or above are offered. Each item shows the
            // Utils.PrintTimePeriod text and stores the integer as its value, so a member with
            // value 7 gets the value "7".
            var ppItems = enumValues
                .Where(i => (int)i >= 7)
                .Select(i => { return new ListItem(Utils.PrintTimePeriod(i), ((int)i).ToString()); })
                .ToArray();

            ddlProperPot.Items.AddRange(ppItems);
            ddlProperPot.DataBind();
            // Monthly is the default selection. It must be among the listed values, or setting
            // SelectedValue throws.
            ddlProperPot.SelectedValue = ((int)EProperTimePeriod.Monthly).ToString();
        }

        public void MyDataBind()
        {
            MyDataBindCommon();
            txtDecimalPlaces.Text = "2";
        }

        public void MyDataBind_AdditionalWeekly() {
            MyDataBindCommon();
            txtDecimalPlaces.Text = "2";
            // Same setup as a new KPI, but ScorecardManager.defWeeklyPOT replaces the Monthly
            // default; the monthly variant below does the same with defMonthlyPOT.
            ddlProperPot.SelectedValue = ((int)ScorecardManager.defWeeklyPOT).ToString();
        }

        public void MyDataBind_AdditionalMonthly() {
            MyDataBindCommon();
            txtDecimalPlaces.Text = "2";
            ddlProperPot.SelectedValue = ((int) ScorecardManager.defMonthlyPOT).ToString();
        }

        public void MyDataBind(eXPorter2DataRepo.models.Kpi kpi) {
        	MyDataBindCommon();
            ddlProperPot.SelectedValue = kpi.ProperPot.ToString();
            // ddlAggrFun is not filled by this code, so kpi.AggrFun must match one of the items it
            // already holds.
            ddlAggrFun.SelectedValue = kpi.AggrFun.ToString();
            txtUnitOfMeasure.Text = kpi.UnitOfMeasure;

            // A null TargetValue leaves the checkbox unchecked and the field empty. Otherwise the
            // value is printed using the KPI's DecimalPlaces.
            if (kpi.TargetValue != null) {
            	chkTargetScore.Checked = true;
            	txtTargetScore.Text = Utils.PrintDecimal(kpi.TargetValue.Value, kpi.DecimalPlaces);
            }

            txtDecimalPlaces.Text = kpi.DecimalPlaces.ToString();
        }

        #endregion

        public KpiEditCharacteristicsFVM FetchData() {
            // The dropdown values are the integer strings written by the bind methods, so
            // int.Parse maps them straight back to the enum values.
            var properPot = (EProperTimePeriod)int.Parse(ddlProperPot.SelectedValue);
            var aggrFun = (EAggrFun)int.Parse(ddlAggrFun.SelectedValue);
            var uom = txtUnitOfMeasure.Text.Trim();

            decimal? targetScore = null;
            // The target score is read only when the box is checked. An unchecked box yields null
            // even if text remains in the field.
            if (chkTargetScore.Checked) {
            	targetScore = Utils.ParseDecimal(txtTargetScore.Text.Trim());

            	if (targetScore == null) {
            		throw new Exception("Please provide a valid Target Score value.");
            	}
            }

            // Decimal places are required; any input for which Utils.ParseInt gives null throws
            // below.
            int? decimalPlaces = Utils.ParseInt(txtDecimalPlaces.Text);

            if (decimalPlaces == null) {
            	throw new Exception("Please provide a valid number of decimal places.");
            }

            return new KpiEditCharacteristicsFVM() {
                aggrFun = aggrFun,
                properPot = properPot,
                targetScore = targetScore,
                decimalPlaces = decimalPlaces.Value,
                unitOfMeasure = uom,
            };
        }
    }
}
