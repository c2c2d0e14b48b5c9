/*
 * Hosts the users table control on an admin page and takes its titles from it. It offers two
 * addresses: an app-relative one for server redirects, and a bare file name for scripts, which the
 * browser resolves against the current page's folder.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication
{
    public class UsersTable : eXPorter2Page<UsersTableParams>
    {
        protected UsersTableCtrl UsersTable1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(UsersTable1.GetPageTitle());
        }

        public static string GetRedirectAddress()
        {
            return "~/admin/UsersTable.aspx";
        }

        public static string GetRedirectAddressForJavascript()
        {
            return "UsersTable.aspx";
        }

        public override string GetMenuTitle()
        {
            return this.UsersTable1.GetMenuTitle();
        }
    }
}
