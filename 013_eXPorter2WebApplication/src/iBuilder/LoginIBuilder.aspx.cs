/*
 * Entry page for signing in from an iBuilder request. It checks the license itself, then validates
 * a one-time authorization key against the user name from the query string. On success it sets the
 * session user, running mode, language cookie and role. Any failure redirects to
 * IBuilderMessages.aspx with a message key, either notAuthorized or a license key built by
 * GetLicenseError.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Text;
using System.Data.SqlClient;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Utils;



namespace eXPorter2WebApplication.iBuilder
{
public class LoginIBuilder : Page
{
	protected void Page_Load(object sender, EventArgs e)
	{
		//Check license manually here since it is POST request, not the client browser GET
		LicenseManager lm = new LicenseManager();
		int? maxUsersInLicense;
		ELicenseStatus eLicenseStatus = lm.CheckLic(out maxUsersInLicense); 

		// Both full and trial licenses let the sign-in continue; every other status goes to the
		// error branch.
		if (eLicenseStatus == ELicenseStatus.valid || eLicenseStatus == ELicenseStatus.validTrial)
		{
			//Throw message if not authorized correctly.
			string userName = GetUserNameFromQueryString();
			Guid authKey = GetAuthKeyFromQueryString();
			// The authorization result is read before the key row is deleted. The delete runs
			// whether or not the check passed, which is what makes each key single-use.
			bool isAuthorized = IBuilderAuthorizationClass.AccessIsAuthorized(authKey, userName);

			//One time only, Remove from database
			IBuilderAuthorizationClass.DeleteByAuthorizationKeyAndUserName(authKey, userName);

			//If userName is not correct or authorized order one, show error.
			eXPorter2Logic.User user = eXPorter2Logic.User.Construct(userName, false);
			// A user name that builds no User and a failed key check both lead to the
			// notAuthorized message, with the user name appended to the address.
			if (user == null || !isAuthorized)
			{
				Response.Redirect("~/iBuilder/IBuilderMessages.aspx?message=notAuthorized&userName=" + userName);
				return;
			}

			//Set current user
			Current.user = user;
			// CVariableManager.ClearAll runs as soon as the new user is set, before the mode,
			// cookie and role are applied.
			CVariableManager.ClearAll();

			//Set the running mode.
			Current.exporterRunningMode = ExporterMode.iBuilderOnline;

			//Language cookie
			ds1.UserRow microUser = CManagerUsers.GetUser(Current.user.UserName);
			// The UserLanguage cookie takes the Lang value from the user's stored row.
			HttpCookie cultureCookie = new HttpCookie("UserLanguage");
			cultureCookie.Value = microUser.Lang.ToString();
			Response.Cookies.Add(cultureCookie);

			((CommonMaster)Master).ChangeRole(user.LastRole);

			//Continue normally.
		}
		else
		{
			//Get error
			string message = GetLicenseError(eLicenseStatus);

			//and redirect
			StringBuilder sb = new StringBuilder();
			sb.Append("~/iBuilder/IBuilderMessages.aspx?message=");
			sb.Append(message);

			Response.Redirect(sb.ToString());
		}
	}

	/// <summary>
	/// Returns an empty string rather than null when userName is absent.
	/// </summary>
	private string GetUserNameFromQueryString()
	{
		string userName = String.Empty;
		if (Request.QueryString["userName"] != null)
			userName = Request.QueryString["userName"].ToString();

		return userName;
	}

	/// <summary>
	/// A missing authKey, or one the Guid constructor rejects, leaves the default Guid.Empty
	/// instead of throwing.
	/// </summary>
	private Guid GetAuthKeyFromQueryString()
	{
		Guid authKey = Guid.Empty;
		if (Request.QueryString["authKey"] != null)
		{
			string authKeyStr = Request.QueryString["authKey"].ToString();
			try
			{
				authKey = new Guid(authKeyStr);
			}
			catch
			{
			}
		}

		return authKey;
	}

	/// <summary>
	/// Maps each license status to the message key passed to IBuilderMessages.aspx. Statuses with
	/// no branch, including the valid ones, give an empty key, so the redirect address then ends in
	/// "message=" with nothing after it.
	/// </summary>
	private string GetLicenseError(ELicenseStatus licenseStatus)
	{
		//Returns the error message key for the user
		string errorMessage = string.Empty;

		if (licenseStatus == ELicenseStatus.blank)
			errorMessage = "blankLicense";
		else if (licenseStatus == ELicenseStatus.expired)
			errorMessage = "expiredLicense";
		else if (licenseStatus == ELicenseStatus.invalid)
			errorMessage = "invalidLicense";
		else if (licenseStatus == ELicenseStatus.win2003HotFixRequired)
			errorMessage = "win2003HotFixRequired";
		else if (licenseStatus == ELicenseStatus.invalidNIC)
			errorMessage = "invalidNIC";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfDesigners)
			errorMessage = "invalidNumberOfDesigners";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfNonDesigners)
			errorMessage = "invalidNumberOfNonDesigners";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfDashDesigners)
			errorMessage = "invalidNumberOfDashDesigners";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfDashUsers)
			errorMessage = "invalidNumberOfDashUsers";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfDrillDesigners)
			errorMessage = "invalidNumberOfDrillDesigners";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfDrillUsers)
			errorMessage = "invalidNumberOfDrillUsers";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfKpiDesigners)
			errorMessage = "invalidNumberOfKpiDesigners";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfKpiUsers)
			errorMessage = "invalidNumberOfKpiUsers";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfProDesigners)
			errorMessage = "invalidNumberOfProDesigners";
		else if (licenseStatus == ELicenseStatus.invalidNumberOfProUsers)
			errorMessage = "invalidNumberOfProUsers";
		else if (licenseStatus == ELicenseStatus.invalidBuildVer)
			errorMessage = "invalidBuildVer";
		else if (licenseStatus == ELicenseStatus.invalidAccountsCount)
			errorMessage = "invalidAccountsCount";
		else if (licenseStatus == ELicenseStatus.invalidDesignerAccountsCount)
			errorMessage = "invalidDesignerAccountsCount";

		return errorMessage;
	}
}

}
