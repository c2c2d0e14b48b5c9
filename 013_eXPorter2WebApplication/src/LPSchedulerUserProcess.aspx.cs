/*
 * Page host for the LP scheduler control. Its title and menu title both come from that control,
 * and a static helper builds the page address for a given LP and copy flag.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class LPSchedulerUserProcess : eXPorter2Page<LPSchedulerUserProcessParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            base.SetTitle(LPSchedulerUserProcess1.GetPageTitle());
        }

        public static string GetRedirectAddress(string lp, bool copy)
        {
            // The LP name is URL-encoded, and copy becomes 1 or 0, so the query string has the
            // form lp=<encoded name>&copy=1.
            return string.Format("~/userProcess/LPSchedulerUserProcess.aspx?lp={0}&copy={1}",
                Utils.UrlEncode(lp), copy ? 1 : 0);
        }

        public override string GetMenuTitle()
        {
            return LPSchedulerUserProcess1.GetMenuTitle();
        }
    }
}
