/*
 * Supplies this control's titles from its local resources. GetMenuTitle returns an empty string
 * when the MenuTitle resource is missing, and GetPageTitle returns the raw resource object, which
 * may be null.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SettingsUserProcessCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object menuTitleLocalRes = GetLocalResourceObject("MenuTitle");
            if (menuTitleLocalRes != null)
            {
                menuTitle = menuTitleLocalRes.ToString();
            }
            return menuTitle;
        }
        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
