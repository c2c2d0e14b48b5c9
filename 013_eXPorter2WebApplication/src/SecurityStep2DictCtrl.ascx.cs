using System;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityStep2DictCtrl : eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Falls back to an empty string when the local resource has no MenuTitle entry.
        /// </summary>
        public string GetMenuTitle()
        {
            object obj = GetLocalResourceObject("MenuTitle");
            return obj != null ? obj.ToString() : string.Empty;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
