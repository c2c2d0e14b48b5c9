/*
 * Hosts MaintainSchedulesUserProcess1 and takes the page and menu titles from it. Three static
 * GetRedirectAddress overloads each build a URL to this page from a different parameter object.
 * All three write an encoded lp and a copy flag as 1 or 0, and the longer two also write selLPName
 * and the flag/value pairs c1/d1 and c2/d2.
 */
using System;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2Configuration;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class MaintainSchedulesUserProcess : eXPorter2WebApplication.eXPorter2Page<eXPorter2WebApplication.MaintainSchedulesUserProcessParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.MaintainSchedulesUserProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress(LPSchedulerUserProcessParams pars)
        {
            // copy is nullable and read with .Value, so callers must set it; a null copy throws
            // InvalidOperationException.
            return String.Format("~/userProcess/MaintainSchedulesUserProcess.aspx?lp={0}&copy={1}",
                Utils.UrlEncode(pars.lp),
                pars.copy.Value ? 1 : 0);
        }

        public static string GetRedirectAddress(MaintainSchedulesUserProcessParams pars)
        {
            // c1 and c2 are compared with true, so null and false both become 0; d1 and d2 are
            // inserted as they are.
            return String.Format("~/userProcess/MaintainSchedulesUserProcess.aspx?lp={0}" +
                    "&copy={1}&selLPName={2}&c1={3}&d1={4}&c2={5}&d2={6}",
                Utils.UrlEncode(pars.lp),
                pars.copy.Value ? 1 : 0,
                Utils.UrlEncode(pars.selLPName),
                pars.c1 == true ? 1 : 0,
                pars.d1,
                pars.c2 == true ? 1 : 0,
                pars.d2);
        }

        public static string GetRedirectAddress(SchedulesListingUserProcessParams pars)
        {
            // Here the flags follow the dates. c1 is 1 exactly when startDate has a value, and d1
            // is that date as two-digit day, two-digit month and four-digit year with invariant
            // formatting, or empty. c2 and d2 do the same for endDate.
            return String.Format("~/userProcess/MaintainSchedulesUserProcess.aspx?lp={0}" +
                    "&copy={1}&selLPName={2}&c1={3}&d1={4}&c2={5}&d2={6}",
                Utils.UrlEncode(pars.lp),
                pars.copy.Value ? 1 : 0,
                Utils.UrlEncode(pars.lpName),
                pars.startDate.HasValue ? 1 : 0,
                pars.startDate.HasValue ? pars.startDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo) : String.Empty,
                pars.endDate.HasValue ? 1 : 0,
                pars.endDate.HasValue ? pars.endDate.Value.ToString("dd/MM/yyyy", DateTimeFormatInfo.InvariantInfo) : String.Empty);
        }

        public override string GetMenuTitle()
        {
            return this.MaintainSchedulesUserProcess1.GetMenuTitle();
        }
    }
}
