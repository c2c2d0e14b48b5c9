/*
 * Hosts LPResultUserProcessCtrl and takes the page and menu titles from it. The static helpers
 * build this page's URLs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class LPResultUserProcess : eXPorter2Page<LPResultUserProcessParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.LPResultUserProcess1.GetPageTitle());
        }
        /// <summary>
        /// The lp value is URL-encoded and copy is written as 1 or 0. For example, lp "a b" with
        /// copy true encodes lp and sets copy=1.
        /// </summary>
        public static string GetRedirectAddress(string lp, bool copy)
        {
            return string.Format("{0}?lp={1}&copy={2}",
                "~/userProcess/LPResultUserProcess.aspx", Utils.UrlEncode(lp), copy ? 1 : 0);
        }

        /// <summary>
        /// pars.copy must have a value, because reading .Value on a null bool? throws. back is
        /// encoded with HttpUtility.UrlEncode.
        /// </summary>
        public static string GetRedirectAddress(SchedulesListingUserProcessParams pars, int idScheduleInst,
            string back)
        {
            return string.Format("{0}?lp={1}&copy={2}&idScheduleInst={3}&back={4}",
                "~/userProcess/LPResultUserProcess.aspx", Utils.UrlEncode(pars.lp), pars.copy.Value ? 1 : 0, idScheduleInst,
                System.Web.HttpUtility.UrlEncode(back));
        }
        public override string GetMenuTitle()
        {
            return LPResultUserProcess1.GetMenuTitle();
        }
    }
}
