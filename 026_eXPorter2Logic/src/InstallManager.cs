/*
 * Decides at startup whether the web application is ready or must go through its setup pages, and
 * drives that setup. OnAppStart stores the result of GetInstallationState. That method loads the
 * saved impersonation and SQL Server settings, then checks the database, the scheduler
 * configurations, the process bitness and an upgrade marker file, and reduces all of it to one
 * CInstallState. During setup a single installer is tracked in static fields guarded by a mutex.
 * TryStartInstall claims the role for a session and IP, ApplySettings writes the collected
 * settings and releases it, and CancelInstallation or ReleaseInstallLock give it up. Calling
 * OnBeforeAppStart and then OnAppStart runs the detection again.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;
using System.Web.Configuration;
using System.Threading;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2DataAccess;
using eXPorter2DataSources;
using eXPorter2Worker;


namespace eXPorter2Logic
{
    public class InstallManager
    {
        public static readonly string appVersion = "1.6.1.2";
        static readonly string installLogFileName = "installLog.ini";
        static readonly string eXantBIFileName = "eXantBI.ini";

        /// <summary>
        /// Outcomes of TryStartInstall. OK means the caller now owns the installation,
        /// RemoteInstallForbidden means a non-local request arrived while remote configuration is
        /// off, and SomeoneIsInstalling means another owner holds it.
        /// </summary>
        public enum EStartInstallResult 
        {
            OK,
            RemoteInstallForbidden,
            SomeoneIsInstalling
        }

        /// <summary>
        /// In-process lock that serializes changes to installationInProgress, installSessionID and
        /// installUserIP. TryStartInstall and ReleaseInstallLock take it and release it on the same
        /// thread, in a finally block.
        /// </summary>
        static Mutex installationInProgressMutex = new Mutex();
        static bool installationInProgress = false;

        /// <summary>
        /// Session and client IP of the current installer. Both are null while no installation is
        /// in progress.
        /// </summary>
        static string installSessionID = null;
        static string installUserIP = null;

        /// <summary>
        /// Result of the last GetInstallationState run. It is set only by OnAppStart and exposed
        /// through InstallState, and it stays null until OnAppStart has run.
        /// </summary>
        static CInstallState installState;

        /// <summary>
        /// Set to true at the end of a successful ApplySettings; nothing in this class resets it.
        /// </summary>
        public static bool appIsRestarting = false;

        /// <summary>
        /// Recomputes installState. Only when the result is CInstallState_OK does it read
        /// DriverManager.Instance and clear the main temp folder under the default impersonation.
        /// Any exception from that part is swallowed, so startup continues.
        /// </summary>
        public static void OnAppStart()
        {
            installState = GetInstallationState();
            if (installState != null && installState is CInstallState_OK) 
            {
                try
                {
                    using (new Impersonator())
                    {
                        var driverManager = DriverManager.Instance;
                        TempUtils.ClearMainTempFolder();
                    }
                }
                catch { }
            }
        }

        // Mono has no working provider (no DPAPI; its RSA provider can't read back what it wrote): the sections stay plain there.
        static readonly string protectionProvider = Type.GetType("Mono.Runtime") != null ? null : "DataProtectionConfigurationProvider";

        /// <summary>
        /// The order of the checks decides the result. A failed impersonation load returns
        /// InstallFull with reinstallRequired true, a failed SQL settings load returns InstallFull,
        /// and then the database check runs. Later checks mostly replace only a CInstallState_OK,
        /// so the first problem found wins. For example, a NoAction database yields InstallSilent,
        /// and a scheduler mismatch found afterwards does not turn it into InstallFull.
        /// </summary>
        static CInstallState GetInstallationState() 
        {
            CInstallState retVal;

            string msg = InstallManagerImpersonation.LoadOld();

			// Runs before any message is built, so later messages use the application name set
			// here through Common.GetAppName.
			LoadAppName();
            
            if (msg != null) 
            {
                retVal = new CInstallState_InstallFull("Please reinstall the application. \r\nError validating impersonation details.", msg, true);
                return retVal;
            }

            msg = InstallManagerSqlServer.LoadOld(true);

            if (msg != null)
            {
                retVal = new CInstallState_InstallFull("Error loading database details", msg);
                return retVal;
            }

            // Folder creation and the database check both run under the default impersonation
            // identity.
            using (new Impersonator()) 
            {
                retVal = new CInstallState_OK();

                // The user data folders are created even when the checks below end in an install
                // state.
                CreateUserFolders();

                string cs = InstallManagerSqlServer.GetOldConnectionString_webconfig();
                SqlServerSettings ss = InstallManagerSqlServer.GetOldSqlServerSettings_webConfig();

                // Both NT-authentication strings target the same server: one has no database name
                // (the master connection) and the other names the configured database.
                string csNTMaster = InstallManagerSqlServer.MakeConnectionStringUsingNTAuth(ss.server, null);
                string csNTDatabase = InstallManagerSqlServer.MakeConnectionStringUsingNTAuth(ss.server, ss.databaseName);
                CDatabaseCheckResult checkDBResult = InstallManagerSqlServer.CheckDatabase(cs, csNTMaster, csNTDatabase, ss.security, true);

                // An Error state ends the check at once. Otherwise the database state is inspected
                // only when no server roles and no database roles are missing; when roles are
                // missing, the two later branches build the message from them instead.
                if (checkDBResult.databaseState == EDatabaseState.Error) 
                {
                    retVal = new CInstallState_InstallFull("Error configuring database", checkDBResult.errorMsg);
                    return retVal;
                }
                else if(checkDBResult.dbResult.userRolesMissing == EUserRolesMissing.none && checkDBResult.dbMissingRoles.missingDBRoles == null) 
                {
                    // Missing and NewerOrUnknown require a full setup and NoAction a silent one;
                    // any other state leaves retVal as CInstallState_OK.
                    switch (checkDBResult.databaseState) 
                    {
                        case EDatabaseState.Missing:
                            retVal = new CInstallState_InstallFull("The database is missing.", null);
                            break;
                        case EDatabaseState.NewerOrUnknown:
                            retVal = new CInstallState_InstallFull("The database is newer or unknown.", null);
                            break;
                        case EDatabaseState.NoAction:
                            retVal = new CInstallState_InstallSilent("The database version is older than the application version.", null);
                            break;
                    }

                    // The scheduler's configuration must hold the same SQL Server settings as
                    // web.config. A missing configuration (null) or any difference turns an OK
                    // state into InstallFull, while an InstallSilent state is kept as it is.
                    if (!(retVal is CInstallState_InstallFull))
                    {
                        SqlServerSettings ss2 = InstallManagerSqlServer.GetOldSqlServerSettings_scheduler_any();
                        if (ss2 == null || !InstallManagerSqlServer.GetOldSqlServerSettings_webConfig().IsEqual(ss2))
                        {
                            if (retVal is CInstallState_OK)
                            {
                                retVal = new CInstallState_InstallFull("Connection string in scheduler (32/64 bit) configuration is invalid or missing.", null);
                            }
                        }
                    }

                    if (!(retVal is CInstallState_InstallFull))
                    {
                        SqlServerSettings ss1 = InstallManagerSqlServer.GetOldSqlServerSettings_scheduler_32();
                        if (ss1 == null || !InstallManagerSqlServer.GetOldSqlServerSettings_webConfig().IsEqual(ss1))
                        {
                            if (retVal is CInstallState_OK)
                            {
                                retVal = new CInstallState_InstallFull("Connection string in scheduler (32 bit) configuration is invalid or missing.", null);
                            }
                        }
                    }

                    // Database rights are reapplied whenever the state is already InstallSilent,
                    // and for an OK state only when RequireSqlServerRolesOnStartup is set. A
                    // failure demotes only an OK state, so a silent setup still proceeds.
                    if (!(retVal is CInstallState_InstallFull))
                    {
                        bool retValOk = (retVal is CInstallState_OK);
                        if (!retValOk || AppConfiguration.RequireSqlServerRolesOnStartup)
                        {
                            try
                            {
                                var ssRights = InstallManagerSqlServer.GetOldSqlServerSettings_webConfig();
                                InstallManagerSqlServer.ConfigureDBRights(ssRights);
                            }
                            catch (Exception ex)
                            {
                                if (retValOk)
                                {
                                    retVal = new CInstallState_InstallFull("Error configuring database rights", ex.Message + " " + ex.StackTrace);
                                }
                            }
                        }
                    }

                    if (!(retVal is CInstallState_InstallFull))
                    {
                        if (retVal is CInstallState_OK)
                        {
                            // IntPtr.Size is 4 in a 32-bit process and 8 in a 64-bit one. Example:
                            // a 64-bit process with Is32BitMode_ReadOnly true produces "... is
                            // running in 64 bit mode, but LP Scheduler is set to run in 32 bit
                            // mode." and an InstallSilent state.
                            bool realBitness_32 = IntPtr.Size == 4;
                            bool appObjectTypeFix_32_ReadOnly = AppConfiguration.Is32BitMode_ReadOnly;
                            if (realBitness_32 != appObjectTypeFix_32_ReadOnly)
                            {
                                string msgAppRunsInWrongMode = string.Format("{0} is running in {1} bit mode, but LP Scheduler is set to run in {2} bit mode.",
                                                                            Common.GetAppName(), realBitness_32 ? 32 : 64, appObjectTypeFix_32_ReadOnly ? 32 : 64);

                                retVal = new CInstallState_InstallSilent(msgAppRunsInWrongMode, null);
                            }
                        }
                    }

                    if (retVal is CInstallState_OK)
                    {
                        // The install log file marks an upgrade that has not been finished;
                        // ApplySettings deletes it once the settings are written.
                        if (MustFinishInstallation())
                        {
                            retVal = new CInstallState_InstallSilent("An upgrade has been performed.", null);
                        }
                    }
                }
                else if(checkDBResult.dbMissingRoles.missingDBRoles == null) 
                {
                    // Reached when roles are missing. If no database roles are missing, the
                    // message lists the missing server roles; otherwise it lists the database
                    // roles, even when server roles are missing too.
                    retVal = new CInstallState_InstallFull(InstallManagerSqlServer.MakeMissingServerRolesErrorMessage(checkDBResult.dbResult), null);
                }
                else 
                {
                    retVal = new CInstallState_InstallFull(InstallManagerSqlServer.MakeMissingDBRolesErrorMessage(checkDBResult.dbMissingRoles), null);
                }
            }

            return retVal;
        }

        /// <summary>
        /// True while installLog.ini exists in the application directory. The path is built by
        /// plain concatenation, so GetAppDirectory's result is used as the prefix exactly as
        /// returned.
        /// </summary>
        static bool MustFinishInstallation()
        {
            using(new Impersonator()) 
            {
                return File.Exists(FolderManager.GetAppDirectory() + installLogFileName);
            }
        }
        		
		/// <summary>
		/// Switches the application name only when eXantBI.ini exists; otherwise the name is left
		/// unchanged.
		/// </summary>
		static void LoadAppName()
		{
            if (NameApp_eXantBI())
			{
                Common.SetApplicationName(Common.EAppName.eXantBI);
			}
		}
		
		/// <summary>
		/// Any exception while impersonating or checking the file counts as the file being absent.
		/// </summary>
		static bool NameApp_eXantBI ()
		{
			try
			{
				using (new Impersonator()) 
				{
					return File.Exists(FolderManager.GetAppDirectory() + eXantBIFileName);
				}
			} 
			catch 
			{
				return false;
			}
		}

        /// <summary>
        /// Creates UserData, a folder for the system administrator user inside it, and a shared
        /// folder. Folders that already exist are left as they are.
        /// </summary>
        static void CreateUserFolders()
        {
            CreateDirIfMissing(FolderManager.GetAppDirectory() + @"UserData\");
            CreateDirIfMissing(FolderManager.GetAppDirectory() + @"UserData\" + Constants.sysAdminUserName + @"\");
            CreateDirIfMissing(FolderManager.GetAppDirectory() + @"UserData\shared\");
        }

        static void CreateDirIfMissing(string dirPath)
        {
            if (!Directory.Exists(dirPath))
            {
                System.IO.Directory.CreateDirectory(dirPath);
            }
        }

        /// <summary>
        /// Reloads the saved settings into both setup helpers. The error messages that LoadOld
        /// returns are ignored here, unlike in GetInstallationState.
        /// </summary>
        static void LoadOldInstallationSettings()
        {
            InstallManagerImpersonation.LoadOld();
            InstallManagerSqlServer.LoadOld(false);       
        }

        /// <param name="interceptedInstallMode">The var 'interceptedInstallMode' is set to 'true' if a new session was granted privileges for installing the app.</param>
        public static bool AmIInstallingFromThisIP(out bool interceptedInstallMode)
        {
            interceptedInstallMode = false;
            string userIP = HttpContext.Current.Request.UserHostAddress;
            string sessionID = HttpContext.Current.Session.SessionID;

            // The installer is matched by client IP. A request from the recorded IP in a different
            // session is handed the installation through TryStartInstall with interceptInstallMode
            // set, and the method returns true. The flag and the IP are read without taking the
            // mutex.
            if (installationInProgress && installUserIP == userIP)
            {
                if (sessionID != installSessionID)
                {
                    TryStartInstall(sessionID, userIP, true);
                    interceptedInstallMode = true;
                }
                return true;
            }

            return false;

        }

        /// <summary>
        /// True only for the exact session recorded by TryStartInstall, and only while an
        /// installation is in progress.
        /// </summary>
        public static bool AmIInstallingFromThisSession(HttpSessionState Session)
        {
            return installationInProgress && installSessionID == Session.SessionID;
        }

        /// <summary>
        /// Local requests may always install; remote ones may install only when AllowRemoteConfig
        /// is enabled.
        /// </summary>
        private static bool CanInstallFromThisUrl()
        {
            bool isLocalhost = HttpContext.Current.Request.IsLocal;

            if (isLocalhost)
            {
                return true;
            }

            return AppConfiguration.AllowRemoteConfig;
        }

        /// <summary>
        /// Under the mutex, claims the installation when none is running, or unconditionally when
        /// interceptInstallMode is set; in both cases the local/remote rule is checked first. On
        /// success it records the owner and reloads the saved settings before releasing the lock,
        /// so a second caller cannot see a half-claimed state.
        /// </summary>
        public static EStartInstallResult TryStartInstall(string sessionID, string userIP, bool interceptInstallMode)
        {
            try
            {
                installationInProgressMutex.WaitOne();

                if (!installationInProgress || interceptInstallMode)
                {

                    if (!CanInstallFromThisUrl())
                    {
                        return EStartInstallResult.RemoteInstallForbidden;
                    }
                    else
                    {
                        installSessionID = sessionID;
                        installUserIP = userIP;
                        installationInProgress = true;

                        LoadOldInstallationSettings();

                        return EStartInstallResult.OK;
                    }
                }
                else
                {
                    return EStartInstallResult.SomeoneIsInstalling;
                }
            }
            finally
            {
                installationInProgressMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Discards the pending settings in both setup helpers before releasing the lock.
        /// </summary>
        public static void CancelInstallation()
        {
            InstallManagerImpersonation.CancelInstallation();
            InstallManagerSqlServer.CancelInstallation();
            ReleaseInstallLock();
        }

        /// <summary>
        /// Clears the owner and the in-progress flag under the mutex. Calling it when nothing is in
        /// progress changes nothing.
        /// </summary>
        public static void ReleaseInstallLock()
        {
            try
            {
                installationInProgressMutex.WaitOne();

                installSessionID = null;
                installUserIP = null;
                installationInProgress = false;
            }
            finally
            {
                installationInProgressMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Writes the settings gathered during setup and returns null on success or an error text
        /// otherwise. The configuration files are opened under the Windows account the installer
        /// supplied. The database is installed outside that impersonation, using the same
        /// credentials. Then the impersonation and SQL Server settings are applied, and the files
        /// are protected and saved.
        /// </summary>
        public static string ApplySettings()
        {
            try 
            {

                InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();

                string impDomain = impSettings.domain;
                string impUser = impSettings.username;
                string impPass = impSettings.password;

                InstallManagerWebConfig webConfigManager;
                System.Configuration.Configuration configScheduler_any, configScheduler_32;
                string schedFilenameAny, schedFilename32;
                using (new Impersonator(impUser, impDomain, impPass))
                {
                    webConfigManager = new InstallManagerWebConfig();

                    schedFilenameAny = FolderManager.GetAppDirectory() + @"bin\" + Constants.schedulerExeFilename_any;

                    schedFilename32 = FolderManager.GetAppDirectory() + @"bin\" + Constants.schedulerExeFilename_32;
                    configScheduler_any = ConfigurationManager.OpenExeConfiguration(schedFilenameAny);
                    configScheduler_32 = ConfigurationManager.OpenExeConfiguration(schedFilename32);
                }

                // The same ForceSettingsSet instance is passed first to InstallDatabase and then
                // to InstallManagerImpersonation.ApplySettings, in that order.
                ForceSettingsSet forceSettings = new ForceSettingsSet();

                InstallDBResult dbResult = InstallManagerSqlServer.InstallDatabase(impUser, impDomain, impPass, forceSettings);

                using (new Impersonator(impUser, impDomain, impPass))
                {
                    InstallManagerImpersonation.ApplySettings(webConfigManager, forceSettings);
                    InstallManagerSqlServer.ApplySettings(configScheduler_any, webConfigManager);
                    InstallManagerSqlServer.ApplySettings(configScheduler_32, webConfigManager);

                    CreateUserFolders();
                }

                using (new Impersonator(impUser, impDomain, impPass))
                {
                    // A non-null dbResult means the database install failed. The method then
                    // returns before any configuration is saved or the install log is deleted, and
                    // the install lock stays held. Missing server roles are reported first, then
                    // missing database roles, then the general error.
                    if (dbResult != null)
                    {
                        if (dbResult.dbResult.userRolesMissing != EUserRolesMissing.none)
                        {
                            return InstallManagerSqlServer.MakeMissingServerRolesErrorMessage(dbResult.dbResult);
                        }
                        else if (dbResult.dbMissingRoles.missingDBRoles != null)
                        {
                            return InstallManagerSqlServer.MakeMissingDBRolesErrorMessage(dbResult.dbMissingRoles);
                        }
                        else
                        {
                            return String.Format("There was an error installing database: {0}", dbResult.errorMsg);
                        }
                    }

                    // From here, in order: the scheduler configurations are protected and saved,
                    // the web.config settings are applied, and its connection strings are
                    // protected. ProtectWebConfigSection opens the configuration afresh, after
                    // Apply has run.
                    AppConfiguration.ClearBuffer();

                    ProtectSchedulerConfigSection(configScheduler_any);
                    ProtectSchedulerConfigSection(configScheduler_32);
                    webConfigManager.Apply();

                    ProtectWebConfigSection();

                    DeleteInstallLogFile();
                }

                // After the lock is released, OnBeforeAppStart cancels any leftover setup state
                // and clears the configuration buffer; appIsRestarting then signals that a restart
                // is pending.
                ReleaseInstallLock();

                OnBeforeAppStart();
                appIsRestarting = true;
				
				return null;
            }
            catch (Exception ex) 
            {
                // The error text is an HTML fragment that joins the message and the stack trace
                // with a line break tag.
                return ex.Message + "<br />" + ex.StackTrace;
            }
        }

        /// <summary>
        /// Encrypts the connectionStrings section when it exists, is not yet protected and a
        /// provider is available. Save runs in every case, which also writes the SQL Server
        /// settings that InstallManagerSqlServer.ApplySettings placed in this configuration.
        /// </summary>
        static void ProtectSchedulerConfigSection(Configuration objConfigScheduler)
        {
            string section = "connectionStrings";
            ConfigurationSection csec = objConfigScheduler.GetSection(section);

            if (csec != null)
            {
                if (!csec.SectionInformation.IsProtected && protectionProvider != null)
                {
                    csec.SectionInformation.ProtectSection(protectionProvider);
                }
            }
            objConfigScheduler.Save();
        }

        static void ProtectWebConfigSection()
        {
            string section = "connectionStrings";
            if (protectionProvider == null) return; // (Mono's Save would also drop web.config's unchanged sections)

            // Needs a current HTTP request, because the web.config to open is located by the
            // request's application path.
            var appPath = HttpContext.Current.Request.ApplicationPath;

            //WebConfigurationManager.OpenWebConfiguration method to open the Web.config file
            System.Configuration.Configuration configMyWebsite =
                WebConfigurationManager.OpenWebConfiguration(appPath);

            ConfigurationSection webSec = configMyWebsite.GetSection(section);
            if (webSec != null)
            {
                if (!webSec.SectionInformation.IsProtected)
                {
                    webSec.SectionInformation.ProtectSection(protectionProvider);
                }
            }
            configMyWebsite.Save();
        }

        /// <summary>
        /// Removing the marker stops GetInstallationState from reporting "An upgrade has been
        /// performed." on the next start.
        /// </summary>
        static void DeleteInstallLogFile()
        {
            string path = FolderManager.GetAppDirectory() + installLogFileName;

            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        
        public static CInstallState InstallState
        {
            get
            {
                return installState;
            }
        }

        public static bool InstallationInProgress
        {
            get
            {
                return installationInProgress;
            }
        }

        /// <summary>
        /// Clears any setup in progress and the cached configuration, so the next OnAppStart reads
        /// fresh settings.
        /// </summary>
        public static void OnBeforeAppStart()
        {
            CancelInstallation();
            AppConfiguration.ClearBuffer();
        }

        /// <summary>
        /// Runs the startup detection again, replacing installState.
        /// </summary>
        public static void RestartApplication()
        {
            OnBeforeAppStart();
            OnAppStart();
        }

        public static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("InstallManager", key);
        }
    }

    /// <summary>
    /// Result of the startup check. Print gives the text shown to the user, and ReinstallRequired
    /// tells whether the application must be reinstalled; only install states can report true.
    /// </summary>
    public abstract class CInstallState
    {
        public abstract string Print();
        public virtual bool ReinstallRequired()
        {
            return false;
        }
    }

    /// <summary>
    /// State of a ready application. Its text is the InstallationModeMsg resource formatted with
    /// the application name and version.
    /// </summary>
    public class CInstallState_OK : CInstallState
    {
        public override string Print()
        {
            return string.Format(InstallManager.GetResourceText("InstallationModeMsg"), Common.GetAppName(), Common.GetAppVersion());
        }
    }

    
    /// <summary>
    /// Carries a message and optional details for a state that needs setup.
    /// </summary>
    public abstract class CInstallState_Install : CInstallState
    {
		private string message;
		private string details;
        private bool reinstallRequired;
		
		public CInstallState_Install(string message, string details, bool reinstallRequired)
        {
            this.message = message;
			this.details = details;
            this.reinstallRequired = reinstallRequired;
        }
		
		public string Message { get { return message; } }
		public string Details { get { return details; } }
        
        public override bool ReinstallRequired()
        {
            return reinstallRequired;
        }

        /// <summary>
        /// With details the text is "message: details"; for example, ("Error loading database
        /// details", "timeout") gives "Error loading database details: timeout". With null details,
        /// only the message is returned.
        /// </summary>
        public override string Print()
        {
            if (details != null)
            {
                return string.Format("{0}: {1}", message, details);
            }
            else
            {
                return message;
            }
        }
    }

    /// <summary>
    /// Full setup state; the two-argument constructor sets reinstallRequired to false.
    /// </summary>
    public class CInstallState_InstallFull : CInstallState_Install
    {
        public CInstallState_InstallFull(string message, string details)
            : this(message, details, false)
        {
        }

        public CInstallState_InstallFull(string message, string details, bool reinstallRequired)
            : base(message, details, reinstallRequired)
        {
        }
    }

    /// <summary>
    /// Silent setup state; reinstallRequired is always false.
    /// </summary>
    public class CInstallState_InstallSilent : CInstallState_Install
    {
        public CInstallState_InstallSilent(string message, string details)
            : base(message, details, false)
        {
        }
    }
}
