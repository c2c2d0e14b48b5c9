/*
 * Menu for the schedule pages. Its log links open a window through client script, and its designer
 * and scheduler links redirect using the parameters of the hosting MaintainSchedules or
 * SchedulesListing page.
 */
namespace eXPorter2WebApplication.controls
{
    using System;
    using System.Web.UI;
    using eXPorter2Common;
    using eXPorter2Logic;
    using eXPorter2WebApplication.WebLogic;

    public partial class MenuLPMaintainSchedulesCtrl : eXPorter2Control
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Registers the embedded script that the javascript: links below call when clicked.
            ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster),
                "eXPorter2WebApplication.controls.menu.OpenLogWindow.js");
            // The log URL is escaped because it sits inside a single-quoted JavaScript string. The
            // user name is appended unencoded.
            this.LinkMainLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n",
                Common.EscapeValueForJavascript("viewlog.aspx?main=1&userName=" + eXPorter2Logic.Current.user.UserName));
            this.LinkDetailedLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n",
                Common.EscapeValueForJavascript("viewlog.aspx?detailed=1&userName=" + eXPorter2Logic.Current.user.UserName));
        }

        protected void LinkGoToDesignLP_Click(object sender, EventArgs e)
        {
            try
            {
                // Any host that is not MaintainSchedules is cast as SchedulesListing. With any
                // other host the cast gives null, and the resulting exception is shown as an
                // alert.
                if (this.Page as MaintainSchedules != null)
                {
                    // The designer needs the page's parameters as LPDesignerParams, while the
                    // scheduler takes them uncast.
                    HistoryManager.Redirect(LPDesigner.GetRedirectAddress(
                        (LPDesignerParams)(this.Page as MaintainSchedules).Parameters));
                }
                else
                {
                    HistoryManager.Redirect(LPDesigner.GetRedirectAddress(
                        (LPDesignerParams)(this.Page as SchedulesListing).Parameters));
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }

        protected void LinkScheduler_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.Page as MaintainSchedules != null)
                {
                    HistoryManager.Redirect(LPScheduler.GetRedirectAddress(
                        (this.Page as MaintainSchedules).Parameters));
                }
                else
                {
                    HistoryManager.Redirect(LPScheduler.GetRedirectAddress(
                        (this.Page as SchedulesListing).Parameters));
                }
            }
            catch (Exception exc)
            {
                WebUtils.Alert(MyError.Print(exc), "error", sender as System.Web.UI.Control);
            }
        }
    }
}
