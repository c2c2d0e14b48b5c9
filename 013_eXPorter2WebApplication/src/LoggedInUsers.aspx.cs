/*
 * Page listing logged-in users. It takes its page title and menu title from the embedded
 * LoggedInUsers1 control and gives a fixed address for redirects. Its parameter class needs
 * nothing from the request.
 */
using System;
namespace eXPorter2WebApplication
{
    public partial class LoggedInUsers : eXPorter2Page<LoggedInUsersParams>
    {
        #region Controls
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.LoggedInUsers1.GetPageTitle());
        }

        #endregion

        #region Static and delegation
        public static string GetRedirectAddress()
        {
            return "~/admin/LoggedInUsers.aspx";
        }

        public override string GetMenuTitle()
        {
            return this.LoggedInUsers1.GetMenuTitle();
        }
        #endregion
    }

    /// <summary>
    /// No parameters
    /// </summary>
    public class LoggedInUsersParams : IGather
    {
        #region IGather Members

        /// <summary>
        /// No parameters
        /// </summary>
        public bool Gather()
        {
            // No query values are read, so gathering always succeeds.
            return true;
        }
        
        #endregion
    }
}
