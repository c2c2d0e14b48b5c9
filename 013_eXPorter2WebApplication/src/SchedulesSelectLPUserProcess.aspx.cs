/*
 * Hosts SchedulesSelectLPUserProcessCtrl, takes its page and menu titles from that control, and
 * builds this page's URL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class SchedulesSelectLPUserProcess : eXPorter2Page<SchedulesSelectLPUserProcessParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SchedulesSelectLPUserProcess1.GetPageTitle());
        }

        /// <summary>
        /// pars.copy must have a value. lp and selLPName go through Utils.UrlEncode, while d1 and
        /// d2 are inserted as given. c1 and c2 become 1 or 0.
        /// </summary>
        public static string GetRedirectAddress(MaintainSchedulesUserProcessParams pars,
            string selLPName, bool c1, string d1, bool c2, string d2)
        {
            return string.Format("{0}?lp={1}&copy={2}&selLPName={3}&c1={4}&d1={5}&c2={6}&d2={7}",
                "~/userProcess/SchedulesSelectLPUserProcess.aspx", Utils.UrlEncode(pars.lp), pars.copy.Value ? 1 : 0, Utils.UrlEncode(selLPName), c1 ? 1 : 0, d1, c2 ? 1 : 0, d2);
        }
        public override string GetMenuTitle()
        {
            return SchedulesSelectLPUserProcess1.GetMenuTitle();
        }
    }
}
