/*
 * Shows the login page and gives other code the addresses that lead to it. Page_Load takes the
 * title from the Login1 control when one is defined and sets the header's auth level to Anonymous.
 * The static helpers return the login URL, either plain or with a reason query value of 1, 2 or 3,
 * or in a relative form for client script.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2WebApplication.controls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class Login : ePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // GetPageTitle can return null; the page title is replaced only when a value comes
            // back, so otherwise it keeps its markup value.
            object oTitle = Login1.GetPageTitle();
            if (oTitle != null)
                this.Page.Title = Common.GetAppFullName() + " :: " + oTitle.ToString();

            // Runs on every request, postbacks included, so the header always gets the Anonymous
            // level on this page.
            Header1.AuthLevel = EAuthLevel.Anonymous;
        }

        public static string GetRedirectAddress()
        {
            return "~/Login.aspx";
        }

        /// <summary>
        /// The reason values 1, 2 and 3 keep the session-expired, kick-out and user-deleted cases
        /// apart for whatever reads the query string.
        /// </summary>
        public static string GetRedirectAddressForSessionExpired()
        {
            return "~/Login.aspx?reason=1";
        }

        public static string GetRedirectAddressForKickOut()
        {
            return "~/Login.aspx?reason=2";
        }

        public static string GetRedirectAddressUserDeleted()
        {
            return "~/Login.aspx?reason=3";
        }

        /// <summary>
        /// Uses a relative "../" path instead of "~", because "~" is resolved only on the server
        /// and script in the browser cannot use it.
        /// </summary>
        public static string GetRedirectAddressForJS()
        {
            return "../Login.aspx";
        }
    }
}
