/*
 * Hosts the main admin panel page, taking its page and menu titles from MainPanelCtrl and giving
 * its own address in two forms.
 */
using System;
using System.Web.UI;

using System.Web.UI.WebControls;

using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;

namespace eXPorter2WebApplication
{
    public class MainPanel : eXPorter2Page<MainPanelParams>
    {
        protected MainPanelCtrl MainPanel1;
        protected void Page_Load(object sender, EventArgs e)
        {
			SetTitle(MainPanel1.GetPageTitle());
        }
        public static string GetRedirectAddress()
        {
            return "~/admin/MainPanel.aspx";
        }
        public static string GetRedirectAddressForJavascript()
        {
            // Bare file name with no ~/admin/ prefix, since ~ is resolved only on the server and
            // not in client script.
            return "MainPanel.aspx";
        }

        public override string GetMenuTitle()
        {
            return MainPanel1.GetMenuTitle();
        }
    }
}
