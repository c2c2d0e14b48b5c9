/*
 * Hosts the dashboard file-management control and takes the page title and menu title from it. Its
 * two address builders open the same page, one from dashboard parameters and one from
 * dashboard-list parameters. The list variant adds backToList=1 to the printed parameters.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.XPath;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public class FileManagementDashboards : eXPorter2Page<FileManagementDashboardsParams>, ICustomIECompatibility
    {
        protected FileManagementDashboardsCtrl FileManagementDashboards1;

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(FileManagementDashboards1.GetPageTitle());
        }

        public static string GetRedirectAddress(DashboardParams pars)
        {
            string ret = "~/dashboards/FileManagementDashboards.aspx"
                + pars.Print();
            return ret;
        }

        public static string GetRedirectAddress(DashboardListParams pars)
        {
            string ret = "~/dashboards/FileManagementDashboards.aspx"
                + pars.Print("backToList=1");
            return ret;
        }

        #region IMenuController Members

        public override string GetMenuTitle()
        {
            return FileManagementDashboards1.GetMenuTitle();
        }

        #endregion

        #region ICustomIECompatibility Members

        /// <summary>
        /// Requests Internet Explorer's newest document mode for this page.
        /// </summary>
        public string Get_X_UA_Compatible()
        {
            return "IE=edge";
        }

        #endregion
    }
}
