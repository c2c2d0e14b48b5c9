/*
 * A page that wraps SchedulesSelectLPCtrl and takes its page and menu titles from that control.
 * GetRedirectAddress builds the navigation URL by passing the schedule parameters and extra query
 * pairs to Print.
 */
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Worker;
using eXPorter2WebApplication.controls;
using eXPorter2Common;
using eXPorter2Logic;
using System.Data.SqlClient;
using System.Data.Linq;

namespace eXPorter2WebApplication
{
    public class SchedulesSelectLP : eXPorter2Page<SchedulesSelectLPParams>
    {
        protected SchedulesSelectLPCtrl SchedulesSelectLP1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.SchedulesSelectLP1.GetPageTitle());
        }

        public static string GetRedirectAddress(MaintainSchedulesParams pars, string selLPName, bool c1, string d1, bool c2, string d2)
        {
            // The flags are written as 1 or 0, and only selLPName is URL-encoded; d1 and d2 go in
            // as given. For "Report", true, "x", false, "y", the extra text is
            // selLPName=Report&c1=1&d1=x&c2=0&d2=y&goBackIdx= followed by pars.goBackIdx.
            return "~/lpDesigner/SchedulesSelectLP.aspx" + pars.Print(string.Format("selLPName={0}&c1={1}&d1={2}&c2={3}&d2={4}&goBackIdx={5}", Utils.UrlEncode(selLPName), (object)(c1 ? 1 : 0), d1, (object)(c2 ? 1 : 0), d2, pars.goBackIdx));
        }

        public override string GetMenuTitle()
        {
            return this.SchedulesSelectLP1.GetMenuTitle();
        }
    }

    /// <summary>
    /// Adds no members; it gives the page its own parameter type for eXPorter2Page.
    /// </summary>
    public class SchedulesSelectLPParams : MaintainSchedulesParams { 
    }
}
