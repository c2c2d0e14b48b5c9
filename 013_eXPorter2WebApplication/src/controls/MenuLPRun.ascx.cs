/*
 * Run-menu for a process result page. On every load it registers an embedded log-window script and
 * points two links at javascript calls that open the main log or the detailed log for the current
 * user. The other three links redirect through the history manager to the designer, the schedule
 * list or the scheduler. Each of those addresses is built from the hosting LPResult page's
 * parameters.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public class MenuLPRunCtrl : eXPorter2Control
    {
        #region CONTROLS

        protected LinkButton LinkGoToDesignLP;
        protected LinkButton LinkScheduler;
        protected LinkButton LinkMaintainSchedules;
        protected HyperLink LinkMainLog;
        protected HyperLink LinkDetailedLog;

        #endregion
        #region EVENTS

        #region Page Load

        protected void Page_Load(object sender, EventArgs e)
        {
            // The resource name identifies a script embedded in the assembly that contains
            // CommonMaster. It is registered on every load, including postbacks.
            ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster), "eXPorter2WebApplication.controls.menu.OpenLogWindow.js");

            // The whole relative URL, user name included, is escaped before it goes inside the
            // single-quoted javascript string, so a quote in the name does not end the string
            // early.
            LinkMainLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", 
                Common.EscapeValueForJavascript("viewlog.aspx?main=1&userName=" + Current.user.UserName));


            LinkDetailedLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n",
                Common.EscapeValueForJavascript("viewlog.aspx?detailed=1&userName=" + Current.user.UserName));
        }

        #endregion
        #region Go To Design LP

        protected void LinkGoToDesignLP_Click(object sender, EventArgs e)
        {
            try
            {
                // The as cast gives null when the control sits on another page type. Reading
                // Parameters then throws, and the catch shows the error as an alert.
                LPResult result = this.Page as LPResult;
                WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(result.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }
        #endregion
        #region Scheduler

        protected void LinkMaintainSchedules_Click(object sender, EventArgs e)
        {
            try
            {
                LPResult result = this.Page as LPResult;
                WebLogic.HistoryManager.Redirect(MaintainSchedules.GetRedirectAddress(result.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }
        protected void LinkScheduler_Click(object sender, EventArgs e)
        {
            try
            {
                LPResult result = this.Page as LPResult;
                WebLogic.HistoryManager.Redirect(LPScheduler.GetRedirectAddress(result.Parameters));
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender);
            }
        }
        #endregion

        #endregion
    }
}
