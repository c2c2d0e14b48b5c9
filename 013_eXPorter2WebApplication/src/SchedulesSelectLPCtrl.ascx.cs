/*
 * Wrapper control on the SchedulesSelectLP page. It sends the user to the LP designer when the
 * host page has no parameters, and supplies menu and page titles from its local resources.
 */
using System;

using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2WebApplication;
using eXPorter2Controls;

// Alias to avoid conflict
using Task = Microsoft.Win32.TaskScheduler.Task;

namespace eXPorter2WebApplication {
    public partial class SchedulesSelectLPCtrl : eXPorter2Controls.eControl {
		protected void Page_Load(object sender, EventArgs e) {
			if (Parameters == null) {
				eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
			}
        }

		private SchedulesSelectLPParams Parameters {
			get {
				// The cast requires the SchedulesSelectLP page as host; any other page throws
				// InvalidCastException.
				return ((SchedulesSelectLP)this.Page).Parameters;
			}
		}

		#region IMenu Members

		/// <summary>
		/// Returns an empty string, not null, when the MenuTitle resource is missing.
		/// </summary>
		public string GetMenuTitle() {
			string url = string.Empty;
			object res = GetLocalResourceObject("MenuTitle");

			if (res != null) {
				url = res.ToString();
			}

			return url;
		}

		#endregion

		#region General SetTitle, Menu and Title

		public object GetPageTitle() {
			return GetLocalResourceObject("PageTitle");
		}

        #endregion
    }
}
