/*
 * Carries dashlet details state through the query string and serves the page that shows it.
 * DashletDetailsParams reads path, index and dashletName on top of what DashboardDetailsParams
 * gathers, and its Print writes the dashboard index and the encoded dashlet name after the base
 * parameters. The page titles itself from the DashletDetails1 control and builds links back to
 * itself.
 */
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using System;

namespace eXPorter2WebApplication
{
    public class DashletDetailsParams : DashboardDetailsParams
    {
        public string path;
        public int? index = null;
        public string dashletName;

        /// <summary>
        /// A blank or whitespace value leaves its field unchanged, and an index that fails
        /// int.TryParse stays null. The result is whatever base.Gather returns.
        /// </summary>
        public override bool Gather()
        {
            string s = WebUtils.Request("path") as string;
            if (s != null && s.Trim() != string.Empty)
                path = s;

            s = WebUtils.Request("index");
            int x;
            if (s != null && s.Trim() != string.Empty && int.TryParse(s, out x))
                index = x;

            s = WebUtils.Request("dashletName");
            if (s != null && s.Trim() != string.Empty)
                dashletName = s;

            return base.Gather();
        }

        public override string Print()
        {
            // An empty base string starts the query with '?', otherwise the new pairs follow an
            // '&'. For example, base '?a=1' with index 2 yields
            // '?a=1&dashboardIndex=2&dashletName=' followed by the encoded name.
            string ret = base.Print();
            if (ret == null || ret.Length == 0)
                ret = "?";
            else
                ret += "&";

            return String.Format("{0}dashboardIndex={1}&dashletName={2}", ret, dashBoardIndex,
                Utils.UrlEncode(dashletName));
        }
    }

    public partial class DashletDetails : eXPorter2Page<DashletDetailsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(DashletDetails1.GetPageTitle());
        }

        public static String GetRedirectAddress(DashboardDetailsParams pars, string dashletName, int dashBoardIndex)
        {
            return "~/dashboards/DashletDetails.aspx" + pars.Print("dashBoardIndex=" + dashBoardIndex + "&dashletName=" + 
                    Utils.UrlEncode(dashletName));
        }

        /// <summary>
        /// Passes "index=" plus the number to the Print overload that takes extra query text, so
        /// the other gathered parameters are kept.
        /// </summary>
        public string GetRedirectAddress(int index)
        {
            return "~/dashboards/DashletDetails.aspx" + Parameters.Print("index=" + index);
        }

        public DashletDetailsCtrl GetDashletDetailsCtrl()
        {
            return DashletDetails1;
        }

        public override String GetMenuTitle()
        {
            return DashletDetails1.GetMenuTitle();
        }
    }
}
