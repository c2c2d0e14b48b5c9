/*
 * Code-behind for a page that takes its page and menu titles from its embedded control. It builds
 * its own URL from step parameters plus a userName value.
 */
using System;
using System.Web;
using Resources;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Controls;

namespace eXPorter2WebApplication
{
    public partial class SecurityDashUser : eXPorter2Page<SecurityDashUserParams>
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(SecurityDashUser1.GetPageTitle());
        }

        #endregion Events
    
        #region Methods

        public static string GetRedirectAddress(SecurityStep2DashParams pars, string userName)
        {
            // The user name is URL-encoded so characters such as & or spaces cannot split the
            // query; Print(otherParams) adds it to the step's own pairs.
            return "~/admin/SecurityDashUser.aspx" + pars.Print(String.Format("userName={0}", Utils.UrlEncode(userName)));
        }

        #endregion Methods

        #region Titles

        public override String GetMenuTitle()
        {
            return SecurityDashUser1.GetMenuTitle();
        }

        #endregion Titles
    }
}
