/*
 * Supplies the control's menu and page titles from local resources; the menu title becomes an
 * empty string when its resource is missing, while the page title is returned as the raw resource
 * object.
 */
using System;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class ExportResultsUserProcessCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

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
