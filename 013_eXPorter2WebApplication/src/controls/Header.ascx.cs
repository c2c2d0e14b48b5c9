/*
 * The shared page header. On the first request it fills labels from local resources and hides the
 * middle and bottom-right bars in iBuilder mode. It also shows the app name, the shortened version
 * and the user name. Hosting pages set the menu title, page title, logo, auth level and selected
 * role through public members. The role dropdown, logout, change-password and back links call the
 * CommonMaster master page or HistoryManager. Any exception is reported as an alert on the clicked
 * control.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Controls;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;



namespace eXPorter2WebApplication.controls
{
	public partial class Header : eXPorter2Control, IHeader {

		protected Panel PanelTopBar;
		protected Panel PanelMidleBar;
		protected Image ImageLogo;
		protected Label LabelPageTitle;
		protected Label LabelVersion;
		protected Panel pnl123;
		protected Panel PanelRight;
		protected Label lblLoggedAs;
		protected Label LabelUsername;
		protected LinkButton LinkButtonChangePassword;
		protected Label LabelMenuTitle;
		protected Panel PanelBottomCenter;
		protected Label LabelSelectRole;
		protected Label LabelSelectedRole;
		protected Label LabelRole;
		protected Label LabelToChangeYourRole;
		protected bDropDownList DDLSelectedRole;
		protected Panel PanelBottomRight;
		protected LinkButton LinkBack;
		protected LinkButton LinkLogout;

		/// <summary>
		/// This runs only on the first request. Postbacks keep the text that was already set, and
		/// the version format step below must run only once.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e) {
			if (!IsPostBack) {
				Translate();
				HideControlsInIbuilderMode();
				MyDataBind();
			}
		}

		private void Translate() {
			this.lblLoggedAs.Text = this.GetLocalResourceObject("lblLoggedAs") as string;
			this.LinkButtonChangePassword.Text = this.GetLocalResourceObject("LinkButtonChangePassword") as string;
			this.LinkBack.Text = this.GetLocalResourceObject("LinkBack") as string;
			this.LinkLogout.Text = this.GetLocalResourceObject("LinkLogout") as string;
		}

		private void HideControlsInIbuilderMode() {
			if (Current.exporterRunningMode == ExporterMode.iBuilder) {
				PanelMidleBar.Visible = false;
				PanelBottomRight.Visible = false;
			}
		}

		private void MyDataBind() {

			LabelPageTitle.Text = Common.GetAppFullName();
			string version = InstallManager.appVersion;
			// Drops a trailing ".0" only, so "2.3.0" becomes "2.3" while "2.3.1" stays as it is.
			if (version.EndsWith(".0")) version = version.Substring(0, version.Length - 2);
			// The label's markup text is the format string and must hold {0}. After this call the
			// placeholder is gone, so formatting again would change nothing.
			LabelVersion.Text = string.Format(LabelVersion.Text, version);
			if (Current.user != null) {
				LabelUsername.Text = Current.user.UserName;
			}

		}

		public string MenuTitle {
			get {
				return LabelMenuTitle.Text;
			}
			set {
				LabelMenuTitle.Text = value;
			}
		}

		public string PageTitle {
			get {
				return LabelPageTitle.Text;
			}
			set {
				LabelPageTitle.Text = value;
			}
		}

		/// <summary>
		/// Full shows all three panels. Restricted shows only the bottom-right links. Any other
		/// level hides all of them.
		/// </summary>
		public EAuthLevel AuthLevel {
			set {
				PanelRight.Visible = value == EAuthLevel.Full;
				PanelBottomCenter.Visible = value == EAuthLevel.Full;
				PanelBottomRight.Visible = value == EAuthLevel.Restricted || value == EAuthLevel.Full;
			}
		}

		/// <summary>
		/// The dropdown values are role numbers. The getter parses them as a byte, so a non-numeric
		/// value or one above 255 throws. The setter selects by the integer value and copies the
		/// item text into LabelSelectedRole.
		/// </summary>
		public EUserRole SelectedRole {
			get {

				string selvalue = this.DDLSelectedRole.SelectedValue;
				return (EUserRole)Byte.Parse(selvalue);

			}
			set {

				this.DDLSelectedRole.SelectedValue = (((int)value)).ToString();
				this.LabelSelectedRole.Text = DDLSelectedRole.SelectedItem.Text;

			}
		}

		protected void DDLSelectedRole_SelectedIndexChanged(object sender, EventArgs e) {
			try {

				// The master page can return a role other than the one asked for, or none. Only a
				// returned role is written back. If the master is not a CommonMaster, the null
				// dereference is caught and shown as an alert.
				EUserRole? role = (this.Page.Master as CommonMaster).ChangeRole(SelectedRole);
				if (role.HasValue) SelectedRole = role.Value;

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkLogout_Click(object sender, EventArgs e) {
			try {

				(this.Page.Master as CommonMaster).Logout(false);

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		public void SetLogoUrl(string logoUrl) {
			this.ImageLogo.ImageUrl = logoUrl;
		}

		protected void LinkButtonChangePassword_Click(object sender, EventArgs e) {
			try {

				// Passes the current raw URL so the change-password page has an address to return
				// to.
				HistoryManager.Redirect(ChangePassword.GetRedirectAddress(this.Request.RawUrl));

			} catch (Exception ex) {
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		protected void LinkBack_Click(object sender, EventArgs e) {
			HistoryManager.GoBack();
		}

	}

}
