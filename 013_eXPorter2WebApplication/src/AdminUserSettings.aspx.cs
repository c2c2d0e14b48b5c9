/*
 * Code-behind for the admin page that shows one user's settings; it sets the page and menu titles,
 * and GetRedirectAddress builds its URL.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Win32.TaskScheduler;
using eXPorter2Configuration;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class AdminUserSettings : eXPorter2Page<AdminUserSettingsParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle("User's settings");
        }

        /// <summary>
        /// The user name is URL-encoded, so a name with spaces or ampersands arrives as one query
        /// value.
        /// </summary>
        public static string GetRedirectAddress(string userName)
        {
            return String.Format("~/admin/AdminUserSettings.aspx?userName={0}", Utils.UrlEncode(userName));
        }

        public override string GetMenuTitle()
        {
            return "User's settings";
        }
    }
}
