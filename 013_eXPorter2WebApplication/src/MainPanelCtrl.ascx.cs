/*
 * Drives the main panel: on first load it reads the latest stored version-check result from
 * VersionCheckManager and shows either a download link or a status label, plus the time of the
 * last check. The other link handlers each turn a click into navigation by passing a target page's
 * GetRedirectAddress to HistoryManager.Redirect, and report any exception through WebUtils.Alert
 * with MyError.Print text. The update link forces a fresh version check, waits, then redirects
 * back to MainPanel so the next non-postback load rebinds the status. The install link first asks
 * InstallManager whether this client may install before navigating.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic;
using System.Threading;
using eXPorter2Common;
using eXPorter2Logic.autoUpdate;

namespace eXPorter2WebApplication
{
	public partial class MainPanelCtrl : eXPorter2Controls.eControl
	{
	
		#region Event Handlers

		protected void Page_Load(object sender, EventArgs e)
		{
			// Binding only on a non-postback request means a click's postback does not re-read the
			// version state; a fresh status comes through the redirect in lnkAutoUpdate_Click,
			// which arrives as a new non-postback request.
			if (!IsPostBack)
			{
				// Initial keyboard focus goes to the users-and-profiles link, ahead of the version
				// status binding.
				Page.SetFocus(this.LinkMaintainUsersAndProfiles);
				MyDataBind();
			}
		}



        /// <summary>
        /// Populate version check information on this web user control.
        /// This should be called during initial page load, and
        /// after re-checking version (important, since page load occurs first).
        /// </summary>
        private void MyDataBind()
        {
            // Local variables this method is responsible for populating with string
            string versionMessage; // version status message, displayed to user

            // Stays null in every case except a newer version whose result permits download; its
            // null test later picks which of the two display branches runs.
            string downloadLink = null; // if not null, is rendered into
            // hyperlink for user to download new software

            DateTime? dateLastChecked = null; // date last checked if available


            // Retrieve version check result information (latest stored)
            VersionCheckResult result =
                eXPorter2Logic.autoUpdate.VersionCheckManager.result;

            // Set only for a missing result or a reported error message, and it alone decides
            // whether the help link is shown.
            bool isProblem = false; // whether there is an issue making it impossible to check

            // Result could be null which indicates a problem or no response
            if (result != null)
            {
                // Last checked date
                dateLastChecked = result.checkDate;

                // No errors
                if (result.errorMsg == null)
                {
                    // Parse current version and latest version into 
                    // a single integer (compare) (these are guaranteed
                    // to be format XXX.YYY.ZZZZ )
                    int? versionCurrent =
                        InstallManagerSqlServer.ParseDBVersion(InstallManager.appVersion);

                    // ParseDBVersion yields null for a string it cannot parse, so both values must
                    // be non-null before the integer comparison; equal values count as already
                    // current, and only a strictly greater new value is reported as an update.
                    int? versionNew =
                        InstallManagerSqlServer.ParseDBVersion(result.version);

                    // Both versions could be parsed correctly
                    if ((versionCurrent != null) && (versionNew != null))
                    {
                        // Can compare versions
                        if (versionNew.Value <= versionCurrent.Value)
                        {
                            // Already have latest version
                            versionMessage = "You have the latest version.";
                        }
                        // New version available
                        else
                        {
                            // The version text is shown exactly as returned by the check, not the
                            // parsed integer.
                            versionMessage = String.Format("A new version is available for download: {0}", result.version);

                            // Offer download link only if enabled
                            if (result.canDownloadUpdate)
                            {
                                // If downloadUrl is null, downloadLink stays null and the status
                                // is shown as a plain label rather than a link, with no help link
                                // because isProblem is still false.
                                downloadLink = result.downloadUrl;
                            }
                            // Otherwise remind user licence forbids update
                            else
                            {
                                // Appended to the full sentence above, so the label shows the
                                // offered version followed by this licence note.
                                versionMessage += ". However your license does not allow software updates.";
                            }
                        }
                    }
                    // Cannot parse version number
                    else
                    {
                        // isProblem stays false on this path, so the help link is hidden even
                        // though the message reports a parse error.
                        versionMessage = String.Format(
                            "Error parsing version: current = {0}, new = {1}).",
                            eXPorter2Logic.InstallManager.appVersion, result.version);
                    }
                }
                // Version check reported an error
                else
                {
                    // dateLastChecked was already taken from result.checkDate above, so the failed
                    // check's time is still displayed next to the error.
                    isProblem = true;
                    versionMessage = String.Format("Error: {0}.", result.errorMsg);
                }
            }
            // No response occurred
            else
            {
                // With no result object, VersionCheckManager.lastCheck supplies the date instead;
                // it may itself be null, which leads to the "never" text below.
                isProblem = true;

                // Use last check date if available
                dateLastChecked = eXPorter2Logic.autoUpdate.VersionCheckManager.lastCheck;

                // This text goes to the label branch below, because downloadLink is still null
                // here.
                versionMessage = "No response.";
            }


            // Compute last checked string
            string strLastChecked;
            if (dateLastChecked != null)
            {
                // hh with tt gives a 12-hour clock with an AM/PM designator, so a check at 14:05
                // renders its time part as 02:05 PM; the designator text follows the current
                // culture.
                strLastChecked = String.Format("(Checked {0})",
                    dateLastChecked.Value.ToString("yyyy-MM-dd hh:mm tt"));
            }
            else
            {
                // Reached when neither the result nor VersionCheckManager.lastCheck provides a
                // date.
                strLastChecked = "(Checked - never)";
            }


            // We've got a new version which users can get via a
            // download link - display
            if (downloadLink != null)
            {
                // The message becomes the link's own text, so the label and help link are hidden
                // in this branch and the message appears once.
                lnkDownload.Visible = true;
                lnkDownload.Text = versionMessage;

                lblAutoUpdate.Visible = false;
                lnkAutoUpdateHelp.Visible = false;
            }
            // Cannot provide user a download link (e.g license has update disabled)
            // Or a problem occurred etc. - simply display
            else
            {
                // Label branch covers the latest-version case, licence-blocked updates, parse
                // failures, reported errors and no response.
                lblAutoUpdate.Visible = true;
                lblAutoUpdate.Text = versionMessage;

                lnkDownload.Visible = false;
                // Help is offered only for a missing result or a reported error, not for a parse
                // failure or a normal status.
                lnkAutoUpdateHelp.Visible = isProblem;
            }
            // The last-check text is set in both branches, whichever control carries the message.
            lblAutoUpdateLastCheck.Text = strLastChecked;
        }

        protected void lnkAutoUpdateHelp_Click(object sender, EventArgs e)
        {
            // Uses Response.Redirect directly rather than HistoryManager.Redirect, unlike the
            // navigation links further down.
            Response.Redirect(AutoUpdateHelp.GetRedirectAddress());
        }

        protected void lnkDownload_Click(object sender, EventArgs e)
        {
            // Goes to the AutoUpdateDownload page rather than to downloadUrl from the check
            // result; that URL only decides whether this link is shown.
            Response.Redirect(AutoUpdateDownload.GetRedirectAddress());
        }

        protected void lnkAutoUpdate_Click(object sender, EventArgs e)
        {
            // After ForceRecheck, a fixed two-second Thread.Sleep on the request thread gives the
            // check time to store a new result before the redirect; if it takes longer, the
            // reloaded page shows the older or missing result. The redirect produces a fresh
            // non-postback load, which is what calls MyDataBind again.
            try
            {
                // CHECK FOR UPDATE AGAIN
                eXPorter2Logic.autoUpdate.VersionCheckManager.ForceRecheck();

                // Allow some time to get response
                Thread.Sleep(2000);

                // Refresh page
                Response.Redirect(MainPanel.GetRedirectAddress()); 
            }
            catch (Exception ex)
            {
                // Catch unexpected error.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Each navigation handler from here on has the same shape: HistoryManager.Redirect to the
        /// target page's GetRedirectAddress, with any exception shown through WebUtils.Alert keyed
        /// "error" next to the clicked control; sender is cast with as, so a sender that is not a
        /// Control passes null.
        /// </summary>
        protected void LinkMaintainUsersAndProfiles_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(UsersTable.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Opens dictionary maintenance through DictionaryTable's address.
		/// </summary>
		protected void LinkDictionaryMaintenance_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(DictionaryTable.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Opens driver management for the databases link.
		/// </summary>
		protected void LinkDatabases_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(DriverManagement.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkGlobalSettings_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(GlobalSettings.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

        /// <summary>
        /// Install is the one navigation link with a check before redirecting.
        /// </summary>
        protected void LinkInstall_Click(object sender, EventArgs e)
        {
            // TryStartInstall receives this session's ID and the client's host address, and its
            // result decides between showing a warning and navigating.
            try
            {
                //checking if installing should be performed from local IP address
                InstallManager.EStartInstallResult result =
                    InstallManager.TryStartInstall(
                        this.Session.SessionID, Request.UserHostAddress, false);

                // Only RemoteInstallForbidden blocks navigation; any other result value proceeds
                // to InstallStep0.
                if (result == InstallManager.EStartInstallResult.RemoteInstallForbidden)
                {
                    string message = string.Empty;
                    // A missing LocalInstalationMessage resource leaves the alert text empty
                    // rather than throwing; this alert is keyed "notLocal" and anchored to
                    // LinkInstall rather than to sender.
                    object text = this.GetLocalResourceObject("LocalInstalationMessage");
                    if (text != null)
                        message = text.ToString();

                    WebUtils.Alert(message, "notLocal", LinkInstall);
                }
                else
                    HistoryManager.Redirect(InstallStep0.GetRedirectAddress(), true);
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Opens the Active Directory integration settings through ADIntegrationSettings.
        /// </summary>
        protected void LinkActiveDirectoryIntegration_Click(object sender, EventArgs e)
        {
            try
            {

                HistoryManager.Redirect(ADIntegrationSettings.GetRedirectAddress());
            }
            catch (Exception ex)
            {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

		/// <summary>
		/// The eight security links each open a first security step for one item kind: dictionary,
		/// EP, LP, dashboard, drilldown, drilldown set, KPI and scorecard.
		/// </summary>
		protected void LinkDictionarySecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1Dict.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkEPSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1EP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkLPSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1LP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkDashboardSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1Dash.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkDrilldownSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1Drilldown.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkDrilldownSetSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1DrilldownSet.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkKpiSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1Kpi.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkScorecardSecurity_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(SecurityStep1Scorecard.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// The eight ownership links mirror the security links, one ownership page per item kind,
		/// in the same order.
		/// </summary>
		protected void LinkDictionaryOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipDict.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkEPOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipEP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkLPOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipLP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkDashboardOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipDashboard.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkDrilldownOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipDrilldown.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkDrilldownSetOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipDrilldownSet.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkKpiOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipKpi.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkScorecardOwnership_Click(object sender, EventArgs e)
		{
			try
			{
				
				HistoryManager.Redirect(OwnershipScorecard.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Export and import come in pairs for users, dictionary, EP, LP and dashboard, each side
		/// with its own target page.
		/// </summary>
		protected void LinkExportUser_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ExportUser.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}

		}

		/// <summary>
		/// Import counterpart of the user export link just above.
		/// </summary>
		protected void LinkImportUser_Click(object sender, EventArgs e)
		{
			try
			{

				HistoryManager.Redirect(ImportUser.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkExportDictionary_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ExportDict.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkImportDictionary_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ImportDict.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkExportEP_Click(object sender, EventArgs e)
		{
			try
			{

				HistoryManager.Redirect(ExportEP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Note that ImportEP's address is used here, not ImportEPStep2; the step-two page is
		/// reached from there.
		/// </summary>
		protected void LinkImportEP_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ImportEP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkExportLP_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ExportLP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkImportLP_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ImportLP.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkExportDashboard_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ExportDash.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		protected void LinkImportDashboard_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(ImportDash.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Opens ViewNICs for the machine NIC number link.
		/// </summary>
		protected void LinkGetMachineNICNumber_Click(object sender, EventArgs e)
		{
			try
			{
                HistoryManager.Redirect(ViewNICs.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}

		/// <summary>
		/// Opens the License page for entering a licence key.
		/// </summary>
		protected void LinkEnterLicenseKey_Click(object sender, EventArgs e)
		{
			try
			{
				HistoryManager.Redirect(License.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}
		}
		
		/// <summary>
		/// Last navigation handler; it opens the LoggedInUsers page.
		/// </summary>
		protected void LinkShowCurrentLoggedInUsers_Click(object sender, EventArgs e)
		{
			try
			{
                HistoryManager.Redirect(LoggedInUsers.GetRedirectAddress());
			}
			catch (Exception ex)
			{
				WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
			}		
		}
		
		
		#endregion

		#region Public methods
		
		/// <summary>
		/// Gets title of page
		/// </summary>
		/// <returns></returns>
		public string GetMenuTitle()
		{
			// Returns an empty string, never null, when GetLocalResourceObject finds nothing for
			// MenuTitle, so callers can use the result directly as text.
			string result = string.Empty;
			object titleText = this.GetLocalResourceObject("MenuTitle");
			if (titleText != null)
				result = titleText.ToString();

			return result;
		}

		/// <summary>
		/// Gets title of page, which can be set in .resx file
		/// </summary>
		/// <returns></returns>
		public object GetPageTitle()
		{
			// Unlike GetMenuTitle, the raw resource object is returned with no null check or
			// string conversion, leaving both to the caller.
			return this.GetLocalResourceObject("PageTitle");
		}

		#endregion
	}
}
