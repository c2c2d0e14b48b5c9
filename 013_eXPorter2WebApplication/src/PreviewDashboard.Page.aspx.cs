/*
 * Page host for the dashboard preview control; it takes its title from that control and builds a
 * relative address to itself from a dashboard index.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Utils;
using System.Collections.Concurrent;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
    public partial class PreviewDashboard : eXPorter2Page<PreviewDashboardParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            base.SetTitle(PreviewDashboard1.GetPageTitle());
        }
        public static string GetRedirectAddressForJavascript(int dashBoardIndex)
        {
            // Gives a relative address resolved against the current page location, so index 2
            // yields "PreviewDashboard.aspx?dashBoardIndex=2".
            return "PreviewDashboard.aspx?dashBoardIndex=" + dashBoardIndex.ToString();
        }
    }
}
