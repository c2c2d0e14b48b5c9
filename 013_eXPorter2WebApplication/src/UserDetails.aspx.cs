/*
 * Code-behind for the user-details page. It passes titles through to the UserDetails1 control and
 * builds the page's address in three forms: editing a named user, adding a user, or returning with
 * designer-style parameters plus an index.
 */
using System;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public class UserDetails : eXPorter2Page<UserDetailsParams>
    {
        #region CONTROLS

        protected UserDetailsCtrl UserDetails1;

        #endregion
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            SetTitle(this.UserDetails1.GetPageTitle());
        }

        #endregion

        #endregion

        #region METHODS

        /// <summary>
        /// The user name is URL-encoded, and mode is sent as the enum's integer value rather than
        /// its name.
        /// </summary>
        public static string GetRedirectAddressForEdit(string userName)
        {
            return string.Format("~/admin/UserDetails.aspx?userName={0}&mode={1}", Utils.UrlEncode(userName), (int)UserDetailsParams.EMode.edit);
        }

        /// <summary>
        /// Add mode sends no userName, only the integer value of EMode.add.
        /// </summary>
        public static string GetRedirectAddressForAdd()
        {
            return string.Format("~/admin/UserDetails.aspx?mode={0}", (int)UserDetailsParams.EMode.add);
        }
        /// <summary>
        /// The index is passed to Print as an extra parameter string next to the parameters' own
        /// values.
        /// </summary>
        public static string GetRedirectAddress(UserDetailsParams pars, int index)
        {
            return "~/admin/UserDetails.aspx" + pars.Print(string.Format("index={0}", index));
        }

        public override string GetMenuTitle()
        {
            return UserDetails1.GetMenuTitle();
        }
        #endregion
    }
}
