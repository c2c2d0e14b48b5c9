/*
 * Builds two menu links that open the current user's main and detailed logs in a separate window
 * through exp_lpLog.OpenLogWindow, after registering the embedded script that defines that
 * function.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
    public partial class MenuLPSchedulerDetailsUserProcessCtrl : eXPorter2Control
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster), "eXPorter2WebApplication.controls.menu.OpenLogWindow.js");

            // The viewlog address is escaped for a JavaScript string because it sits inside quotes
            // in the javascript: URL.
            this.LinkMainLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript("viewlog.aspx?main=1&userName=" + Current.user.UserName));
            this.LinkDetailedLog.NavigateUrl = string.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript("viewlog.aspx?detailed=1&userName=" + Current.user.UserName));
        }
    }
}
