/*
 * Designer page driven only by LP designer parameters. It returns the user to the LP designer when
 * those parameters are missing, takes its titles from its own local resources, and is reached at
 * _DesignerPattern.aspx under lpDesigner.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public class _LPDesignerPattern : eXPorter2Page<_LPDesignerPatternParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.Parameters == null)
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);

            this.SetTitle(GetLocalResourceObject("PageTitle"));
        }

        public static string GetRedirectAddress(LPDesignerParams pars)
        {
            return "~/lpDesigner/_DesignerPattern.aspx" + pars.Print();
        }

        public override string GetMenuTitle()
        {
            // A missing MenuTitle resource yields an empty string rather than null.
            string menuTitle = string.Empty;
            object title = this.GetLocalResourceObject("MenuTitle");
            if (title != null)
                menuTitle = title.ToString();
            return menuTitle;
        }
    }
}
