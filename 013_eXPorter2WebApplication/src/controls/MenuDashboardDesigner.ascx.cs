/*
 * Side menu for dashboards that lists the current user's dashboards as links and offers refresh,
 * configure and file-management actions. The host page sets linkRefreshDelegate to decide what
 * refresh does, and the refresh panel is shown only on the Dashboard page. Configure and file
 * management pass on the parameters of a Dashboard or DashboardList page and do nothing on any
 * other page.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuDashboardDesignerCtrl : eXPorter2Control
    {
        public delegate void MenuLinkDelegate();

        /// <summary>
        /// Stays null unless the host page assigns it, and while it is null clicking refresh does
        /// nothing.
        /// </summary>
        public MenuLinkDelegate linkRefreshDelegate = null;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.MyDataBind();
            }
        }

        private void MyDataBind()
        {
            // The user's dashboards are listed according to the demo-include setting taken from
            // Current.
            eXPorter2Common.EDemoInclude inc = Current.GetDemoDashInclude();
            var dbs = CManagerDashboard.GetDashboardList(Current.user.UserName,inc );
            RepeaterDashboards.DataSource = dbs;
            RepeaterDashboards.DataBind();

            if (!(this.Page is Dashboard))
            {
                HideRefreshButton();
            }
        }

        protected void LinkRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (linkRefreshDelegate != null)
                {
                    // The inner catch anchors the alert to LinkRefresh itself rather than to the
                    // sender.
                    try
                    {
                        linkRefreshDelegate();
                    }
                    catch (Exception exc)
                    {
                        WebUtils.Alert(MyError.Print(exc), "error", LinkRefresh);
                    }
                }

            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonConfigure_Click(object sender, EventArgs e)
        {
            try
            {
                DashboardParams pars = null;
                if (this.Page is Dashboard)
                {
                    pars = (this.Page as Dashboard).Parameters;
                }
                else if (this.Page is DashboardList)
                {
                    pars = (this.Page as DashboardList).Parameters;
                }
                if (pars != null)
                {
                    HistoryManager.Redirect(DashboardList.GetRedirectAddress(pars));
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }

        }

        protected void LinkButtonFileManagement_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page is Dashboard)
                {
                    HistoryManager.Redirect(FileManagementDashboards.GetRedirectAddress((this.Page as Dashboard).Parameters));
                }
                else if (this.Page is DashboardList)
                {
                    HistoryManager.Redirect(FileManagementDashboards.GetRedirectAddress((this.Page as DashboardList).Parameters));
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkButtonDashboard_Click(object sender, EventArgs e)
        {
            try
            {
                // The link's displayed text is used as the dashboard name for the target address.
                string navigateUrl = (sender as LinkButton).Text;
                HistoryManager.Redirect(Dashboard.GetRedirectAddress(navigateUrl));
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        /// <summary>
        /// Public, so code outside this control can also hide the refresh panel.
        /// </summary>
        public void HideRefreshButton()
        {
            pnlRefresh.Visible = false;
        }
    }
}
