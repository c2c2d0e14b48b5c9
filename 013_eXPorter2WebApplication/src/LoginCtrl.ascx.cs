/*
 * Runs the sign-in control and the last installation step. LoginCtrl checks the entered name and
 * password with server validators. ActualLogIn then checks the license and, for DOMAIN\login
 * names, authenticates against Active Directory through GetUserLoginStatus. On success it stores
 * the user and screen size in eXPorter2Logic.Current, then either redirects to the expiry screen
 * or switches the master page to the user's last role. A user already signed in is offered a
 * Continue button, whose postback repeats the login with force set, using the name kept in
 * ViewState. InstallStepFinishCtrl applies the stored install settings on first load, then goes to
 * the login page or shows the failure with a Back button.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;


namespace eXPorter2WebApplication
{
	/// <summary>
	/// Sign-in user control; its validators must pass before either login button calls ActualLogIn.
	/// </summary>
	public class LoginCtrl : eXPorter2Controls.eControl
	{
		/// <summary>
		/// Filled by the client script GatherResolution registered in OnPreRender, then read by
		/// ActualLogIn as the screen width; the height field below works the same way.
		/// </summary>
		protected HiddenField HiddenFieldWidth;
		protected HiddenField HiddenFieldHeight;
		protected UpdatePanel UpdatePanelMain;
		protected HtmlGenericControl div_Ajax;
		protected Panel Panel1;
		protected Label lblLogin;
		protected Label lblUserName;
		protected TextBox TextBoxUserName;
		protected RequiredFieldValidator RequiredFieldValidator1;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender1;
		protected CustomValidator CustomValidatorUsername;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender3;
		protected Label lblPassword;
		protected TextBox TextBoxPassword;
		protected RequiredFieldValidator RequiredFieldValidator2;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender2;
		protected CustomValidator CustomValidatorPassword;
		protected AjaxControlToolkit.ValidatorCalloutExtender ValidatorCalloutExtender4;
		protected CheckBox CheckBoxRemember;
		protected ImageButton ImageButtonLogin;
		protected ImageButton ImgBtnAutomaticLogin;
		protected Label lblUnauthorised;
		protected Label LabelLicenseExpired;
		protected Label LabelLicenseInvalid;
		protected Label LabelLicenseWin2003HotFixRequired;
		protected Label LabelLicenseNIC;
		protected Label LabelLicenseBlank;
		protected Label LabelLicenseDesigners;
		protected Label LabelLicenseNonDesigners;
		protected Label LabelLicenseDashDesigners;
		protected Label LabelLicenseDashUsers;
		protected Label LabelLicenseDrillDesigners;
		protected Label LabelLicenseDrillUsers;
		protected Label LabelLicenseKpiDesigners;
		protected Label LabelLicenseKpiUsers;
		protected Label LabelLicenseProDesigners;
		protected Label LabelLicenseProUsers;
		protected Label LabelLicenseBuildVer;
		protected Label LabelLicenseAccountsCount;
		protected Label LabelLicenseDesignerAccountsCount;
		protected Label LabelLicenseEnter;
		protected HyperLink LinkLicenseEnter;
		protected Label LabelSessionExpired;
		protected Label LabelSessionSwitched;
		protected Label LabelUserDeleted;
		protected Label LabelCantCreateUserLicenseLimit;
		protected Label LabelUserNotAuthorizedInActiveDirectory;
		protected Label LabelCannotCreateExporterUser;
		protected Label LabelAlreadyLoggedIn;
		protected Button ButtonContinue;
		protected UpdateProgress UpdateProgress1;
		protected Flan.Controls.UpdateProgressOverlayExtender UpdateProgressOverlayExtender1;

		/// <summary>
		/// The control does nothing until installation has reached the OK state. A first GET clears
		/// any live session, and postbacks hide the reason labels.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (eXPorter2Logic.InstallManager.InstallState is eXPorter2Logic.CInstallState_OK == false)
				return;
			// In any directory mode other than DISABLED, the Windows identity is offered for
			// automatic login.
			eXPorter2Common.EADMode EADModeToUse = GetSynchronizationMode();
			//anonymous join ad user
			if (EADModeToUse != eXPorter2Common.EADMode.DISABLED)
				ForceNonAnonymousAccess();
			// Marks the current request as being in login mode before any user is known.
			eXPorter2Logic.Current.exporterRunningMode = ExporterMode.Login;
			if (!IsPostBack)
			{
				//Initializes controls state by Cookies
				HttpCookie myCookie = Request.Cookies[cookieUserName];
				// A stored name cookie pre-fills the name and ticks Remember; the cookie is
				// written on the client side under the name in cookieUserName.
				if (myCookie != null)
				{
					string userName = myCookie.Value;
					TextBoxUserName.Text = userName;
					CheckBoxRemember.Checked = true;
				}

				//Session abandoned...
				if (!Session.IsNewSession)
				{
					// Opening the login page on an existing session logs the user out and abandons
					// the session, so each login starts from a fresh session.
					if (eXPorter2Logic.Current.user != null)
						eXPorter2Logic.Current.user.OnLogout();
					Session.Abandon();
				}

				//To indicate reason of session abandoned
				if (Request["reason"] == "1")
					LabelSessionExpired.Visible = true;
				else if (Request["reason"] == "2")
					LabelSessionSwitched.Visible = true;
				else if (Request["reason"] == "3")
					LabelUserDeleted.Visible = true;

				//focus
				if (TextBoxUserName.Text.Length > 0)
					this.Page.SetFocus(TextBoxPassword);
				else
					this.Page.SetFocus(TextBoxUserName);
			}
			else
			{
				// Reason messages belong only to the first load; any later postback hides them.
				LabelSessionExpired.Visible = false;
				LabelSessionSwitched.Visible = false;
				LabelUserDeleted.Visible = false;
			}
		}

		/// <summary>
		/// With an authenticated Windows identity such as DOMAIN\jsmith, pre-fills that name and
		/// shows the automatic login button on first load; an empty identity means anonymous access
		/// and leaves the form unchanged.
		/// </summary>
		private void ForceNonAnonymousAccess()
		{
			string FullWindowsADLogin = System.Web.HttpContext.Current.User.Identity.Name;
			if (string.Empty == FullWindowsADLogin)
			{
				return;
			}
			if (!IsPostBack)
			{
				TextBoxUserName.Text = FullWindowsADLogin;
				ImgBtnAutomaticLogin.Visible = true;
			}
		}

		/// <summary>
		/// Manual login: both reason labels for "already logged in" are reset first. Statuses not
		/// listed in the switch, including Success, need no message here because ActualLogIn has
		/// already redirected, changed role or shown a license error.
		/// </summary>
		protected void ImageButtonLogin_Click(object sender, ImageClickEventArgs e)
		{
			LabelAlreadyLoggedIn.Visible = false;
			ButtonContinue.Visible = false;
			if (Page.IsValid)
			{
				try
				{
					string Login = TextBoxUserName.Text.Trim();
					eXPorter2Common.ELoginStatus Status = ActualLogIn(false, Login, false);
					switch (Status)
					{
						case eXPorter2Common.ELoginStatus.LoggedIn:
							ShowAlreadyLoggedInMessage(Login);
							break;
						case eXPorter2Common.ELoginStatus.CantCreateExporterUserLicenseLimit:
							ShowLicenseLimitMessage();
							break;
						case eXPorter2Common.ELoginStatus.CantCreateExporterUser:
							ShowUserCreationErrorMessage();
							break;
						case eXPorter2Common.ELoginStatus.NotAuthorizedInActiveDirectory:
							ShowNotAuthorizedInActiveDirectoryMessage();
							break;
					}
				}
				catch (Exception ex)
				{
					WebUtils.Alert(MyError.Print(ex), "error", ImageButtonLogin);
				}
			}
		}

		/// <summary>
		/// Each Show method makes its own label visible and hides the other messages, so only one
		/// reason shows at a time.
		/// </summary>
		private void ShowNotAuthorizedInActiveDirectoryMessage()
		{
			LabelUserNotAuthorizedInActiveDirectory.Visible = true;

			LabelAlreadyLoggedIn.Visible = false;
			ButtonContinue.Visible = false;
			LabelSessionExpired.Visible = false;
			LabelSessionSwitched.Visible = false;
			LabelUserDeleted.Visible = false;
			LabelCannotCreateExporterUser.Visible = false;
		}
		private void ShowAlreadyLoggedInMessage(string username)
		{
			LabelAlreadyLoggedIn.Visible = true;
			ButtonContinue.Visible = true;

			LabelSessionExpired.Visible = false;
			LabelSessionSwitched.Visible = false;
			LabelUserDeleted.Visible = false;
			LabelCannotCreateExporterUser.Visible = false;
			// save username for 'continue login' op.
			ContinueLogin = username;
			this.Page.SetFocus(ButtonContinue);
		}

		private void ShowUserCreationErrorMessage()
		{
			LabelCannotCreateExporterUser.Visible = true;

			LabelAlreadyLoggedIn.Visible = false;
			ButtonContinue.Visible = false;
			LabelSessionExpired.Visible = false;
			LabelSessionSwitched.Visible = false;
			LabelUserDeleted.Visible = false;
		}

		private void ShowLicenseLimitMessage()
		{
			LabelCantCreateUserLicenseLimit.Visible = true;

			LabelAlreadyLoggedIn.Visible = false;
			ButtonContinue.Visible = false;
			LabelSessionExpired.Visible = false;
			LabelSessionSwitched.Visible = false;
			LabelUserDeleted.Visible = false;
		}

		/// <summary>
		/// Null until ShowAlreadyLoggedInMessage stores a name; lives only in this control's
		/// ViewState.
		/// </summary>
		private string ContinueLogin
		{
			get { return ViewState["ContinueLogin"] as string; }
			set { ViewState["ContinueLogin"] = value; }
		}

		/// <summary>
		/// Repeats the login with forceLogIn set, which skips the already-logged-in check and
		/// builds the user without validation. The automatic-login flag is always false here.
		/// </summary>
		protected void ButtonContinue_Click(object sender, EventArgs e)
		{
			try
			{
				bool useAutomaticLogin = false;
				ActualLogIn(true, ContinueLogin, useAutomaticLogin);
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}

		/// <summary>
		/// Returns LoggedIn, a directory failure status, or Success. Success is also returned after
		/// a license error has been shown, because Status is only changed on the directory path.
		/// </summary>
		private eXPorter2Common.ELoginStatus ActualLogIn(
			bool forceLogIn, // force login if already logged in
			string login,    // user login
			bool useAutomaticLogin)
		{
			//Need user and password for non-Userdesigner and non-Sysadmin users
			bool needUserPassword = true;
			// A backslash marks a DOMAIN\login name, which is checked against the directory
			// instead of the stored password.
			if (login.Contains("\\"))
				needUserPassword = false;
			eXPorter2Common.ELoginStatus Status = eXPorter2Common.ELoginStatus.Success;

			//check license validity...
			eXPorter2Logic.LicenseManager licMgr = new eXPorter2Logic.LicenseManager();
			int? daysCount;
			// Login only proceeds for Soft or WillExpire; every other status is shown by
			// ShowLicenseError. daysCount may be null.
			eXPorter2Common.ELicenseStatus licenseStatus = licMgr.CheckLic(out daysCount);
			if ((licenseStatus == ELicenseStatus.Soft) || (licenseStatus == ELicenseStatus.WillExpire))
			{
				// logged in?
				if (!forceLogIn && eXPorter2Logic.User.IsUserLoggedIn(login))
					return eXPorter2Common.ELoginStatus.LoggedIn;

				#region allow non-Userdesigner user and/or non-Sysadmin login

				//login user
				if (GetSynchronizationMode() != EADMode.DISABLED && needUserPassword == false)
				{
					// From here on, login holds the user name taken from the DOMAIN\login string,
					// and that name is used for the directory checks and User.Construct.
					login = eXPorter2Logic.ManagerActiveDirectory.GetUserNameFromDomainAndUserString(login);
					Status = GetUserLoginStatus(login, useAutomaticLogin);
					if (Status != eXPorter2Common.ELoginStatus.Success)
						return Status;
				}

				#endregion
				// Validation is skipped on a forced login, because the first attempt already
				// passed it.
				bool validateUser = !forceLogIn;
				eXPorter2Logic.User user = eXPorter2Logic.User.Construct(login, validateUser);
				// Current.user must be set before the user row is read below, since that lookup
				// uses Current.user.UserName.
				eXPorter2Logic.Current.user = user;
				int width;
				int height;
				try
				{
					// A missing or non-numeric hidden value (for example when the client script
					// did not run) stores null instead of a size.
					if (int.TryParse(HiddenFieldWidth.Value, out width))
						eXPorter2Logic.Current.screenWidth = width;
					else
						eXPorter2Logic.Current.screenWidth = null;
					if (int.TryParse(HiddenFieldHeight.Value, out height))
						eXPorter2Logic.Current.screenHeight = height;
					else
						eXPorter2Logic.Current.screenHeight = null;
				}
				catch
				{
				}
				//clear all variables related to logged in user's data
				eXPorter2Logic.CVariableManager.ClearAll();
				//save language in cookie
				eXPorter2DataSets.ds1.UserRow urUser = eXPorter2DataAccess.CManagerUsers.GetUser(eXPorter2Logic.Current.user.UserName);
				HttpCookie myCookie = new HttpCookie("UserLanguage");
				myCookie.Value = urUser.Lang.ToString();
				Response.Cookies.Add(myCookie);
				// Trial path: if trialDaysCount were 30 and daysCount 12, the user goes to the
				// expiry info page. With daysCount null or 45, the master page switches to the
				// user's last role instead.
				if (daysCount != null && daysCount <= eXPorter2Logic.LicenseManager.trialDaysCount)
				{
					//redirect to the trial expiry info screen (days remaining to expire, enter license key,
					//open log, start using exporter)
					WebLogic.HistoryManager.Redirect(ExpiryInfo.GetRedirectAddress(daysCount.Value));
				}
				else
				{
					((CommonMaster)Page.Master).ChangeRole(user.LastRole);
				}
			}
			else
			{
				// Remembered in session alongside the error shown.
				LastUserNameShownLicenseError = login;
				ShowLicenseError(licenseStatus);
			}
			return Status;
		}

		/// <summary>
		/// Static, but backed by the current request's session, so it needs HttpContext.Current
		/// with session state. Returns null when nothing is stored.
		/// </summary>
		public static string LastUserNameShownLicenseError
		{
			get
			{
				System.Web.SessionState.HttpSessionState session = HttpContext.Current.Session;
				object ret = session[WebLogic.oldWSKeys.LastUserNameShownLicenseError];
				if (ret != null)
					return ret.ToString();
				return null;
			}
			set
			{
				System.Web.SessionState.HttpSessionState session = HttpContext.Current.Session;
				session[WebLogic.oldWSKeys.LastUserNameShownLicenseError] = value;
			}
		}

		/// <summary>
		/// Starts from NotAuthorizedInActiveDirectory, which is returned unless authentication, and
		/// in PASSWOARD_AND_MEMBEROF mode also the role check, succeed. Automatic login uses the
		/// overloads without a password, relying on the Windows identity.
		/// </summary>
		private eXPorter2Common.ELoginStatus GetUserLoginStatus(string login, bool useAutomaticLogin)
		{
			eXPorter2Common.ELoginStatus Status = ELoginStatus.NotAuthorizedInActiveDirectory;
			string password = TextBoxPassword.Text;
			var EADModeToUse = GetSynchronizationMode();
			bool IsAuthenticatedInAD = false;
			// In this mode the container check is tried first, and the whole directory only if the
			// container check fails.
			if (EADModeToUse == EADMode.PASSWOARD_AND_MEMBEROF)
			{
				if (useAutomaticLogin)
				{
					IsAuthenticatedInAD = eXPorter2Logic.ManagerActiveDirectory.IsAuthenticatedInContainer(login);
				}
				else
				{
					IsAuthenticatedInAD = eXPorter2Logic.ManagerActiveDirectory.IsAuthenticatedInContainer(login, password);
				}
				if (!IsAuthenticatedInAD)
				{
					if (useAutomaticLogin)
					{
						IsAuthenticatedInAD = eXPorter2Logic.ManagerActiveDirectory.IsAuthenticatedInActiveDirectory(login);
					}
					else
					{
						IsAuthenticatedInAD = eXPorter2Logic.ManagerActiveDirectory.IsAuthenticatedInActiveDirectory(login, password);
					}
				}
			}
			else
			{
				if (useAutomaticLogin)
				{
					IsAuthenticatedInAD = eXPorter2Logic.ManagerActiveDirectory.IsAuthenticatedInActiveDirectory(login);
				}
				else
				{
					IsAuthenticatedInAD = eXPorter2Logic.ManagerActiveDirectory.IsAuthenticatedInActiveDirectory(login, password);
				}
			}

			// Passing authentication alone is enough here, but the user must already exist in the
			// Exporter database, or CantCreateExporterUser is returned.
			if (IsAuthenticatedInAD && EADModeToUse != eXPorter2Common.EADMode.PASSWOARD_AND_MEMBEROF)
			{
				bool UserCreated = eXPorter2Logic.UserManager.IsUserInExporterDb(login);
				if (UserCreated)
				{
					Status = ELoginStatus.Success;
				}
				else
				{
					return ELoginStatus.CantCreateExporterUser;
				}
			}
			else if (IsAuthenticatedInAD && EADModeToUse == eXPorter2Common.EADMode.PASSWOARD_AND_MEMBEROF)
			{
				// The user's memberOf value must include a role authorized for Exporter; if not,
				// the status stays NotAuthorizedInActiveDirectory.
				string userRoles = eXPorter2Logic.ManagerActiveDirectory.GetUserMemberOfByLogin(login);
				if (eXPorter2Logic.ActiveDirectoryUser.IsUserInRoleAuthorizedToAccesExporter(login, userRoles))
				{
					bool UserCreated = eXPorter2Logic.UserManager.IsUserInExporterDb(login);
					if (UserCreated)
					{
						Status = ELoginStatus.Success;
					}
					else
					{
						return ELoginStatus.CantCreateExporterUser;
					}
				}
			}
			return Status;
		}

		/// <summary>
		/// Read again on every call, so each check within one request asks ManagerActiveDirectory
		/// separately.
		/// </summary>
		private EADMode GetSynchronizationMode()
		{
			return eXPorter2Logic.ManagerActiveDirectory.GetSynchronizationMode();
		}

		/// <summary>
		/// Shows at most one label per specific status; a status with no branch shows none. The
		/// license entry label and link are always shown.
		/// </summary>
		private void ShowLicenseError(eXPorter2Common.ELicenseStatus licenseStatus)
		{
			if (licenseStatus == ELicenseStatus.NoFile)
				LabelLicenseBlank.Visible = true;
			else if (licenseStatus == ELicenseStatus.Expired)
				LabelLicenseExpired.Visible = true;
			else if (licenseStatus == ELicenseStatus.Hard)
				LabelLicenseInvalid.Visible = true;
			else if (licenseStatus == ELicenseStatus.Win2003HotFixRequired)
				LabelLicenseWin2003HotFixRequired.Visible = true;
			else if (licenseStatus == ELicenseStatus.NICMismatch)
				LabelLicenseNIC.Visible = true;
			else if (licenseStatus == ELicenseStatus.Designers)
				LabelLicenseDesigners.Visible = true;
			else if (licenseStatus == ELicenseStatus.NonDesigners)
				LabelLicenseNonDesigners.Visible = true;
			else if (licenseStatus == ELicenseStatus.DashboardsDesigners)
				LabelLicenseDashDesigners.Visible = true;
			else if (licenseStatus == ELicenseStatus.DashboardsNonDesigners)
				LabelLicenseDashUsers.Visible = true;
			else if (licenseStatus == ELicenseStatus.DrillDownsDesigners)
				LabelLicenseDrillDesigners.Visible = true;
			else if (licenseStatus == ELicenseStatus.DrillDownsNonDesigners)
				LabelLicenseDrillUsers.Visible = true;
			else if (licenseStatus == ELicenseStatus.KPIsDesigners)
				LabelLicenseKpiDesigners.Visible = true;
			else if (licenseStatus == ELicenseStatus.KPIsNonDesigners)
				LabelLicenseKpiUsers.Visible = true;
			else if (licenseStatus == ELicenseStatus.ProfileCreatorDesigners)
				LabelLicenseProDesigners.Visible = true;
			else if (licenseStatus == ELicenseStatus.ProfileCreatorNonDesigners)
				LabelLicenseProUsers.Visible = true;
			else if (licenseStatus == ELicenseStatus.Build)
				LabelLicenseBuildVer.Visible = true;
			else if (licenseStatus == ELicenseStatus.AccountsCount)
				LabelLicenseAccountsCount.Visible = true;
			else if (licenseStatus == ELicenseStatus.DesignerAccountsCount)
				LabelLicenseDesignerAccountsCount.Visible = true;
			LabelLicenseEnter.Visible = true;
			LinkLicenseEnter.Visible = true;
			// The link points to the license key entry page.
			LinkLicenseEnter.NavigateUrl = eXPorter2WebApplication.EnterLicenseKey.GetRedirectAddress();
		}

		/// <summary>
		/// Hands the client script the generated client IDs and the cookie name, then starts the
		/// resolution capture that fills the hidden fields ActualLogIn reads.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			// Register / run checkbox script
			String cstext = "exp_loginManager.CheckBoxRemember_Id = '" + CheckBoxRemember.ClientID + "';\r\n" +
				"exp_loginManager.TextBoxUserName_Id = '" + TextBoxUserName.ClientID + "';\r\n" +
				"exp_loginManager.HiddenFieldHeight_Id = '" + HiddenFieldHeight.ClientID + "';\r\n" +
				"exp_loginManager.HiddenFieldWidth_Id = '" + HiddenFieldWidth.ClientID + "';\r\n" +
				"exp_loginManager.cookieUserName = '" + cookieUserName + "';\r\n" +
				"exp_loginManager.GatherResolution();\r\n";
			// Registered through ScriptManager with a fixed key, so it is emitted once per render
			// even when this control sits in the UpdatePanel.
			ScriptManager.RegisterStartupScript(this, typeof(string), "EXP_LoginScript", cstext, true);

			base.OnPreRender(e);
		}

		/// <summary>
		/// Shared by Page_Load, which reads the cookie, and the client script, which receives the
		/// name.
		/// </summary>
		private readonly static string cookieUserName = "cookie_username";

		#region functions for server side validation

		/// <summary>
		/// The user must exist in the Exporter database and be Active. On failure the field is
		/// marked invalid, gets focus, and a failed login event is raised with the name.
		/// </summary>
		protected void CustomValidatorUsername_ServerValidate(object source, ServerValidateEventArgs args)
		{
			try
			{
				// A directory user types DOMAIN\login and is known here by the login, as
				// ActualLogIn signs him in.
				string username = TextBoxUserName.Text.Trim();
				// A directory user types DOMAIN\login and is known here by the login, as ActualLogIn signs him in.
				if (username.Contains("\\") && GetSynchronizationMode() != EADMode.DISABLED)
					username = eXPorter2Logic.ManagerActiveDirectory.GetUserNameFromDomainAndUserString(username);
				eXPorter2DataSets.ds1.UserRow user = eXPorter2DataAccess.CManagerUsers.GetUser(username);
				//It -always- checks you are created on the Exporter database
				bool validUser = ((user != null) && (user.Active));

				if (!validUser)
				{
					args.IsValid = false;
					Page.SetFocus(TextBoxUserName);
					eXPorter2Logic.LoginEvent.RaiseFailedLoginEvent(username);
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ImageButtonLogin);
			}
		}
		/// <summary>
		/// Skips DOMAIN\login names in directory mode, since their password is checked by
		/// GetUserLoginStatus. It only compares the password when the username validator has
		/// already passed, which needs that validator to run first.
		/// </summary>
		protected void CustomValidatorPassword_ServerValidate(object source, ServerValidateEventArgs args)
		{
			try
			{
				//Need user and password for non-Userdesigner and non-Sysadmin users
				bool needUserPassword = true;
				if (TextBoxUserName.Text.Contains("\\") && GetSynchronizationMode() != EADMode.DISABLED)
					needUserPassword = false;
				if (needUserPassword && CustomValidatorUsername.IsValid)
				{
					string username = TextBoxUserName.Text.Trim();
					string password = TextBoxPassword.Text;
					eXPorter2DataSets.ds1.UserRow user = eXPorter2DataAccess.CManagerUsers.GetUser(username);
					// The typed password is passed through CryptUtil.Encrypt and compared with the
					// stored Password value; a missing row counts as wrong.
					bool validPassword = ((user != null) && (user.Password == eXPorter2Utils.CryptUtil.Encrypt(password)));
					if (!validPassword)
					{
						args.IsValid = false;
						Page.SetFocus(TextBoxPassword);
						eXPorter2Logic.LoginEvent.RaiseFailedLoginEvent(username);
					}
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", ImageButtonLogin);
			}
		}

		#endregion


		/// <summary>
		/// Same flow as the manual button, but the name is the Windows identity and the directory
		/// is asked without a password.
		/// </summary>
		protected void ImgBtnAutomaticLogin_Click(object sender, EventArgs e)
		{
			LabelAlreadyLoggedIn.Visible = false;
			ButtonContinue.Visible = false;
			if (Page.IsValid)
			{
				string Login = System.Web.HttpContext.Current.User.Identity.Name;
				eXPorter2Common.ELoginStatus Status = ActualLogIn(false, Login, true);
				switch (Status)
				{
					case eXPorter2Common.ELoginStatus.LoggedIn:
						ShowAlreadyLoggedInMessage(Login);
						break;
					case eXPorter2Common.ELoginStatus.CantCreateExporterUserLicenseLimit:
						ShowLicenseLimitMessage();
						break;
					case eXPorter2Common.ELoginStatus.CantCreateExporterUser:
						ShowUserCreationErrorMessage();
						break;
					case eXPorter2Common.ELoginStatus.NotAuthorizedInActiveDirectory:
						ShowNotAuthorizedInActiveDirectoryMessage();
						break;
				}
			}
		}

		#region CommonPage
		/// <summary>
		/// Title text comes from this control's local resource key PageTitle.
		/// </summary>
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
		#endregion
	}




	/// <summary>
	/// Last install step: applies the saved settings and reports success or failure.
	/// </summary>
	public class InstallStepFinishCtrl : eXPorter2Controls.eControl
	{
		protected HtmlTable TableMain;
		protected Label LabelTitleSuccess;
		protected Label LabelTitleFailure;
		protected Label LabelSuccess;
		protected Label LabelFailure;
		protected Button btnBack;
		protected Button ButtonFinish;

		/// <summary>
		/// Only the first load applies settings; postbacks come from Finish or Back.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				Work();
				this.Page.SetFocus(ButtonFinish);
			}
		}

		/// <summary>
		/// Needs saved impersonation settings, or it throws. With no SQL Server settings the
		/// browser is sent back to step 2, ending the response. ApplySettings returns null on
		/// success, otherwise a message.
		/// </summary>
		private void Work()
		{
			//if we set the properties on database install failed
			if (eXPorter2Logic.InstallManagerImpersonation.GetInstallImpersonationSettings() == null)
			{
				throw new Exception("No user credentials configured. Please reinstall the application.");
			}
			if (eXPorter2Logic.InstallManagerSqlServer.GetInstallSqlServerSettings() == null)
			{
				Response.Redirect(InstallStep2.GetRedirectAddress(), true);
			}
			string res = eXPorter2Logic.InstallManager.ApplySettings();
			if (res != null)
			{
				LabelSuccess.Visible = false;
				LabelFailure.Visible = true;
				// LabelFailure.Text is used as a format string whose {0} receives the message from
				// ApplySettings.
				LabelFailure.Text = string.Format(LabelFailure.Text, res);
				LabelTitleSuccess.Visible = false;
				LabelTitleFailure.Visible = true;
				btnBack.Visible = true;
			}
			else
			{
				// On success the user goes straight to login, so the success labels are seen only
				// if the redirect does not happen.
				Response.Redirect(Login.GetRedirectAddress());
			}
		}

		protected override void OnPreRender(EventArgs e)
		{
			// Finish navigates on the client and returns false, so it never posts back; the URL is
			// escaped to fit inside the quoted JavaScript string.
			ButtonFinish.OnClientClick = string.Format("javascript: window.location = '{0}'; return false;", eXPorter2Common.Common.EscapeValueForJavascript(Login.GetRedirectAddressForJS()));
			base.OnPreRender(e);
		}
		#region CommonPage
		public object GetPageTitle()
		{
			return GetLocalResourceObject("PageTitle");
		}
		#endregion
		#region EventHanders
		/// <summary>
		/// standard=1 in the query string sends Back to step 0; any other value or none sends it to
		/// step 4.
		/// </summary>
		protected void btnBack_Click(object sender, EventArgs e)
		{
			try
			{
				//  protection - we will open this screen with query string parameter=1
				if (Request["standard"] == "1")
				{
					Response.Redirect(InstallStep0.GetRedirectAddress());
				}
				else
				{
					Response.Redirect(InstallStep4.GetRedirectAddress());
				}
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", (Control)sender);
			}
		}
		#endregion
	}
}
