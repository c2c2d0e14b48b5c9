/*
 * User control whose only work is in MyDataBind, which fills a JSON link and two URL-format labels
 * for picking a base KPI.
 */
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using System;
using System.Web;

namespace eXPorter2WebApplication.scorecards
{
    public partial class GridPickBaseKpi : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// thisKpiId may be null and is passed unchanged to JsonKPIs. The history format is built
        /// with a no-going-back GoBackInfo.
        /// </summary>
        public void MyDataBind(int? thisKpiId )
        {
            lnkJsonGetBaseKpis.NavigateUrl = JsonKPIs.GetRedirectAddress_GetBaseKpis(thisKpiId);
            lblKpiHistoryUrlFormat.Text = HistoryKPI.GetRedirectAddressJS(GoBackInfo.CreateForNoGoingBack(), null);

            lblKpiPropertiesUrlFormat.Text = PropertiesKpi.GetRedirectAddressJS();
        }
    }
}
