/*
 * Builds the LP scheduler menu. Two log links open a log window through a client script. Two link
 * buttons redirect to the schedule maintenance page and to the LP designer, passing the scheduler
 * page's parameters.
 */
using System;
using System.Web.UI;

using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuLPSchedulerCtrl : eXPorter2Control
    {
        #region Page
        #region Page Event Handlers
        protected void Page_Load(object sender, EventArgs e)
        {
            //Include open log js libary
            ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster),
                "eXPorter2WebApplication.controls.menu.OpenLogWindow.js");

            // The log address, carrying the current user name, is escaped for a JavaScript string
            // literal before it goes between the quotes of the OpenLogWindow call from the script
            // registered above.
            this.LinkMainLog.NavigateUrl = string.Format(
                "javascript: exp_lpLog.OpenLogWindow('{0}');\r\n",
                Common.EscapeValueForJavascript("viewlog.aspx?main=1&userName=" + Current.user.UserName));

            this.LinkDetailedLog.NavigateUrl = string.Format(
                "javascript: exp_lpLog.OpenLogWindow('{0}');\r\n",
                Common.EscapeValueForJavascript("viewlog.aspx?detailed=1&userName=" + Current.user.UserName));
        }
        #endregion

        #region Menu Link Events
        protected void LinkMaintainSchedules_Click(object sender, EventArgs e)
        {
            try
            {
                // The hosting page must be an LPScheduler, because its Parameters are needed to
                // build the address.
                HistoryManager.Redirect(MaintainSchedules.GetRedirectAddress((this.Page as LPScheduler).Parameters));
            }
            catch (Exception ex)
            {
                // Exceptions are reported to the user as a client-side alert.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        protected void LinkGoToDesignLP_Click(object sender, EventArgs e)
        {
            try
            {
                HistoryManager.Redirect(LPDesigner.GetRedirectAddress((this.Page as LPScheduler).Parameters));
            }

            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        #endregion
        #endregion
    }
}
