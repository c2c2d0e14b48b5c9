/*
 * Page that takes its page title from the PageTitle local resource and its menu title from
 * MenuTitle, using an empty menu title when MenuTitle is missing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eXPorter2WebApplication
{
    public partial class _UserProcessPattern : eXPorter2Page<_UserProcessPatternParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(GetLocalResourceObject("PageTitle"));
        }
        public override string GetMenuTitle()
        {
            string menuTitle = string.Empty;
            object menuTitleLocalRes = GetLocalResourceObject("MenuTitle");
            if (menuTitleLocalRes != null)
            {
                menuTitle = menuTitleLocalRes.ToString();
            }
            return menuTitle;
        }
    }
}
