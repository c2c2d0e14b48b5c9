/*
 * Dashboard page that gets its page and menu titles from the embedded OwnershipDashboard1 control
 * and has a fixed redirect address. Its parameter class reads nothing from the request.
 */
using System;
namespace eXPorter2WebApplication
{
    public partial class OwnershipDashboard : eXPorter2Page<OwnershipDashboardParams>
    {
        #region Controls
        #endregion

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.OwnershipDashboard1.GetPageTitle());
        }
        #endregion

        #region Static and delegation
        public static string GetRedirectAddress()
        {
            return "~/admin/OwnershipDashboard.aspx";
        }

        public override string GetMenuTitle()
        {
            return this.OwnershipDashboard1.GetMenuTitle();
        }
        #endregion
    }

    public class OwnershipDashboardParams : IGather
    {
        #region IGather Members

        public bool Gather()
        {
            // Nothing is read from the request, so gathering always reports success.
            return true;
        }

        #endregion
    }
}
