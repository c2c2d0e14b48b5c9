/*
 * Side menu for the scheduler details page. On every load it registers the embedded log-window
 * script and points two links at it. A link button returns to the designer with the host page's
 * parameters cast to LPDesignerParams.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Logic;
using eXPorter2Common;

namespace eXPorter2WebApplication.controls
{
	public partial class MenuLPSchedulerDetailsCtrl : eXPorter2Control
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			ScriptManager.RegisterClientScriptResource(this, typeof(CommonMaster), "eXPorter2WebApplication.controls.menu.OpenLogWindow.js");
			// The viewlog URL, carrying main=1 or detailed=1 plus the user name, is escaped before
			// it goes inside the single-quoted JavaScript argument.
			LinkMainLog.NavigateUrl = String.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript("viewlog.aspx?main=1&userName=" + Current.user.UserName));
			LinkDetailedLog.NavigateUrl = String.Format("javascript: exp_lpLog.OpenLogWindow('{0}');\r\n", Common.EscapeValueForJavascript("viewlog.aspx?detailed=1&userName=" + Current.user.UserName));
		}

		#region LinkGoToDesignLP_Click
		protected void LinkGoToDesignLP_Click(object sender, EventArgs e)
		{
			try
			{
				eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress((LPDesignerParams)(this.Page as LPSchedulerDetails).Parameters));
			}
			catch (Exception ex)
			{
				string err = MyError.Print(ex);
				WebUtils.Alert(err, "error", sender);
			}
		}
		#endregion

	}
}
