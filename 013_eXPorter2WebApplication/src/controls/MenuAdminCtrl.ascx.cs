using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using System.Data.SqlClient;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication.controls
{
    /// <summary>
    /// This control displays navigation links to admin related pages
    /// </summary>
    public partial class MenuAdminCtrl : eXPorter2Control
    {

        #region  Utils Click

        /// <summary>
        /// Event handler to navigate to the main menu page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkMainMenu_Click(object sender, EventArgs e)
        {
            // Every handler in this region follows the same pattern: it resolves the target page's
            // address through that page's static GetRedirectAddress and navigates through
            // HistoryManager. Any exception is caught and shown as an alert tied to the clicked
            // control, so a failed navigation leaves the user on the current page with a message.
            // Keep this pattern when adding links, so that errors surface the same way everywhere
            // in the menu.
            try {
                HistoryManager.Redirect(MainPanel.GetRedirectAddress());
            } catch (Exception ex) {
                // sender is cast with "as", so a non-Control sender yields null here instead of
                // throwing inside the catch block.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the user management page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkMaintainUsers_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(UsersTable.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }
        /// <summary>
        /// Event handler to navigate to the dictionary management page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkMaintainDictionary_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(DictionaryTable.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the database management page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkDatabases_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(DriverManagement.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the global settings page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkGlobalSettings_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(GlobalSettings.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the installation page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkInstall_Click(object sender, EventArgs e)
        {
            try {
                // The session ID and the caller's host address go to InstallManager, which decides
                // whether installation may start. Only NOT_LOCAL_ERROR is handled specially here,
                // so any other result value, including ones added later, falls through to the
                // redirect.
                InstallManager.EStartInstallResult result = InstallManager.TryStartInstall(Session.SessionID, this.Request.UserHostAddress, false);

                switch (result) {
                    case InstallManager.EStartInstallResult.RemoteInstallForbidden:
                        // The message starts empty and stays empty when the resource key is
                        // missing, so the alert is still raised with blank text rather than
                        // failing on a null lookup.
                        String Error_NotLocal = String.Empty;
                        object value1 = this.GetLocalResourceObject("LocalAddressInstalation");
                        if (value1 != null) {
                            Error_NotLocal = value1.ToString();
                        }
                        // The alert is anchored to LinkInstall rather than to sender, unlike the
                        // catch blocks, so it appears at the install link even if another control
                        // raised the event.
                        WebUtils.Alert(Error_NotLocal, "notLocal", LinkInstall);
                        break;
                    default:
                        // This is one of the few redirects that passes true as the second
                        // argument. Keep it if this call is changed or copied, because the plain
                        // one-argument form used by the other links may behave differently.
                        HistoryManager.Redirect(InstallStep0.GetRedirectAddress(), true);
                        break;
                }
            } catch (Exception ex) {
                // Exceptions from InstallManager or from the redirect are shown to the user as an
                // alert next to the clicked control instead of propagating to the page.
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the AD Integration Settings page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkAD_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(ADIntegrationSettings.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dictionary permission configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkDictionarySecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1Dict.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the drilldown permission configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkDrilldownSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1Drilldown.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The drilldown set permission link has the same shape as the other permission handlers: a
        /// redirect with no arguments, with errors reported as an alert.
        /// </summary>
        protected void LinkDrilldownSetSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1DrilldownSet.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The KPI permission link follows the same pattern as the other permission links.
        /// </summary>
        protected void LinkKpiSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1Kpi.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The scorecard permission link follows the same pattern as the other permission links.
        /// </summary>
        protected void LinkScorecardSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1Scorecard.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the external processes permission configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkEPSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1EP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the load processes permission configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkLPSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1LP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dashboard permission configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkDashboardSecurity_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(SecurityStep1Dash.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dictionary ownership configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkDictionaryOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipDict.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the external processes ownership configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkEPOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipEP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the load processes ownership configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkLPOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipLP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dashboard ownership configuration page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkDashboardOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipDashboard.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The drilldown ownership link follows the same pattern as the other ownership links.
        /// </summary>
        protected void LinkDrilldownOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipDrilldown.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The drilldown set ownership link follows the same pattern as the other ownership links.
        /// </summary>
        protected void LinkDrilldownSetOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipDrilldownSet.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The KPI ownership link follows the same pattern as the other ownership links.
        /// </summary>
        protected void LinkKpiOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipKpi.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The scorecard ownership link follows the same pattern as the other ownership links.
        /// </summary>
        protected void LinkScorecardOwnership_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(OwnershipScorecard.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the users export page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkExportUser_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(ExportUser.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the users import page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkImportUser_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(ImportUser.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dictionary export page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkExportDict_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ExportDict.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dictionary import page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkImportDict_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ImportDict.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the external processes export page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkExportEP_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ExportEP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the external processes import page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkImportEP_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ImportEP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the load processes export page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkExportLP_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ExportLP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the load processes import page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkImportLP_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ImportLP.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dashboard export page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkExportDash_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ExportDash.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// Event handler to navigate to the dashboard import page
        /// </summary>
        /// <param name="sender">Event Object Parameter</param>
        /// <param name="e">Event Object Parameter</param>
        protected void LinkImportDash_Click(object sender, EventArgs e)
        {

            try {

                HistoryManager.Redirect(ImportDash.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The network card view link follows the same pattern, with no parameters passed to the
        /// target page.
        /// </summary>
        protected void LinkViewNICs_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(ViewNICs.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The licence page link follows the same pattern, with no parameters passed to the target
        /// page.
        /// </summary>
        protected void LinkLicense_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(License.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        /// <summary>
        /// The signed-in users page link follows the same pattern, with no parameters passed to the
        /// target page.
        /// </summary>
        protected void LinkLoggedInUsers_Click(object sender, EventArgs e)
        {
            try {
                HistoryManager.Redirect(LoggedInUsers.GetRedirectAddress());
            } catch (Exception ex) {
                WebUtils.Alert(MyError.Print(ex), "error", sender as Control);
            }
        }

        #endregion

        /// <summary>
        /// Nothing is set up at load. All behaviour comes from the link click events wired in
        /// markup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
