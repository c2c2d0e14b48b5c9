/*
 * Menu links for the user-process area. Each click redirects through HistoryManager to the EP
 * list, LP list, output file management or settings page. Any exception is shown as an alert on
 * the clicked link.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Utils;


namespace eXPorter2WebApplication.controls {

	public partial class MenuUserProcessCtrl : eXPorter2Control {

		protected LinkButton LinkEPs;
		protected LinkButton LinkLPs;
		protected LinkButton LinkOutputs;
		protected LinkButton LinkSettings;

		protected void Page_Load(object sender, EventArgs e) {

		}

		protected void LinkEPs_Click(object sender, EventArgs e) {
			try {

				HistoryManager.Redirect(EPList.GetRedirectAddress());

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkLPs_Click(object sender, EventArgs e) {
			try {

				HistoryManager.Redirect(LPList.GetRedirectAddress());

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkOutputs_Click(object sender, EventArgs e) {
			try {

				HistoryManager.Redirect(FileManagementUserProcess.GetRedirectAddress());

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkButtonSettings_Click(object sender, EventArgs e) {
			try {

				HistoryManager.Redirect(SettingsUserProcess.GetRedirectAddress());

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

	}

}
