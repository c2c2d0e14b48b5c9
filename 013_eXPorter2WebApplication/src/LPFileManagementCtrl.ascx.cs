/*
 * Code-behind of a control that holds a file manager and a back button. The back button records a
 * cancel in HistoryManager and then redirects to the LP designer using the hosting page's
 * parameters.
 */
using System;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class LPFileManagementCtrl
        : eXPorter2Controls.eControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        #region Private Properties

        /// <summary>
        /// Casts the hosting page, so this control works only on an LPFileManagement page; on any
        /// other host the cast throws.
        /// </summary>
        private LPFileManagementParams Parameters
        {
            get { return ((LPFileManagement)Page).Parameters; }
        }

        #endregion

        #region UICallBacks

        protected void ButtonBack_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.OnCancelButtonClick();
                Response.Redirect(LPDesigner.GetRedirectAddress(Parameters));
            }
            catch (Exception ex)
            {
                // Any failure in the history call or the redirect is shown to the user as an error
                // alert instead of propagating.
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }
        #endregion

        public string GetMenuTitle()
        {
            // Falls back to an empty string when the MenuTitle resource is missing. GetPageTitle,
            // by contrast, returns whatever object the lookup gives, null included.
            string title = string.Empty;

            object o = GetLocalResourceObject("MenuTitle");
            if (o != null)
            {
                title = o.ToString();
            }

            return title;
        }

        public object GetPageTitle()
        {
            return GetLocalResourceObject("PageTitle");
        }
    }
}
