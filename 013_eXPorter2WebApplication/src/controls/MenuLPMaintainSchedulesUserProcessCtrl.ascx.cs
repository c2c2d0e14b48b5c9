/*
 * Builds the menu for schedule pages. Two links open the main log and the detailed log for the
 * current user through a client script registered from an embedded resource. A link button
 * redirects to the scheduler page for the line process and copy taken from whichever of two page
 * types hosts the control.
 */
using System;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPMaintainSchedulesUserProcessCtrl : eXPorter2Control
	{
		protected void Page_Load( object sender, EventArgs e )
		{
			System.Web.UI.ScriptManager.RegisterClientScriptResource( this, typeof( CommonMaster ), "eXPorter2WebApplication.controls.menu.OpenLogWindow.js" );
			// The URL is escaped for JavaScript before it is placed inside the quoted argument of
			// OpenLogWindow.
			LinkMainLog.NavigateUrl = string.Format( "javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript( "viewlog.aspx?main=1&userName=" + eXPorter2Logic.Current.user.UserName ) );
			LinkDetailedLog.NavigateUrl = string.Format( "javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript( "viewlog.aspx?detailed=1&userName=" + eXPorter2Logic.Current.user.UserName ) );
		}

		protected void LinkScheduler_Click( object sender, EventArgs e )
		{
			try {
				// Any host that is not MaintainSchedulesUserProcess is treated as
				// SchedulesListingUserProcess. An invalid cast or a null copy throws inside the
				// try and ends in an alert.
				if ( Page is MaintainSchedulesUserProcess ) {
					var parms = ( Page as MaintainSchedulesUserProcess ).Parameters;
					HistoryManager.Redirect( LPSchedulerUserProcess.GetRedirectAddress( parms.lp, parms.copy.Value ) );
				}
				else {
					var parms = ( Page as SchedulesListingUserProcess ).Parameters;
					HistoryManager.Redirect( LPSchedulerUserProcess.GetRedirectAddress( parms.lp, parms.copy.Value ) );
				}
			}
			catch ( Exception ex ) {
				WebUtils.Alert( MyError.Print( ex ), "error", ( System.Web.UI.Control )sender );
			}
		}
	}
}
