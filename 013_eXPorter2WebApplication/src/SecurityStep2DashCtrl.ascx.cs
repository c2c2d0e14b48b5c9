/*
 * Wraps a SecurityStep2Ctrl and supplies menu and page titles from this control's local resources.
 * The menu title falls back to an empty string when its resource is absent, while the page title
 * returns the raw resource object, which may be null.
 */
namespace eXPorter2WebApplication
{
    using eXPorter2Controls;
    using System;
    using System.Web.UI;
    using System.Web;

    public class SecurityStep2DashCtrl : eXPorter2Controls.eControl
    {
        protected eXPorter2WebApplication.controls.SecurityStep2Ctrl SecurityStep2Ctrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public string GetMenuTitle()
        {
            string title = string.Empty;
            object resource = GetLocalResourceObject("MenuTitle");
            if (resource != null)
            {
                title = resource.ToString();
            }

            return title;
        }

        public new object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
