/*
 * Hosts a file manager for dashboards and adds a back button. On the first request, a basic user
 * gets the file manager in read-only mode. Back clears history through HistoryManager and then
 * redirects either to the dashboard list or to a single dashboard, depending on the hosting page's
 * backToList parameter.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class FileManagementDashboardsCtrl : eControl
    {
        protected Label Label1;
        protected eXPorter2WebApplication.controls.FileManagerControl FileManagerControl1;
        protected Button ButtonBack;

        #region Component Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack && Current.user.IsBasic)
            {
                FileManagerControl1.readOnly = true;
            }
        }

        #endregion Component Events

        #region Private Members

        /// <summary>
        /// Gives typed access to the hosting FileManagementDashboards page's parameters; the cast
        /// throws on any other page type.
        /// </summary>
        private FileManagementDashboardsParams Parameters
        {
            get { return ((FileManagementDashboards)Page).Parameters; }
        }

        #endregion Private Members

        #region Component Events

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                // Both redirect addresses are built from the same parameters; only the target page
                // differs.
                if (Parameters.backToList)
                {
                    Response.Redirect(DashboardList.GetRedirectAddress(Parameters), true);
                }
                else
                {
                    Response.Redirect(Dashboard.GetRedirectAddress(Parameters), true);
                }
            }
            catch (Exception ex)
            {
                // Failures are shown as a client alert tied to the back button.
                WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
            }
        }

        #endregion Component Events

        /// <summary>
        /// Returns an empty string when the MenuTitle resource is missing.
        /// </summary>
        public string GetMenuTitle()
        {
            string title = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
                title = o.ToString();

            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
