/*
 * Hosts an export-results child control and supplies this control's menu and page titles, both
 * read from its local resources.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using eXPorter2WebApplication.controls;

namespace eXPorter2WebApplication
{
    public class ExportResultsCtrl : eXPorter2Controls.eControl
    {
        protected eXPorter2WebApplication.controls.EPExportResultsCtrl EPExportResultsCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public String GetMenuTitle()
        {
            String menuTitle = String.Empty;
            // A missing "MenuTitle" resource yields an empty string, while GetPageTitle passes the
            // raw resource object through, which may be null.
            Object menuTitleObj = GetLocalResourceObject("MenuTitle");
            if (menuTitleObj != null)
                menuTitle = menuTitleObj.ToString();
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
