/*
 * User control for the LP result page. It supplies menu and page titles from its local resources
 * and, on load, sends the user back to the LP designer when the hosting page has no parameters.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2Utils;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Logic.fileManager;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Controls;
using eXPorter2WebApplication;

namespace eXPorter2WebApplication {
	public partial class LPResultCtrl : eXPorter2Controls.eControl {
		#region General SetTitle, Menu and Title

		/// <summary>
		/// Returns an empty string rather than null when the MenuTitle resource is missing.
		/// </summary>
		public string GetMenuTitle() {
			string url = string.Empty;
			object res = GetLocalResourceObject("MenuTitle");

			if (res != null) {
				url = res.ToString();
			}

			return url;
		}

		public object GetPageTitle() {
			return GetLocalResourceObject("PageTitle");
		}

		protected void Page_Load(object sender, EventArgs e) {
			if (Parameters == null) {
				eXPorter2WebApplication.WebLogic.HistoryManager.Redirect(LPDesigner.GetRedirectAddress(), true);
			}
        }

		private LPResultParams Parameters {
			get {
				// The cast ties this control to the LPResult page; placing it on any other page
				// throws InvalidCastException.
				return ((LPResult)this.Page).Parameters;
			}
		}

		#endregion
	}
}
