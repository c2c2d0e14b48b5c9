/*
 * Maintains schedules, taking the page and menu titles from MaintainSchedulesCtrl. The
 * GetRedirectAddress overloads build this page's URL from different parameter kinds. The
 * MaintainSchedulesParams and SchedulesListingParams overloads write the same query keys, so a
 * listing can come back here with its filter kept.
 */
using System;
using eXPorter2WebApplication.controls;
using System.Globalization;

namespace eXPorter2WebApplication
{
    public class MaintainSchedules : eXPorter2Page<MaintainSchedulesParams>
    {
        protected MenuLPMaintainSchedulesCtrl MenuLPMaintainSchedulesCtrl1;
        protected MaintainSchedulesCtrl MaintainSchedules1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(MaintainSchedules1.GetPageTitle());
        }
        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/MaintainSchedules.aspx" + pars.Print();
        }
        public static string GetRedirectAddress(LPSchedulerParams pars)
        {
            // Arriving from the scheduler always sets goBackIdx to 1.
            return "~/lpDesigner/MaintainSchedules.aspx" + pars.Print("goBackIdx=1");
        }
        public static string GetRedirectAddress(MaintainSchedulesParams pars)
        {
			// The c1 and c2 booleans are written as 1 or 0.
			return "~/lpDesigner/MaintainSchedules.aspx" + pars.Print(string.Format(
				"selLPName={0}&c1={1}&d1={2}&c2={3}&d2={4}&goBackIdx={5}",
				pars.selLPName,
				pars.c1 ? 1 : 0,
				pars.d1,
				pars.c2 ? 1 : 0,
				pars.d2,
				pars.goBackIdx));
        }
		/// <summary>
		/// c1 and c2 are 1 only when the matching date has a value, and each date is written as
		/// dd/MM/yyyy with the invariant culture; a missing date gives 0 and an empty d1 or d2.
		/// </summary>
		public static string GetRedirectAddress(SchedulesListingParams pars)
        {
			return "~/lpDesigner/MaintainSchedules.aspx" + pars.Print(string.Format(
				"selLPName={0}&c1={1}&d1={2}&c2={3}&d2={4}&goBackIdx={5}",
				pars.lpName,
				pars.startDate.HasValue ? 1 : 0,
				pars.startDate.HasValue ? pars.startDate.Value.ToString(
					"dd/MM/yyyy",
					DateTimeFormatInfo.InvariantInfo
				) : string.Empty,
				pars.endDate.HasValue ? 1 : 0,
				pars.endDate.HasValue ? pars.endDate.Value.ToString(
					"dd/MM/yyyy",
					DateTimeFormatInfo.InvariantInfo
				) : string.Empty,
				pars.goBackIdx));
        }
        public override string GetMenuTitle()
        {
            return MaintainSchedules1.GetMenuTitle();
        }
    }
}
