/*
 * Checks a Windows account that the installer will impersonate, and keeps it in the ASP.NET
 * session until the installation writes it to configuration. LoadOld reads the domain, user and
 * password already in AppConfiguration and passes them to SetInstallImpersonationSettings. That
 * method requires the account to be an administrator and to be able to create and delete a folder
 * under UserData and App_Data, and it stores the settings in session only after both checks pass.
 * ApplySettings later reads them back from session and writes them to the web config through a
 * ForceSettingsSet, while CancelInstallation clears the session entry. Every session access goes
 * through HttpContext.Current, so these methods need a current HTTP request.
 */
using eXPorter2Configuration;
using eXPorter2DataAccess;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using eXPorter2Utils;
using System.Web;

namespace eXPorter2Logic
{
    public class InstallManagerImpersonation
    {
        private static string GetResourceText(string key)
        {
            // Looks the key up in the "InstallManagerImpersonation" resource group, so each
            // message text lives in resources rather than in this class.
            return ResourceHelper.GetGlobalResourceString("InstallManagerImpersonation", key);
        }

        public static string LoadOld()
        {
            // Returns null when the stored account passes both checks and is kept in session;
            // otherwise it returns the text to show the user.
            return SetInstallImpersonationSettings(GetOldImpersonationSettings());
        }

        public static InstallImpersonationSettings GetOldImpersonationSettings()
        {
            // The constructor takes domain first, then user name, then password, which is not the
            // order used by the checks below.
            return new InstallImpersonationSettings(
                AppConfiguration.ImpersonateDomainName,
                AppConfiguration.ImpersonateUserName,
                AppConfiguration.ImpersonatePassword);
        }

        public static InstallImpersonationSettings GetInstallImpersonationSettings()
        {
            // A request without session state returns null, and so does a session that holds no
            // settings yet.
            if (HttpContext.Current.Session != null)
            {
                // The as cast yields null both for a missing entry and for an entry of another
                // type.
                return HttpContext.Current.Session[SKeys.InstallImpersonationSettings] as InstallImpersonationSettings;
            }
            return null;
        }

        /// <summary>
        /// Success is a null return and failure is a message, so callers must test for null rather
        /// than for an exception. The administrator check runs first, so an account that is not an
        /// administrator never reaches the folder write test.
        /// </summary>
        private static string SetInstallImpersonationSettings(InstallImpersonationSettings settings)
        {
            if (settings != null)
            {
                try
                {
                    // Arguments are passed as user name, domain, password, unlike the domain-first
                    // order of InstallImpersonationSettings.
                    bool isAdmin = WindowsAdminChecker.IsUserAdmin(settings.username, settings.domain, settings.password);
                    if (!isAdmin)
                    {
                        return GetResourceText("NotAdministratorUser");
                    }
                    bool hasWritePermission = CheckWritePermission(settings.username, settings.domain, settings.password);
                    if (!hasWritePermission)
                    {
                        // This message is built inline with the user name, unlike the
                        // resource-based messages around it.
                        return String.Format("User {0} doesn't have sufficient permissions to access the application subdirectories: UserData and App_Data.", settings.username);
                    }
                    // Without a session both checks still return success, but nothing is stored
                    // for ApplySettings to read later.
                    if (HttpContext.Current.Session != null)
                    {
                        HttpContext.Current.Session[SKeys.InstallImpersonationSettings] = settings;
                    }
                    return null;
                }
                catch (Exception ex)
                {
                    // Any exception from either check is returned as its message followed by its
                    // stack trace instead of being thrown.
                    return ex.Message + " " + ex.StackTrace;
                }
            }
            // A null settings object skips both checks and returns the EmptySettings resource
            // text.
            return GetResourceText("EmptySettings");
        }

        /// <summary>
        /// Runs as the given account and, for each of UserData and App_Data that exists, creates
        /// and then deletes a uniquely named subfolder. A folder that does not exist is skipped and
        /// counts as a pass. Any exception, including a failure to impersonate, gives false.
        /// </summary>
        private static bool CheckWritePermission(string username, string domain, string password)
        {
            using (new Impersonator(username, domain, password))
            {
                try
                {
                    // The folder names are appended directly to this path, so it has to end with a
                    // directory separator.
                    string appDir = FolderManager.GetAppDirectory();
                    List<string> foldersToCheck = new List<string>()
                    {
                        String.Concat(appDir, "UserData\\"), String.Concat(appDir, "App_Data\\")
                    };
                    foreach (string dir in foldersToCheck)
                    {
                        if (Directory.Exists(dir))
                        {
                            // Try to do something
                            string testDirPath = String.Concat(dir, DateTime.Now.Ticks.ToString(), "\\");
                            // The subfolder name is the current tick count, so it is unlikely to
                            // clash with an existing folder.
                            Directory.CreateDirectory(testDirPath);
                            // The test folder is still empty here, so a non-recursive delete is
                            // enough to remove it.
                            Directory.Delete(testDirPath);
                        }
                    }
                    return true;
                }
                catch
                {
                }
            }
            // Reached only after an exception has been swallowed above.
            return false;
        }

        /// <summary>
        /// Reads the settings from session, so a successful SetInstallImpersonationSettings must
        /// have stored them earlier in the same session. If it has not, settings is null and the
        /// first field access throws.
        /// </summary>
        public static void ApplySettings(InstallManagerWebConfig webConfigManager, ForceSettingsSet forceSettingsSet)
        {
            var settings = GetInstallImpersonationSettings();
            forceSettingsSet.Add(AppConfiguration.EConfigKey.ImpersonateUserName, settings.username);
            forceSettingsSet.Add(AppConfiguration.EConfigKey.ImpersonateDomainName, settings.domain);
            forceSettingsSet.Add(AppConfiguration.EConfigKey.ImpersonatePassword, settings.password);
            // Writes every entry in forceSettingsSet, including any the caller added before this
            // call.
            webConfigManager.SetSettings(forceSettingsSet);
        }

        public static void CancelInstallation()
        {
            if (HttpContext.Current.Session != null)
            {
                // After this, GetInstallImpersonationSettings returns null until settings are
                // validated and stored again.
                HttpContext.Current.Session[SKeys.InstallImpersonationSettings] = null;
            }
        }
    }

    /// <summary>
    /// Plain holder for the three credentials, kept in session between validation and
    /// ApplySettings.
    /// </summary>
    public class InstallImpersonationSettings
    {
        public string domain;
        public string username;
        public string password;

        public InstallImpersonationSettings(string domain, string username, string password)
        {
            this.domain = domain;
            this.username = username;
            this.password = password;
        }
    }
}
