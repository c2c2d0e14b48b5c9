/*
 * Hosts the licensing control and reads the menu and page titles from local resources. A missing
 * menu title becomes an empty string, while the page title is returned as the raw object.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class LicenseCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        { }

        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object o = GetLocalResourceObject("MenuTitle");
            if (o != null) { menuTitle = o.ToString(); }
            return menuTitle;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
