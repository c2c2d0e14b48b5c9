/*
 * Hosts the report details control and takes the page title and menu title from it. Also builds
 * the URLs that open this page for a report id.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public partial class EPDetails : eXPorter2Page<EPDetailsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(EPDetails1.GetPageTitle());
        }

        public static string GetRedirectAddress(int idReport)
        {
            string url = "~/userProcess/EPDetails.aspx?idReport=" + idReport.ToString();
            return url;
        }

        /// <summary>
        /// Each flag becomes 1 or 0, so (7, true, false) yields
        /// ~/userProcess/EPDetails.aspx?idReport=7&amp;suppressHeaders=1&amp;copy=0.
        /// </summary>
        public static string GetRedirectAddress(int idReport, bool suppressHeaders, bool copy)
        {
            string url = string.Format("~/userProcess/EPDetails.aspx?idReport={0}&suppressHeaders={1}&copy={2}", idReport, suppressHeaders ? 1 : 0, copy ? 1 : 0);
            return url;
        }

        public override string GetMenuTitle()
        {
            return this.EPDetails1.GetMenuTitle();
        }
    }
}
