namespace eXPorter2WebApplication
{
    using System;
    using eXPorter2WebApplication.WebLogic;

    /// <summary>
    /// Driver Management page.
    /// </summary>
    public class DriverManagement : eXPorter2Page<DriverManagementParams>
    {
        /// <summary>
        /// Driver management control.
        /// </summary>
        protected DriverManagementCtrl DriverManagement1;

        /// <summary>
        /// Page load for Driver Management.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event parameters.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The title comes from the embedded control, so DriverManagement1 must already be
            // created when Page_Load runs.
            this.SetTitle(this.DriverManagement1.GetPageTitle());
        }

        /// <summary>
        /// Gets the redirect url for driver management page.
        /// </summary>
        /// <returns>
        /// The redirect url.
        /// </returns>
        public static string GetRedirectAddress()
        {
            // Static so other pages can redirect here without an instance; this page takes no
            // query parameters.
            return "~/admin/DriverManagement.aspx";
        }

        /// <summary>
        /// Gets the title of the menu object for this page.
        /// </summary>
        /// <returns>
        /// Title of the menu object for Driver Management.
        /// </returns>
        public override string GetMenuTitle()
        {
            // Forwards to the control so the menu and page titles come from one place.
            return this.DriverManagement1.GetMenuTitle();
        }
    }

    /// <summary>
    /// Driver management parameters.
    /// </summary>
    public class DriverManagementParams : IGather
    {
        #region IGather Members

        /// <summary>
        /// Nothing to validate or collect.
        /// </summary>
        /// <returns>True always.</returns>
        public bool Gather()
        {
            // The page has no inputs, so gathering never fails.
            return true;
        }

        #endregion
    }
}
