/*
 * Read-only page showing one KPI's settings: name, time period, aggregate function, unit, target
 * and decimal places, plus two sets of five threshold colours, each with the four values that
 * separate them. The KPI id comes from the query string, and a missing id sends the user back to
 * the scorecards main page. Every number is printed with the KPI's own decimal places, and the
 * related KPIs are bound through KpiRelationsCtrl at the end.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication.scorecards
{
    public class PropertiesKpi : eXPorter2Controls.ePage
    {
        protected Label lblTitle;
        protected Label lblName;
        protected Label Label1;
        protected Label lblProperPot;
        protected Label Label4;
        protected Label lblAggrFun;
        protected Label Label5;
        protected Label lblUnitOfMeasure;
        protected Label Label8;
        protected Label lblTargetScore;
        protected Label Label11;
        protected Label lblDecimalPlaces;
        protected HtmlTableCell tdChangeColor1;
        protected Label lblChangeValue12;
        protected HtmlTableCell tdChangeColor2;
        protected Label lblChangeValue23;
        protected HtmlTableCell tdChangeColor3;
        protected Label lblChangeValue34;
        protected HtmlTableCell tdChangeColor4;
        protected Label lblChangeValue45;
        protected HtmlTableCell tdChangeColor5;
        protected HtmlTableCell tdDiffColor1;
        protected Label lblDiffValue12;
        protected HtmlTableCell tdDiffColor2;
        protected Label lblDiffValue23;
        protected HtmlTableCell tdDiffColor3;
        protected Label lblDiffValue34;
        protected HtmlTableCell tdDiffColor4;
        protected Label lblDiffValue45;
        protected HtmlTableCell tdDiffColor5;
        protected KpiRelationsCtrl KpiRelationsCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Bound only on the first request; the labels keep their values on postback through
            // view state.
            if (!IsPostBack)
            {
                MyDataBind();
            }
        }

        public static string GetRedirectAddressJS()
        {
            // Returns the unformatted pattern with a {0} placeholder, relative to the current
            // folder, unlike GetRedirectAddress, which is rooted at the application with ~.
            var paramKpiId = "PropertiesKpi.aspx?kpiId={0}";
            return paramKpiId;
        }

        public static string GetRedirectAddress(int kpiId)
        {
            // For example, kpiId 42 gives ~/scorecards/PropertiesKpi.aspx?kpiId=42.
            return string.Format("~/scorecards/PropertiesKpi.aspx?kpiId={0}", kpiId);
        }

        /// <summary>
        /// The request is read again on each access; a null value is treated as no id.
        /// </summary>
        private int? paramKpiId { get { return Utils.ParseInt(this.Request["kpiId"]); } }

        private void MyDataBind()
        {
            if (paramKpiId == null)
            {
                this.Response.Redirect(ScMain.GetRedirectAddress());
                return;
            }
            var repoKpi = new eXPorter2DataRepo.models.RepoKpi();
            // The lookup is passed the user name and whether the user holds the KPI role.
            var kpi = repoKpi.GetKpi((int)paramKpiId, Current.user.UserName, Current.UserIsKpi());
            this.lblName.Text = kpi.Name;
            this.lblProperPot.Text = Utils.PrintTimePeriod((EProperTimePeriod)kpi.ProperPot);
            this.lblAggrFun.Text = Utils.PrintAggrFun((EAggrFun)kpi.AggrFun);
            this.lblUnitOfMeasure.Text = kpi.UnitOfMeasure;
            // A KPI with no target value shows an empty label.
            this.lblTargetScore.Text = kpi.TargetValue != null ? Utils.PrintDecimal((decimal)kpi.TargetValue, kpi.DecimalPlaces) : "";
            this.lblDecimalPlaces.Text = kpi.DecimalPlaces.ToString();
            // Only the first threshold configuration is shown; First throws if the KPI has none.
            var conf = kpi.KpiThresholdConfs.First();
            // Cells 1 to 5 take the colours of the five bands, in order.
            this.tdChangeColor1.BgColor = Utils.IntColorToHex((int)conf.T1ChangeColor, true);
            this.tdChangeColor2.BgColor = Utils.IntColorToHex((int)conf.T2ChangeColor, true);
            this.tdChangeColor3.BgColor = Utils.IntColorToHex((int)conf.T3ChangeColor, true);
            this.tdChangeColor4.BgColor = Utils.IntColorToHex((int)conf.T4ChangeColor, true);
            this.tdChangeColor5.BgColor = Utils.IntColorToHex((int)conf.T5ChangeColor, true);
            this.tdDiffColor1.BgColor = Utils.IntColorToHex((int)conf.T1DiffColor, true);
            this.tdDiffColor2.BgColor = Utils.IntColorToHex((int)conf.T2DiffColor, true);
            this.tdDiffColor3.BgColor = Utils.IntColorToHex((int)conf.T3DiffColor, true);
            this.tdDiffColor4.BgColor = Utils.IntColorToHex((int)conf.T4DiffColor, true);
            this.tdDiffColor5.BgColor = Utils.IntColorToHex((int)conf.T5DiffColor, true);
            // Value 12 is the boundary between bands 1 and 2, 23 between bands 2 and 3, and so on,
            // giving four values for five colours.
            this.lblChangeValue12.Text = Utils.PrintDecimal((decimal)conf.T12ChangeValue, kpi.DecimalPlaces);
            this.lblChangeValue23.Text = Utils.PrintDecimal((decimal)conf.T23ChangeValue, kpi.DecimalPlaces);
            this.lblChangeValue34.Text = Utils.PrintDecimal((decimal)conf.T34ChangeValue, kpi.DecimalPlaces);
            this.lblChangeValue45.Text = Utils.PrintDecimal((decimal)conf.T45ChangeValue, kpi.DecimalPlaces);
            this.lblDiffValue12.Text = Utils.PrintDecimal((decimal)conf.T12DiffValue, kpi.DecimalPlaces);
            this.lblDiffValue23.Text = Utils.PrintDecimal((decimal)conf.T23DiffValue, kpi.DecimalPlaces);
            this.lblDiffValue34.Text = Utils.PrintDecimal((decimal)conf.T34DiffValue, kpi.DecimalPlaces);
            this.lblDiffValue45.Text = Utils.PrintDecimal((decimal)conf.T45DiffValue, kpi.DecimalPlaces);
            // The id was checked for null above, so the cast does not fail here.
            this.KpiRelationsCtrl1.MyDataBind((int)paramKpiId);
        }

    }
}
