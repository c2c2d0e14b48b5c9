/*
 * Hosts the schedule listing control and takes the page title and menu title from it. The three
 * `GetRedirectAddress` overloads build the same query string. `lp` and `lpName` are URL-encoded,
 * `copy` becomes 1 or 0, and the dates are `dd/MM/yyyy` or empty. The third overload also appends
 * `idScheduleInst`.
 */
using System;
using System.Globalization;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class SchedulesListingUserProcess : eXPorter2Page<SchedulesListingUserProcessParams>
    {
        protected MenuLPMaintainSchedulesUserProcessCtrl MenuLPMaintainSchedulesUserProcessCtrl1;
        protected SchedulesListingUserProcessCtrl SchedulesListingUserProcess1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SchedulesListingUserProcess1.GetPageTitle());
        }

        /// <summary>
        /// Unlike the other overloads, `startDate` and `endDate` are inserted exactly as passed,
        /// with no formatting or URL encoding.
        /// </summary>
        public static string GetRedirectAddress(MaintainSchedulesUserProcessParams pars, string lpName, string startDate, string endDate)
        {
            string encodedLp = eXPorter2Utils.Utils.UrlEncode(pars.lp);
            // `copy.Value` throws `InvalidOperationException` when `copy` has no value, so callers
            // must set it. The same holds in every overload.
            int copyFlag = pars.copy.Value ? 1 : 0;
            string encodedLpName = eXPorter2Utils.Utils.UrlEncode(lpName);
            return string.Format("~/userProcess/SchedulesListingUserProcess.aspx?lp={0}&copy={1}&lpName={2}&startDate={3}&endDate={4}",
                encodedLp, copyFlag, encodedLpName, startDate, endDate);
        }

        public static string GetRedirectAddress(SchedulesListingUserProcessParams pars)
        {
            string encodedLp = eXPorter2Utils.Utils.UrlEncode(pars.lp);
            int copyFlag = pars.copy.Value ? 1 : 0;
            string encodedLpName = eXPorter2Utils.Utils.UrlEncode(pars.lpName);
            // The invariant culture keeps '/' as the separator, since a culture-specific format
            // would replace it with the local date separator. A missing date becomes an empty
            // query value.
            string start = pars.startDate.HasValue ? pars.startDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo) : string.Empty;
            string end = pars.endDate.HasValue ? pars.endDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo) : string.Empty;
            return string.Format("~/userProcess/SchedulesListingUserProcess.aspx?lp={0}&copy={1}&lpName={2}&startDate={3}&endDate={4}",
                encodedLp, copyFlag, encodedLpName, start, end);
        }

        public static string GetRedirectAddress(SchedulesListingUserProcessParams pars, int idScheduleInst)
        {
            string encodedLp = eXPorter2Utils.Utils.UrlEncode(pars.lp);
            int copyFlag = pars.copy.Value ? 1 : 0;
            string encodedLpName = eXPorter2Utils.Utils.UrlEncode(pars.lpName);
            string start = pars.startDate.HasValue ? pars.startDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo) : string.Empty;
            string end = pars.endDate.HasValue ? pars.endDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo) : string.Empty;
            return string.Format("~/userProcess/SchedulesListingUserProcess.aspx?lp={0}&copy={1}&lpName={2}&startDate={3}&endDate={4}&idScheduleInst={5}",
                encodedLp, copyFlag, encodedLpName, start, end, idScheduleInst);
        }

        /// <summary>
        /// Delegates to the hosted control so the menu and the page agree on the title.
        /// </summary>
        public override string GetMenuTitle()
        {
            return SchedulesListingUserProcess1.GetMenuTitle();
        }
    }
}
