/*
 * Builds the scheduler page's menu: two links open the main log and the detailed log for the
 * current user, and a link button redirects to schedule maintenance with the host page's
 * parameters.
 */
using System;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPSchedulerUserProcessCtrl : eXPorter2Control
	{
		protected void Page_Load( object sender, EventArgs e )
		{
			System.Web.UI.ScriptManager.RegisterClientScriptResource( this, typeof( CommonMaster ), "eXPorter2WebApplication.controls.menu.OpenLogWindow.js" );
			LinkMainLog.NavigateUrl = string.Format( "javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript( "viewlog.aspx?main=1&userName=" + eXPorter2Logic.Current.user.UserName ) );
			LinkDetailedLog.NavigateUrl = string.Format( "javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript( "viewlog.aspx?detailed=1&userName=" + eXPorter2Logic.Current.user.UserName ) );
		}

		protected void LinkMaintainSchedules_Click( object sender, EventArgs e )
		{
			try {
				// This expects an LPSchedulerUserProcess host. Any other page makes the expression
				// throw, and the catch shows an alert instead.
				HistoryManager.Redirect( MaintainSchedulesUserProcess.GetRedirectAddress( ( Page as LPSchedulerUserProcess ).Parameters ) );
			}
			catch ( Exception ex ) {
				WebUtils.Alert( MyError.Print( ex ), "error", ( System.Web.UI.Control )sender );
			}
		}
	}
}
