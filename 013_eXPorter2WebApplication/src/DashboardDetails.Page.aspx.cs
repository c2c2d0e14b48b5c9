/*
 * Defines the dashboard details page, the static builders of links to it, and the query-string
 * parameters it reads. Each builder adds a mode, an optional dashboard name and a dashBoardIndex
 * to what the incoming parameters print. DashboardDetailsParams.Gather later reads those same keys
 * back and rejects the request when mode or dashBoardIndex is missing or malformed. The page
 * itself only forwards the title and menu title of its DashboardDetails1 control.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class DashboardDetails
        : eXPorter2Page<DashboardDetailsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(DashboardDetails1.GetPageTitle());
        }

        /// <summary>
        /// Builds an edit link. The name is URL-encoded so characters such as &amp; or = cannot
        /// break the query. dashBoardIndex gets a value from Utils.random.Next() because Gather
        /// refuses a request that has no numeric dashBoardIndex.
        /// </summary>
        static public string GetRedirectAddress_edit(DashboardListParams pars, string dashboardName)
        {
            return "~/dashboards/DashboardDetails.aspx" + pars.Print(string.Format("mode={0}&dashboardName={1}&dashBoardIndex={2}",
                                                                                    (int)EDashDetailsMode.Edit,
                                                                                    Utils.UrlEncode(dashboardName),
                                                                                    Utils.random.Next()));
        }

        /// <summary>
        /// Same as the edit link but with no dashboard name; Gather accepts that because
        /// dashboardName is optional.
        /// </summary>
        static public string GetRedirectAddress_new(DashboardListParams pars)
        {
            return "~/dashboards/DashboardDetails.aspx" + pars.Print(string.Format("mode={0}&dashBoardIndex={1}", (int)EDashDetailsMode.New, Utils.random.Next()));
        }

        static public string GetRedirectAddress_newBasedOn(DashboardListParams pars, string dashboardName)
        {
            return "~/dashboards/DashboardDetails.aspx" + pars.Print(string.Format("mode={0}&dashboardName={1}&dashBoardIndex={2}",
                                                                                    (int)EDashDetailsMode.BasedOn,
                                                                                    Utils.UrlEncode(dashboardName),
                                                                                    Utils.random.Next()));
        }

        /// <summary>
        /// Unlike the other builders, this one keeps the dashBoardIndex already held in pars
        /// instead of drawing a new one.
        /// </summary>
        static public string GetRedirectAddress(DashboardDetailsParams pars)
        {
            return "~/dashboards/DashboardDetails.aspx" + pars.Print(string.Format("dashBoardIndex={0}", pars.dashBoardIndex));
        }

        static public string GetRedirectAddress(DashletDetailsParams pars)
        {
            return "~/dashboards/DashboardDetails.aspx" + pars.Print();
        }
        
        public override string GetMenuTitle()
        {
            return DashboardDetails1.GetMenuTitle();
        }
    }

    public class DashboardDetailsParams : DashboardListParams
    {
        public EDashDetailsMode mode;
        public string dashboardName;
        public int dashBoardIndex;

        /// <summary>
        /// Reads mode, then dashboardName, then dashBoardIndex, and stops at the first failure.
        /// Fields already read stay set, and base.Gather is not reached. mode must be an integer
        /// from 0 to 2: "1" passes, while "3", "-1", "abc" or a blank value all return false.
        /// </summary>
        public override bool Gather()
        {
            string modeStr, dashboardNameStr, dashBoardIndexStr;
            int aux, auxInt;

            modeStr = WebUtils.Request("mode");
            if (modeStr != null && modeStr.Trim() != string.Empty)
            {
                if (int.TryParse(modeStr, out aux))
                {
                    if (aux >= 0 && aux <= 2)
                    {
                        mode = (EDashDetailsMode)aux;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
            // A blank or missing name is not an error; dashboardName then keeps its previous
            // value.
            dashboardNameStr = WebUtils.Request("dashboardName");
            if (dashboardNameStr != null && dashboardNameStr.Trim() != string.Empty)
            {
                dashboardName = dashboardNameStr;
            }

            // dashBoardIndex is required, but any integer is accepted, including negative ones.
            dashBoardIndexStr = WebUtils.Request("dashBoardIndex");
            if (dashBoardIndexStr != null && dashBoardIndexStr.Trim() != string.Empty)
            {
                if (int.TryParse(dashBoardIndexStr, out auxInt))
                {
                    dashBoardIndex = auxInt;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return base.Gather();
        }

        /// <summary>
        /// Appends mode and dashboardName after the base query. It starts the query with ? when the
        /// base printed nothing and joins with &amp; otherwise; e.g. a base of "?x=1" with mode 0
        /// gives "?x=1&amp;mode=0&amp;dashboardName=" followed by the encoded name. dashBoardIndex
        /// is not written here.
        /// </summary>
        public override string Print()
        {
            string pars = base.Print();
            
            if (pars == null || pars.Length == 0)
            {
                pars = "?";
            }
            else
            {
                pars += "&";
            }

            return string.Format("{0}mode={1}&dashboardName={2}", pars, (int) mode, Utils.UrlEncode(dashboardName));
        }
    }
}
