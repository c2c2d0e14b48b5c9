/*
 * Dashboard list page, plus the query-string parameters it shares with other dashboard pages.
 * DashboardParams.Gather reads the optional dash value from the request, and Print turns it back
 * into a query string. A gathered parameter set can therefore be passed straight to
 * GetRedirectAddress to rebuild the same URL. The page takes its titles from DashboardListCtrl.
 */
using System;
using eXPorter2Utils;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class DashboardList : eXPorter2Page<DashboardListParams>
    {
        protected DashboardListCtrl DashboardList1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            this.SetTitle(this.DashboardList1.GetPageTitle());
        }

        public static string GetRedirectAddress(DashboardParams pars)
        {
            return "~/dashboards/DashboardList.aspx" + pars.Print();                
        }

        /// <summary>
        /// Opens the current user's default dashboard.
        /// </summary>
        public static string GetRedirectAddress()
        {
            return String.Format("~/dashboards/DashboardList.aspx?dash={0}", Utils.UrlEncode(Current.user.DefaultDashboard));
        }


        public override string GetMenuTitle()
        {
            return DashboardList1.GetMenuTitle();
        }

    }

    public class DashboardParams : IGather
    {
        public string dash = null;

        public virtual bool Gather()
        {
            // A missing or whitespace-only value leaves dash null, and Gather never fails.
            string dash = WebUtils.Request("dash");
            if (dash != null && dash.Trim() != string.Empty)
            {
                this.dash = dash;
            }

            return true;
        }

        public virtual string Print()
        {

            // Returns "?dash=" with the URL-encoded value, or an empty string when dash is null,
            // so the result can be appended directly to a page path.
            string s = string.Empty;

            if(this.dash != null)
            {
                s = String.Format("dash={0}", Utils.UrlEncode(this.dash));
            }

            if(s.Length > 0)
            {
                return String.Format("?{0}", s);
            }

            return string.Empty;
        }
        /// <summary>
        /// Example: with dash null, "a=1" gives "?a=1"; with dash "main", it gives
        /// "?dash=main&amp;a=1". otherParams is not encoded here, so callers must encode it first.
        /// </summary>
        public string Print(string otherParams)
        {
            string c = this.Print();
            if (otherParams != null && otherParams.Length > 0)
            {
                if (c.Length == 0)
                {
                    c = "?" + otherParams;
                }
                else
                {
                    c = c + "&" + otherParams;
                }
            }

            return c;
        }
    }

    /// <summary>
    /// Adds nothing, so the list page accepts exactly the dash parameter.
    /// </summary>
    public class DashboardListParams : DashboardParams
    {
    }
}
