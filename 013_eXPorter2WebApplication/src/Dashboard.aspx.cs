/*
 * Wires the dashboard page's menu refresh link to the embedded dashboard control on each load, and
 * supplies the menu and page titles from local resources.
 */
using System;

using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public partial class DashboardCtrl : eControl
    {
        #region Page Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            SetMenuDelegates();
        }
        #endregion

        #region Logic
        private void SetMenuDelegates()
        {
            MenuDashboardDesignerCtrl menuCtrl = (this.Page as Dashboard).GetMenu();
            if (menuCtrl != null)
            {
                // Assigned on every load, postbacks included, because the page and its controls
                // are built anew for each request, so the menu's refresh link always reaches
                // DashboardCtrl1.OnRefresh.
                menuCtrl.linkRefreshDelegate = DashboardCtrl1.OnRefresh;
            }
        }
        #endregion

        #region Page Interface Implementation
        public string GetMenuTitle()
        {
            string title = string.Empty;

            object o = GetLocalResourceObject("MenuTitle");
            // A missing resource key gives null, which leaves the title as an empty string.
            if (o != null)
            {
                title = o.ToString();
            }
            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
        #endregion
    }
}
