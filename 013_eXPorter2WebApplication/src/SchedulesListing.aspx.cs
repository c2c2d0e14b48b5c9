/*
 * Page whose titles come from its SchedulesListing1 control, plus static builders for
 * ~/lpDesigner/SchedulesListing.aspx. Each builder puts lp first through Print, then adds lpName,
 * startDate, endDate and goBackIdx in the form that SchedulesListingParams.Gather parses.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Web.Script.Serialization;
using System.Globalization;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class SchedulesListing : eXPorter2Page<SchedulesListingParams>
    {
        #region ePage member functions

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SchedulesListing1.GetPageTitle());
        }

        /// <summary>
        /// The dates arrive as ready-made strings and are inserted without encoding, while lpName
        /// goes through Utils.UrlEncode. goBackIdx is copied from pars so the return index survives
        /// the redirect.
        /// </summary>
        static public string GetRedirectAddress(MaintainSchedulesParams pars, string lpName, string startDate, string endDate)
        {
            return string.Format("~/lpDesigner/SchedulesListing.aspx{0}",
                pars.Print(string.Format("lpName={0}&startDate={1}&endDate={2}&goBackIdx={3}", Utils.UrlEncode(lpName), startDate, endDate, pars.goBackIdx)));
        }

        /// <summary>
        /// A null date becomes an empty value, giving startDate=&amp;endDate=. A set date is
        /// written as dd/MM/yyyy with the invariant culture, so day 5 of month 3 appears as 05/03
        /// followed by the four-digit year, whatever the server culture is.
        /// </summary>
        static public string GetRedirectAddress(SchedulesListingParams pars)
        {
            return string.Format("~/lpDesigner/SchedulesListing.aspx{0}",
                pars.Print(string.Format("lpName={0}&startDate={1}&endDate={2}&goBackIdx={3}",
                    Utils.UrlEncode(pars.lpName),
                    pars.startDate == null ? string.Empty : pars.startDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo),
                    pars.endDate == null ? string.Empty : pars.endDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo),
                    pars.goBackIdx)));
        }

        /// <summary>
        /// Same as the previous overload, but inserts the given idScheduleInst before goBackIdx
        /// instead of using the one stored in pars.
        /// </summary>
        static public string GetRedirectAddress(SchedulesListingParams pars, int idScheduleInst)
        {
            return string.Format("~/lpDesigner/SchedulesListing.aspx{0}",
                pars.Print(string.Format("lpName={0}&startDate={1}&endDate={2}&idScheduleInst={3}&goBackIdx={4}",
                    Utils.UrlEncode(pars.lpName),
                    pars.startDate == null ? string.Empty : pars.startDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo),
                    pars.endDate == null ? string.Empty : pars.endDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo),
                    idScheduleInst,
                    pars.goBackIdx)));
        }

        public override string GetMenuTitle()
        {
            return SchedulesListing1.GetMenuTitle();
        }
        #endregion
    }
}
