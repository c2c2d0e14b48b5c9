/*
 * Gives the dashboard security step-one control's localized menu and page titles, both read from
 * the control's local resources.
 */
using System;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep1DashCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        
        public string GetMenuTitle()
        {
            // Falls back to an empty string when the MenuTitle resource is missing, unlike
            // GetPageTitle, which hands back the raw resource object, possibly null.
            string retVal = string.Empty;
            object obj = GetLocalResourceObject("MenuTitle");
            if (obj != null)
            {
                retVal = obj.ToString();
            }

            return retVal;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
