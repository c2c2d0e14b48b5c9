/*
 * Drives the schedules listing. On the first request it reads search filters from the hosting
 * page, which is either SchedulesListing or SchedulesListingUserProcess. It writes them into
 * hidden labels and a summary line, then expands the instances of every schedule the current user
 * owns. The grid's selected instance ID comes back in the hfIDScheduleInst hidden input. Enable
 * and Disable update that instance in the database and tell the browser to reload the grid. Show
 * details, Edit and Close redirect to the matching page for whichever host page is in use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Controls;
using eXPorter2Utils;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2WebApplication.controls {

	public partial class SchedulesListingCtrl : eXPorter2Controls.eControl {
		protected Label lblTitle;
		protected Label lblSearchParams;
		protected SchedulesListingGrid SchedulesListingGrid1;
		protected UpdatePanel UpdatePanel2;
		protected HtmlInputHidden hfIDScheduleInst;
		protected Button ButtonRefresh;
		protected Button ButtonEnable;
		protected Button ButtonDisable;
		protected Button ButtonEdit;
		protected Button ButtonShowDetails;
		protected Button ButtonClose;
		protected Panel pnlCriteriaPanel;
		protected Label lblRunMsg;
		protected Label lblSuccExe;
		protected Label lblExeErr;
		protected Label lblDisabled;
		protected Label lblnotexecuted;
		protected Label lblSearchLPName;
		protected Label lblSearchMinDate;
		protected Label lblSearchMaxDate;

		/// <summary>
		/// The localized script is added on every load, postbacks included. The first-request-only
		/// work is data binding and focusing the Close button.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e) {
			ResourceHelper.AddLocalizedJavascript(this.Page, "~/controls/SchedulesListingCtrl.js");
			if (!IsPostBack) {
				this.MyDataBind();
				this.Page.SetFocus(ButtonClose);
			}
		}

		/// <summary>
		/// Gets the IDs of the current user's schedules, with the second filter left null, and
		/// calls Expand for each ID. Current.user must be set.
		/// </summary>
		private void ExpandScheduleInstances() {
			RepoSchedule repo = new RepoSchedule();
			List<int> list = repo.GetIDSchedules(Current.user.UserName, null).ToList();
			LPScheduleInstExpander expander = new LPScheduleInstExpander();
			foreach (int idSchedule in list) {
				expander.Expand(idSchedule);
			}
		}

		/// <summary>
		/// Any host page that is not SchedulesListing is cast as SchedulesListingUserProcess. A
		/// third page type would make the cast null and throw.
		/// </summary>
		private void MyDataBind() {
			string lpName = null;
			DateTime? startDate = null;
			DateTime? endDate = null;
			int? idScheduleInst = null;
			if (this.Page is SchedulesListing) {
				SchedulesListingParams pars = (this.Page as SchedulesListing).Parameters;
				lpName = pars.lpName;
				startDate = pars.startDate;
				endDate = pars.endDate;
				idScheduleInst = pars.idScheduleInst;
			} else {
				SchedulesListingUserProcessParams pars = (this.Page as SchedulesListingUserProcess).Parameters;
				lpName = pars.lpName;
				startDate = pars.startDate;
				endDate = pars.endDate;
				idScheduleInst = pars.idScheduleInst;
			}
			// The summary is shown only when at least one filter is set. The LP name is
			// HTML-encoded because it goes straight into label text. For example, name "Daily"
			// with only an end date gives "LP Name: Daily" and "End Date: " with the date as
			// yyyy-MM-dd. The hidden date labels use the default ToString format instead.
			if (!String.IsNullOrEmpty(lpName) || startDate.HasValue || endDate.HasValue) {
				List<string> list = new List<string>();
				if (!String.IsNullOrEmpty(lpName)) {
					this.lblSearchLPName.Text = HttpUtility.HtmlEncode(lpName);
					list.Add(String.Format("LP Name: {0}", HttpUtility.HtmlEncode(lpName)));
				}
				if (startDate.HasValue) {
					this.lblSearchMinDate.Text = startDate.Value.ToString();
					list.Add(String.Format("Start Date: {0}", startDate.Value.ToString("yyyy-MM-dd")));
				}
				if (endDate.HasValue) {
					this.lblSearchMaxDate.Text = endDate.Value.ToString();
					list.Add(String.Format("End Date: {0}", endDate.Value.ToString("yyyy-MM-dd")));
				}
				this.lblSearchParams.Text = "Search parameters: " + Utils.ListToStringForDisplay(list);
			}

			this.ExpandScheduleInstances();
		}

		/// <summary>
		/// Returns null when the hidden input is empty or not a valid Int32. The buttons then do
		/// nothing.
		/// </summary>
		private int? GetSelectedIDScheduleInst() {
			string tmp = this.hfIDScheduleInst.Value;
			int idScheduleInst;
			if (tmp != null && Int32.TryParse(tmp, out idScheduleInst)) {
				return (idScheduleInst);
			}
			return (null);
		}

		/// <summary>
		/// After the update, the registered startup script calls EXP_ReloadSchedulesListingGrid in
		/// the browser so the grid shows the new state.
		/// </summary>
		protected void ButtonEnable_Click(object sender, EventArgs e) {
			try {

				int? idScheduleInst = this.GetSelectedIDScheduleInst();
				if (idScheduleInst.HasValue) {
					using (ScheduleInstTableAdapter adapter = AdapterManager.Create<ScheduleInstTableAdapter>()) {
						adapter.UpdateEnableDisable(true, idScheduleInst.Value);
					}
					string clientScript = "EXP_ReloadSchedulesListingGrid()";
					ScriptManager.RegisterStartupScript(sender as Control, typeof(string), "RefreshGrid", clientScript, true);
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// Same as ButtonEnable_Click, but it writes false.
		/// </summary>
		protected void ButtonDisable_Click(object sender, EventArgs e) {
			try {

				int? idScheduleInst = this.GetSelectedIDScheduleInst();
				if (idScheduleInst.HasValue) {
					using (ScheduleInstTableAdapter adapter = AdapterManager.Create<ScheduleInstTableAdapter>()) {
						adapter.UpdateEnableDisable(false, idScheduleInst.Value);
					}
					string clientScript = "EXP_ReloadSchedulesListingGrid()";
					ScriptManager.RegisterStartupScript(sender as Control, typeof(string), "RefreshGrid", clientScript, true);
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// The back address is the listing page with its current parameters, so the result page can
		/// return to the same search.
		/// </summary>
		protected void ButtonShowDetails_Click(object sender, EventArgs e) {
			try {

				int? idScheduleInst = this.GetSelectedIDScheduleInst();
				if (idScheduleInst.HasValue) {
					if (this.Page is SchedulesListing) {
						SchedulesListingParams pars = (this.Page as SchedulesListing).Parameters;
						string backAddress = SchedulesListing.GetRedirectAddress(pars);
						WebLogic.HistoryManager.Redirect(LPResult.GetRedirectAddress(pars, idScheduleInst.Value, backAddress));
					} else {
						SchedulesListingUserProcessParams pars = (this.Page as SchedulesListingUserProcess).Parameters;
						string backAddress = SchedulesListingUserProcess.GetRedirectAddress(pars);
						WebLogic.HistoryManager.Redirect(LPResultUserProcess.GetRedirectAddress(pars, idScheduleInst.Value, backAddress));
					}
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// Here the back address also carries the selected instance ID, unlike Show details.
		/// </summary>
		protected void ButtonEdit_Click(object sender, EventArgs e) {
			try {

				int? idScheduleInst = this.GetSelectedIDScheduleInst();
				if (idScheduleInst.HasValue) {
					if (this.Page is SchedulesListing) {
						SchedulesListingParams pars = (this.Page as SchedulesListing).Parameters;
						string backAddress = SchedulesListing.GetRedirectAddress(pars, idScheduleInst.Value);
						WebLogic.HistoryManager.Redirect(RuntimeVariables.GetRedirectAddress_EditInst(pars, backAddress, idScheduleInst.Value));
					} else {
						SchedulesListingUserProcessParams pars = (this.Page as SchedulesListingUserProcess).Parameters;
						string backAddress = SchedulesListingUserProcess.GetRedirectAddress(pars, idScheduleInst.Value);
						WebLogic.HistoryManager.Redirect(RuntimeVariablesUserProcess.GetRedirectAddress_EditInst(pars, backAddress, idScheduleInst.Value));
					}
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// Returns to the schedule maintenance page for the matching host page type.
		/// </summary>
		protected void ButtonClose_Click(object sender, EventArgs e) {
			try {

				if (this.Page is SchedulesListing) {
					WebLogic.HistoryManager.Redirect(MaintainSchedules.GetRedirectAddress((this.Page as SchedulesListing).Parameters));
				} else {
					WebLogic.HistoryManager.Redirect(MaintainSchedulesUserProcess.GetRedirectAddress((this.Page as SchedulesListingUserProcess).Parameters));
				}

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

	}

}
