/*
 * Installs, checks and upgrades the SQL Server database behind the web application. Connection
 * settings are read from web.config or the scheduler's exe config and checked by
 * SetInstallSqlServerSettings: server reachability or database list, server roles, server version,
 * database roles and login mode. On success the settings are stored in the ASP.NET session under
 * SKeys.InstallSqlServerSettings, where InstallDatabase, MakeConnectionString, ConfigureDBRights
 * and some upgrade steps read them later, so a successful check must run earlier in the same
 * session. InstallDatabase runs CheckDatabase and then either creates the database or maps the
 * stored version string to an EDatabaseState. For an upgrade it runs every later step in one
 * transaction, stamps the new version and re-grants rights. The role, version and mode checks open
 * NT-auth connections while impersonating the account from the install or stored impersonation
 * settings.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace eXPorter2Logic
{
    /// <summary>
    /// Stateless static helper. The shared state lives in the session entry for the install
    /// settings and in the configuration files it reads or edits, so calls from different requests
    /// see the same data only through the session.
    /// </summary>
    public class InstallManagerSqlServer
    {
        /// <summary>
        /// Win32 call behind the private GetComputerName wrapper. The returned machine name is used
        /// to build a local ASPNET account candidate when rights are set up for Windows
        /// authentication.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern bool GetComputerName([MarshalAs(UnmanagedType.LPTStr)] StringBuilder name, ref ulong size);

        public static string MakeMissingServerRolesErrorMessage(DBUserRolesResult dbResult)
        {
            string result = string.Format("User {0}\\{1} doesn't have the following server roles: ", dbResult.domain, dbResult.username);

            switch (dbResult.userRolesMissing)
            {
                case EUserRolesMissing.both:
                    return result + "securityadmin, dbcreator.";
                case EUserRolesMissing.dbCreator:
                    return result + "dbcreator.";
                case EUserRolesMissing.securityAdmin:
                    return result + "securityadmin.";
            }

            return null;
        }

        /// <summary>
        /// Builds the database-role message by appending each missing role followed by ", " and
        /// then ending with a period. Example: [db_datareader, db_datawriter] gives "...all of the
        /// following roles: db_datareader, db_datawriter.". The list must be non-null, because it
        /// is enumerated directly.
        /// </summary>
        public static string MakeMissingDBRolesErrorMessage(DBMissingRoles dbMissingRoles)
        {
            string result = string.Format("User {0}\\{1} doesn't have sufficient database rights. Please grant the user db_owner role or all of the following roles: ", dbMissingRoles.domain, dbMissingRoles.username);
            StringBuilder sb = new StringBuilder(result);

            string sep = ", ";
            foreach (string missingDBRole in dbMissingRoles.missingDBRoles)
            {
                sb.Append(missingDBRole);
                sb.Append(sep);
            }
            // Removes the separator left after the last role. It is skipped for an empty list so
            // that no text before the list is cut off; in that case the message ends in ": .".
            if (dbMissingRoles.missingDBRoles.Count > 0)
            {
                sb.Remove(sb.Length - sep.Length, sep.Length);
            }
            sb.Append(".");

            return sb.ToString();
        }

        /// <summary>
        /// Re-checks the connection already stored in web.config as a full check, not server-only,
        /// and also requires the named database to exist. It returns null on success, and as a side
        /// effect the parsed settings are put in the session.
        /// </summary>
        public static string LoadOld(bool justCheckingOnStartup)
        {
            SqlServerSettings settings = GetOldSqlServerSettings_webConfig();

            return InstallManagerSqlServer.SetInstallSqlServerSettings(settings, false, true, justCheckingOnStartup);
        }

        /// <summary>
        /// Reads the stored string through GetOldConnectionString_webconfig and hands it to
        /// SqlServerSettings.ParseConnectionString. That reader yields null both when no entry
        /// exists and when web.config cannot be opened.
        /// </summary>
        public static SqlServerSettings GetOldSqlServerSettings_webConfig()
        {
            string oldConnectionString = GetOldConnectionString_webconfig();

            return SqlServerSettings.ParseConnectionString(oldConnectionString);
        }

        /// <summary>
        /// Same as the web.config variant, but reads the configuration of the scheduler executable
        /// built for any CPU.
        /// </summary>
        public static SqlServerSettings GetOldSqlServerSettings_scheduler_any()
        {
            string oldConnectionString = GetOldConnectionString_scheduler(false);

            return SqlServerSettings.ParseConnectionString(oldConnectionString);
        }

        /// <summary>
        /// Reads the configuration of the 32-bit scheduler executable instead of the any-CPU one.
        /// </summary>
        public static SqlServerSettings GetOldSqlServerSettings_scheduler_32()
        {
            string oldConnectionString = GetOldConnectionString_scheduler(true);

            return SqlServerSettings.ParseConnectionString(oldConnectionString);
        }

        /// <summary>
        /// Returns the settings stored by a successful SetInstallSqlServerSettings in the current
        /// session. It returns null if nothing is stored or if the stored object is of another
        /// type, because of the "as" cast. Needs an HTTP context with session state, since Session
        /// is used without a check.
        /// </summary>
        public static SqlServerSettings GetInstallSqlServerSettings()
        {
            var stuff = HttpContext.Current.Session[SKeys.InstallSqlServerSettings] as SqlServerSettings;

            return stuff;
        }

        /// <summary>
        /// Clears the session entry so that later GetInstallSqlServerSettings calls return null.
        /// Unlike CancelInstallation, it does not first check that a session exists.
        /// </summary>
        public static void ResetInstallSqlServerSettings()
        {
            HttpContext.Current.Session[SKeys.InstallSqlServerSettings] = null;
        }

        /// <summary>
        /// Decides whether a server is reachable by opening a connection with a made-up SQL login.
        /// A successful open, or a login-failure error, both mean the server answered and give
        /// true. Any other error, such as network failure or an unknown instance, gives false.
        /// </summary>
        public static bool TestIfServerExists(string server)
        {
            // Tries to start the instance first. The result is ignored, so a failed start only
            // matters if the following connection attempt also fails.
            StartServerIfStopped(server);

            // No database is named, so the attempt reaches only the server-level login stage.
            string cstring = string.Format("Data Source={0}; User ID=anonymous; Password=anonymous;", server);
            using (SqlConnection conn = new SqlConnection(cstring))
            {
                bool res = true;
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // The outcome depends on the message text: these two prefixes mean the server
                    // took part in a login exchange, so res stays true. The comparison is against
                    // the English wording of these client messages and ignores case.
                    if (!ex.Message.StartsWith("Login failed for user", StringComparison.InvariantCultureIgnoreCase)
                        && !ex.Message.StartsWith("A connection was successfully established with the server, but then an error occurred during the login process", StringComparison.InvariantCultureIgnoreCase))
                    {
                        res = false;
                    }
                }
                // Close errors are ignored; the using block disposes the connection afterwards in
                // any case.
                try
                {
                    conn.Close();
                }
                catch
                {
                }
                return res;
            }
        }

        /// <summary>
        /// Checks the settings stage by stage and returns null on success or the first error
        /// message; each later stage runs only while errorMsg is still null. Order: server
        /// reachability (serverOnly) or database listing with the chosen credentials, database
        /// existence when dbMustExist, server roles, server version, database roles, login mode,
        /// then storing the settings in the session. Example: serverOnly = true skips the database
        /// list, database roles and login mode, but still checks server roles and version.
        /// </summary>
        public static string SetInstallSqlServerSettings(SqlServerSettings settings, bool serverOnly, bool dbMustExist, bool justCheckingOnStartup)
        {
            // Returned unchanged when settings is null; every other path resets it to null first.
            string errorMsg = "There are no SQLServer settings.";

            if (settings != null)
            {
                errorMsg = null;

                if (serverOnly)
                {
                    if (!TestIfServerExists(settings.server))
                    {
                        errorMsg = "The specified server doesn't exist.";
                    }
                }
                else
                {
                    // Filled by GetDatabases and read only when that call returned null, meaning
                    // no error.
                    List<string> dbs;
                    // Lists databases as the process identity for Windows auth and with the given
                    // SQL login for SQL auth. Any other mode is treated as the impersonation mode.
                    if (settings.security == SqlServerSettings.ESecurity.windowsAuth)
                    {
                        errorMsg = SqlServerList.GetDatabases(out dbs, settings.server);
                    }
                    else if (settings.security == SqlServerSettings.ESecurity.sqlAuth)
                    {
                        errorMsg = SqlServerList.GetDatabases(out dbs, settings.server, settings.username, settings.password);
                    }
                    else
                    {
                        // With a session, it uses the impersonation account entered during
                        // installation if there is one, and otherwise the current identity.
                        if (HttpContext.Current.Session != null)
                        {
                            InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
                            if (impSettings != null)
                            {
                                string userDomain = impSettings.domain;
                                string userName = impSettings.username;
                                string userPassword = impSettings.password;
                                using (new Impersonator(userName, userDomain, userPassword))
                                {
                                    errorMsg = SqlServerList.GetDatabases(out dbs, settings.server);
                                }
                            }
                            else
                            {
                                errorMsg = SqlServerList.GetDatabases(out dbs, settings.server);
                            }
                        }
                        else
                        {
                            // Without a session, it tries the default Impersonator first. If
                            // listing fails under it, the listing is retried once as the current
                            // identity, and only the second error is kept.
                            using (new Impersonator())
                            {
                                errorMsg = SqlServerList.GetDatabases(out dbs, settings.server);
                            }

                            if (errorMsg != null)
                            {
                                errorMsg = SqlServerList.GetDatabases(out dbs, settings.server);
                            }
                        }
                    }

                    // The database list is only consulted when listing succeeded.
                    if (errorMsg == null)
                    {
                        if (dbMustExist)
                        {
                            if (!Utils.ListOfStringContains(dbs, settings.databaseName))
                            {
                                errorMsg = "The selected database doesn't exist.";
                            }
                        }
                    }
                }

                // Server roles are checked over a server-level NT-auth connection under the
                // impersonation account chosen inside CheckUserServerRoles. Exceptions become the
                // error text, with the stack trace appended.
                if (errorMsg == null)
                {
                    try
                    {
                        string connStringWithoutDBAndWithNTAuth = MakeConnectionStringUsingNTAuth(settings.server, null);
                        // justCheckingOnStartup is passed through so that the startup path can
                        // ignore missing roles, depending on configuration.
                        DBUserRolesResult dbResult = CheckUserServerRoles(connStringWithoutDBAndWithNTAuth, justCheckingOnStartup);
                        if (dbResult.userRolesMissing != EUserRolesMissing.none)
                        {
                            errorMsg = MakeMissingServerRolesErrorMessage(dbResult);
                        }
                    }
                    catch (Exception ex)
                    {
                        errorMsg = ex.Message + " " + ex.StackTrace;
                    }
                }

                // Version check: CheckDBVersion returns null for major version 9 and above, and
                // otherwise returns a message.
                if (errorMsg == null)
                {
                    try
                    {
                        string connStringWithoutDBAndWithNTAuth = MakeConnectionStringUsingNTAuth(settings.server, null);
                        errorMsg = CheckDBVersion(connStringWithoutDBAndWithNTAuth);
                    }
                    catch (Exception ex)
                    {
                        errorMsg = ex.Message + " " + ex.StackTrace;
                    }
                }

                // Database roles need the database itself, so this stage is skipped for
                // serverOnly. If it throws, for example because the database does not exist yet,
                // the error is reported only when dbMustExist; otherwise the stage counts as
                // passed.
                if (errorMsg == null && !serverOnly)
                {
                    try
                    {
                        string connStringWithDBAndWithNTAuth = MakeConnectionStringUsingNTAuth(settings.server, settings.databaseName);
                        DBMissingRoles dbResult = CheckUserDBRoles(connStringWithDBAndWithNTAuth);
                        // A non-null list means at least one required role is lacking and db_owner
                        // is not held.
                        if (dbResult.missingDBRoles != null)
                        {
                            errorMsg = MakeMissingDBRolesErrorMessage(dbResult);
                        }
                    }
                    catch (Exception ex)
                    {
                        if (dbMustExist)
                        {
                            errorMsg = ex.Message + " " + ex.StackTrace;
                        }
                    }
                }

                if (errorMsg == null && !serverOnly)
                {
                    // True only for Windows auth; impersonation mode and SQL auth are both passed
                    // as non-NT.
                    var security = settings.security == SqlServerSettings.ESecurity.windowsAuth;
                    errorMsg = CheckLoginMethod(settings.server, security);
                }

                // Only a fully successful check is stored. A failed check leaves any earlier
                // session value in place.
                if (errorMsg == null)
                {
                    if (HttpContext.Current.Session != null)
                    {
                        HttpContext.Current.Session[SKeys.InstallSqlServerSettings] = settings;
                    }
                }
            }

            return errorMsg;
        }

        /// <summary>
        /// Writes the connection string built from the session settings into the scheduler
        /// configuration and into web.config, both under ConnectionStrings.newKey. Requires
        /// settings in the session, because MakeConnectionString dereferences them. The scheduler
        /// Configuration object is only changed here; this method makes no Save call on it.
        /// </summary>
        public static void ApplySettings(System.Configuration.Configuration objConfigScheduler, InstallManagerWebConfig webConfigManager)
        {
            SetConnectionStringToScheduler(objConfigScheduler, MakeConnectionString());

            webConfigManager.SetConnectionString(MakeConnectionString(), ConnectionStrings.newKey);
        }

        /// <summary>
        /// Adds the entry with the System.Data.SqlClient provider name when the key is absent.
        /// Otherwise it overwrites only the connection string of the existing entry and leaves its
        /// other attributes unchanged.
        /// </summary>
        private static void SetConnectionStringToScheduler(System.Configuration.Configuration objConfigScheduler, string connString)
        {
            var connStringValue = objConfigScheduler.ConnectionStrings.ConnectionStrings[ConnectionStrings.newKey];
            if (connStringValue == null)
            {
                var newConnString = new ConnectionStringSettings(ConnectionStrings.newKey, connString, "System.Data.SqlClient");
                objConfigScheduler.ConnectionStrings.ConnectionStrings.Add(newConnString);
            }
            else
            {
                connStringValue.ConnectionString = connString;
            }
        }

        /// <summary>
        /// Prefers the entry under ConnectionStrings.newKey and falls back to oldKey, so a config
        /// written with either key still loads. Any exception while opening the application's
        /// web.config is swallowed and yields null, the same result as no entry.
        /// </summary>
        public static string GetOldConnectionString_webconfig()
        {
            try
            {
                System.Configuration.Configuration objConfig = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
                var connStringValue = objConfig.ConnectionStrings.ConnectionStrings[ConnectionStrings.newKey];
                if (connStringValue != null)
                {
                    return connStringValue.ConnectionString;
                }
                else
                {
                    connStringValue = objConfig.ConnectionStrings.ConnectionStrings[ConnectionStrings.oldKey];
                    if (connStringValue != null)
                    {
                        return connStringValue.ConnectionString;
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Reads the scheduler executable's configuration from the application's bin folder; the
        /// flag picks the 32-bit or the any-CPU file name. Returns null when the config file does
        /// not exist (HasFile false), when neither key is present, or on any exception.
        /// </summary>
        public static string GetOldConnectionString_scheduler(bool use32BitMode)
        {
            try
            {
                string schedulerExeName;
                if (use32BitMode)
                {
                    schedulerExeName = FolderManager.GetAppDirectory() + "bin\\" + Constants.schedulerExeFilename_32;
                }
                else
                {
                    schedulerExeName = FolderManager.GetAppDirectory() + "bin\\" + Constants.schedulerExeFilename_any;
                }

                // OpenExeConfiguration expects the path of the executable itself; the .config file
                // next to it is what gets loaded.
                System.Configuration.Configuration objConfig = ConfigurationManager.OpenExeConfiguration(schedulerExeName);
                if (objConfig != null && objConfig.HasFile)
                {
                    var connStringValue = objConfig.ConnectionStrings.ConnectionStrings[ConnectionStrings.newKey];
                    if (connStringValue != null)
                    {
                        return connStringValue.ConnectionString;
                    }
                    else
                    {
                        connStringValue = objConfig.ConnectionStrings.ConnectionStrings[ConnectionStrings.oldKey];
                        if (connStringValue != null)
                        {
                            return connStringValue.ConnectionString;
                        }
                    }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Checks the server roles of the impersonated account over an NT-auth connection.
        /// Impersonation settings come from the install session first and from the stored settings
        /// second; with neither it throws. The account passes with sysadmin, or with both
        /// securityadmin and dbcreator. It throws if the query returns no row.
        /// </summary>
        private static DBUserRolesResult CheckUserServerRoles(string connStringWithoutDBAndWithNTAuth, bool justCheckingOnStartup)
        {
            InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
            if (impSettings == null)
            {
                impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
            }

            if (impSettings != null)
            {
                string userDomain = impSettings.domain;
                string userName = impSettings.username;
                string userPassword = impSettings.password;
                // The NT-auth connection authenticates as the impersonated Windows account, so the
                // roles checked are that account's roles, not the web process's roles.
                using (new Impersonator(userName, userDomain, userPassword))
                {
                    using (SqlConnection conn = new SqlConnection(connStringWithoutDBAndWithNTAuth))
                    {
                        SqlDataReader dataReader = null;
                        try
                        {
                            conn.Open();
                            SqlCommand cmd = conn.CreateCommand();
                            cmd.CommandTimeout = 3600;
                            // IS_SRVROLEMEMBER returns 1 for membership. Only the value 1 counts
                            // as membership below.
                            cmd.CommandText = "SELECT IS_SRVROLEMEMBER('securityadmin'), IS_SRVROLEMEMBER('dbcreator'), IS_SRVROLEMEMBER('sysadmin');";
                            dataReader = cmd.ExecuteReader();
                            if (dataReader.HasRows)
                            {
                                dataReader.Read();
                                bool securityadmin = dataReader.GetInt32(0) == 1;
                                bool dbcreator = dataReader.GetInt32(1) == 1;
                                bool sysadmin = dataReader.GetInt32(2) == 1;
                                EUserRolesMissing userRolesMissing;
                                // Example: securityadmin = 1, dbcreator = 0, sysadmin = 0 fails
                                // the first two tests and the !securityadmin test, so it reaches
                                // the last branch and reports dbCreator as missing.
                                if (sysadmin || (securityadmin && dbcreator))
                                {
                                    userRolesMissing = EUserRolesMissing.none;
                                }
                                else if (!securityadmin && !dbcreator)
                                {
                                    userRolesMissing = EUserRolesMissing.both;
                                }
                                else if (!securityadmin)
                                {
                                    userRolesMissing = EUserRolesMissing.securityAdmin;
                                }
                                else
                                {
                                    userRolesMissing = EUserRolesMissing.dbCreator;
                                }

                                // At startup, missing roles are ignored unless
                                // AppConfiguration.RequireSqlServerRolesOnStartup is set. The
                                // query still runs, so connection and query errors still surface
                                // as exceptions.
                                if (justCheckingOnStartup && !AppConfiguration.RequireSqlServerRolesOnStartup)
                                {
                                    return new DBUserRolesResult(EUserRolesMissing.none, userDomain, userName);
                                }
                                else
                                {
                                    return new DBUserRolesResult(userRolesMissing, userDomain, userName);
                                }
                            }
                            else
                            {
                                throw new Exception("No rows returned while checking user server roles.");
                            }
                        }
                        finally
                        {
                            // The explicit cleanup closes the reader before the connection. The
                            // surrounding using then disposes the connection a second time.
                            if (dataReader != null)
                            {
                                dataReader.Close();
                                dataReader.Dispose();
                            }
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Impersonation settings are invalid while checking User Server Roles.");
            }
        }

        /// <summary>
        /// Reads the server product version under impersonation and accepts major version 9 or
        /// higher. It returns null on acceptance; every other outcome returns a message prefixed
        /// with the 2005-or-newer sentence. Example: "10.50.1600.1" gives major 10 and null.
        /// "8.00.2039" gives "The SQL Server database version needs to be 2005 or newer. The
        /// database version is unsupported: 8".
        /// </summary>
        private static string CheckDBVersion(string connStringWithoutDBAndWithNTAuth)
        {
            string res = null;

            InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
            if (impSettings == null)
            {
                impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
            }
            if (impSettings != null)
            {
                string userDomain = impSettings.domain;
                string userName = impSettings.username;
                string userPassword = impSettings.password;
                using (new Impersonator(userName, userDomain, userPassword))
                {
                    using (SqlConnection conn = new SqlConnection(connStringWithoutDBAndWithNTAuth))
                    {
                        conn.Open();
                        SqlCommand cmd = conn.CreateCommand();
                        cmd.CommandTimeout = 3600;
                        // SERVERPROPERTY('productversion') returns a dotted string; only the part
                        // before the first dot is parsed.
                        cmd.CommandText = "SELECT SERVERPROPERTY('productversion');";
                        using (SqlDataReader dataReader = cmd.ExecuteReader())
                        {
                            if (dataReader.HasRows)
                            {
                                dataReader.Read();
                                string value = dataReader.GetString(0);
                                if (!String.IsNullOrEmpty(value))
                                {
                                    string[] parts = value.Split('.');
                                    if (parts.Length > 0)
                                    {
                                        string majorVerStr = parts[0];
                                        int majorVer;
                                        if (int.TryParse(majorVerStr, out majorVer))
                                        {
                                            if (majorVer >= 9)
                                            {
                                                return null;
                                            }
                                            else
                                            {
                                                res = string.Format("The database version is unsupported: {0}", majorVer);
                                            }
                                        }
                                        else
                                        {
                                            res = string.Format("Invalid value returned while checking database version: {0}", value);
                                        }
                                    }
                                    else
                                    {
                                        res = "Empty value returned while checking database version.";
                                    }
                                }
                                else
                                {
                                    res = "No value returned while checking database version.";
                                }
                            }
                            else
                            {
                                res = "No rows returned while checking database version.";
                            }
                        }
                    }
                }

                // Reached only when the version was not accepted, because acceptance returns
                // early. The specific reason found above follows the general sentence.
                res = string.Format("The SQL Server database version needs to be 2005 or newer. {0}", res);

                return res;
            }
            else
            {
                throw new Exception("Impersonation settings are invalid while checking User Server Roles.");
            }
        }

        /// <summary>
        /// Checks database roles inside the target database, so the connection string must name it.
        /// db_owner alone passes, and so does holding all four of db_accessadmin, db_datareader,
        /// db_datawriter and db_securityadmin. On a pass it returns a DBMissingRoles from the
        /// parameterless constructor; callers treat a null missingDBRoles as passing. Otherwise the
        /// list names only the roles not held. Example: holding only db_datareader gives
        /// [db_accessadmin, db_datawriter, db_securityadmin].
        /// </summary>
        private static DBMissingRoles CheckUserDBRoles(string connStringWithDBAndWithNTAuth)
        {
            InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
            if (impSettings == null)
            {
                impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
            }
            if (impSettings != null)
            {
                string userDomain = impSettings.domain;
                string userName = impSettings.username;
                string userPassword = impSettings.password;
                using (new Impersonator(userName, userDomain, userPassword))
                {
                    using (SqlConnection conn = new SqlConnection(connStringWithDBAndWithNTAuth))
                    {
                        SqlDataReader dataReader = null;
                        try
                        {
                            conn.Open();
                            SqlCommand cmd = conn.CreateCommand();
                            cmd.CommandTimeout = 3600;
                            // IS_MEMBER tests the current database user against each role; 1 means
                            // member.
                            cmd.CommandText = "SELECT IS_MEMBER('db_owner'), IS_MEMBER('db_accessadmin'), IS_MEMBER('db_datareader'), IS_MEMBER('db_datawriter'), IS_MEMBER('db_securityadmin');";
                            dataReader = cmd.ExecuteReader();
                            if (dataReader.HasRows)
                            {
                                dataReader.Read();
                                bool db_owner = dataReader.GetInt32(0) == 1;
                                bool db_accessadmin = dataReader.GetInt32(1) == 1;
                                bool db_datareader = dataReader.GetInt32(2) == 1;
                                bool db_datawriter = dataReader.GetInt32(3) == 1;
                                bool db_securityadmin = dataReader.GetInt32(4) == 1;
                                if (db_owner || (db_accessadmin && db_datareader && db_datawriter && db_securityadmin))
                                {
                                    return new DBMissingRoles();
                                }
                                else
                                {
                                    // The order of the list fixes the order in which roles appear
                                    // in the error message.
                                    List<string> missingDBRoles = new List<string>();
                                    if (!db_accessadmin)
                                    {
                                        missingDBRoles.Add("db_accessadmin");
                                    }
                                    if (!db_datareader)
                                    {
                                        missingDBRoles.Add("db_datareader");
                                    }
                                    if (!db_datawriter)
                                    {
                                        missingDBRoles.Add("db_datawriter");
                                    }
                                    if (!db_securityadmin)
                                    {
                                        missingDBRoles.Add("db_securityadmin");
                                    }

                                    return new DBMissingRoles(missingDBRoles, userDomain, userName);
                                }
                            }
                            else
                            {
                                throw new Exception("No rows returned while checking user database roles.");
                            }
                        }
                        finally
                        {
                            if (dataReader != null)
                            {
                                dataReader.Close();
                                dataReader.Dispose();
                            }
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Impersonation settings are invalid while checking User Database Roles.");
            }
        }

        /// <summary>
        /// Returns the trimmed Version from eXPorterDBVersion. It returns null when that table does
        /// not exist, because the IF then produces no result set, when the table has no rows, or
        /// when the value is blank. Only the first row is read. Connection and query errors
        /// propagate to the caller.
        /// </summary>
        private static string GetCurrentDatabaseVersion(string connString)
        {
            SqlConnection conn = new SqlConnection(connString);
            SqlDataReader dataReader = null;
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = 3600;
                // The existence test keeps a database without the version table from raising an
                // error; such a database is later treated as Missing.
                cmd.CommandText =
@"IF EXISTS (SELECT * FROM dbo.sysobjects WHERE id = object_id(N'[dbo].[eXPorterDBVersion]') AND OBJECTPROPERTY(id, N'IsUserTable') = 1)
BEGIN
SELECT Version FROM dbo.eXPorterDBVersion
END
";
                dataReader = cmd.ExecuteReader();
                if (dataReader.HasRows)
                {
                    dataReader.Read();
                    string versionStr = dataReader.GetString(0).Trim();
                    if (versionStr.Length > 0)
                    {
                        return versionStr;
                    }
                }
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    dataReader.Dispose();
                }

                conn.Close();
                conn.Dispose();
            }
            return null;
        }

        public static int? ParseDBVersion(string dbVersion)
        {
            string[] parts = dbVersion.Split('.');
            int majVersion, minVersion, relVersion, buildVersion;
            // All four parts must parse; the && chain stops at the first failure.
            if (parts.Length == 4 &&
                int.TryParse(parts[0], out majVersion) &&
                int.TryParse(parts[1], out minVersion) &&
                int.TryParse(parts[2], out relVersion) &&
                int.TryParse(parts[3], out buildVersion))
            {
                int numDBVersion = buildVersion + 1000 * (relVersion + 1000 * (minVersion + 10 * majVersion));
                return numDBVersion;
            }
            return null;
        }

        /// <summary>
        /// Runs the full readiness check for InstallDatabase: server roles, database roles,
        /// authentication mode, then the stored schema version. Any exception from the role or mode
        /// checks is swallowed and reported as Missing. A database without a version table or
        /// version row is reported the same way, so callers treat unreachable or empty databases as
        /// needing creation. Only exceptions while reading the version become an error result with
        /// their message.
        /// </summary>
        public static CDatabaseCheckResult CheckDatabase(string connStringWithDB, string connStringWithoutDBUsingNTAuth, string connStringWithDBUsingNTAuth, SqlServerSettings.ESecurity security, bool justCheckingOnStartup)
        {
            try
            {
                // A database that does not exist yet usually makes CheckUserDBRoles fail to
                // connect. That exception lands in the outer catch, which is how an absent
                // database becomes Missing.
                DBUserRolesResult userServerRolesResult = CheckUserServerRoles(connStringWithoutDBUsingNTAuth, justCheckingOnStartup);
                if (userServerRolesResult.userRolesMissing == EUserRolesMissing.none)
                {
                    DBMissingRoles userDBRolesResult = CheckUserDBRoles(connStringWithDBUsingNTAuth);
                    if (userDBRolesResult.missingDBRoles == null)
                    {
                        // The mode is detected over the server-level NT-auth connection. The
                        // configured connection string is used only by CheckAuthMode, as a test
                        // connection, when the mode cannot be read.
                        bool? isMixedMode = IsServerAuthenticationMixedMode(connStringWithoutDBUsingNTAuth);
                        CDatabaseCheckResult modeCheckResult = CheckAuthMode(isMixedMode, security, connStringWithDB);
                        if (modeCheckResult != null)
                        {
                            return modeCheckResult;
                        }
                        else
                        {
                            try
                            {
                                // A null version means no version table or no row; it falls
                                // through to Missing below.
                                string curDBVersion = GetCurrentDatabaseVersion(connStringWithDB);
                                if (curDBVersion != null)
                                {
                                    return GetUpdateAction(curDBVersion);
                                }
                            }
                            catch (Exception ex)
                            {
                                return new CDatabaseCheckResult(ex.Message);
                            }
                        }
                    }
                    else
                    {
                        // Role failures are returned as their own result kinds, which
                        // InstallDatabase turns into role results rather than error text.
                        return new CDatabaseCheckResult(userDBRolesResult);
                    }
                }
                else
                {
                    return new CDatabaseCheckResult(userServerRolesResult);
                }
            }
            catch
            {
            }
            return new CDatabaseCheckResult(EDatabaseState.Missing);
        }

        /// <summary>
        /// Maps a stored version string to the oldest upgrade step still needed. An exact string
        /// match with InstallManager.appVersion means OK. Otherwise both strings are packed with
        /// ParseDBVersion, and a stored version that does not parse gives NewerOrUnknown.
        /// </summary>
        private static CDatabaseCheckResult GetUpdateAction(string curDBVersion)
        {
            if (curDBVersion == InstallManager.appVersion)
            {
                return new CDatabaseCheckResult(EDatabaseState.OK);
            }

            int? curNumDBVersion = ParseDBVersion(curDBVersion);
            // Throws InvalidOperationException if the app version string is not four integer
            // parts.
            int appNumDBVersion = ParseDBVersion(InstallManager.appVersion).Value;

            if (curNumDBVersion.HasValue && curNumDBVersion.Value < appNumDBVersion)
            {
                if (curNumDBVersion.Value <= 14015008)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_15_8);
                }
                else if (curNumDBVersion.Value <= 14015011)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_15_11);
                }
                else if (curNumDBVersion.Value <= 14015013)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_15_13);
                }
                else if (curNumDBVersion.Value <= 14015016)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_15_16);
                }
                else if (curNumDBVersion.Value <= 14015017)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_15_17);
                }
                else if (curNumDBVersion.Value <= 14015021)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_15_21);
                }
                else if (curNumDBVersion.Value <= 14016002)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_2);
                }
                else if (curNumDBVersion.Value <= 14016004)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_4);
                }
                else if (curNumDBVersion.Value <= 14016008)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_8);
                }
                else if (curNumDBVersion.Value <= 14016011)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_11);
                }
                else if (curNumDBVersion.Value <= 14016012)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_12);
                }
                else if (curNumDBVersion.Value <= 14016013)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_13);
                }
                else if (curNumDBVersion.Value <= 14016017)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_17);
                }
                else if (curNumDBVersion.Value <= 14016018)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_18);
                }
                else if (curNumDBVersion.Value <= 14016020)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_20);
                }
                else if (curNumDBVersion.Value <= 14016037)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_37);
                }
                else if (curNumDBVersion.Value <= 14016045)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_16_45);
                }
                else if (curNumDBVersion.Value <= 14017013)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_13);
                }
                else if (curNumDBVersion.Value <= 14017014)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_14);
                }
                else if (curNumDBVersion.Value <= 14017016)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_16);
                }
                else if (curNumDBVersion.Value <= 14017029)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_29);
                }
                else if (curNumDBVersion.Value <= 14017031)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_31);
                }
                else if (curNumDBVersion.Value <= 14017032)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_32);
                }
                else if (curNumDBVersion.Value <= 14017033)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_33);
                }
                else if (curNumDBVersion.Value <= 14017034)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_34);
                }
                else if (curNumDBVersion.Value <= 14017036)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_36);
                }
                else if (curNumDBVersion.Value <= 14017037)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_37);
                }
                else if (curNumDBVersion.Value <= 14017038)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_38);
                }
                else if (curNumDBVersion.Value <= 14017041)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_17_41);
                }
                else if (curNumDBVersion.Value <= 14018003)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_3);
                }
                else if (curNumDBVersion.Value <= 14018025)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_25);
                }
                else if (curNumDBVersion.Value <= 14018034)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_34);
                }
                else if (curNumDBVersion.Value <= 14018045)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_45);
                }
                else if (curNumDBVersion.Value <= 14018048)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_48);
                }
                else if (curNumDBVersion.Value <= 14018053)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_53);
                }
                else if (curNumDBVersion.Value <= 14018056)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_56);
                }
                else if (curNumDBVersion.Value <= 14018057)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_57);
                }
                else if (curNumDBVersion.Value <= 14018061)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_61);
                }
                else if (curNumDBVersion.Value <= 14018064)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_64);
                }
                else if (curNumDBVersion.Value <= 14018065)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_65);
                }
                else if (curNumDBVersion.Value <= 14018066)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_66);
                }
                else if (curNumDBVersion.Value <= 14018067)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_67);
                }
                else if (curNumDBVersion.Value <= 14018068)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_68);
                }
                else if (curNumDBVersion.Value <= 14018069)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_69);
                }
                else if (curNumDBVersion.Value <= 14018070)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_18_70);
                }
                else if (curNumDBVersion.Value <= 14019001)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_1);
                }
                else if (curNumDBVersion.Value <= 14019002)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_2);
                }
                else if (curNumDBVersion.Value <= 14019004)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_4);
                }
                else if (curNumDBVersion.Value <= 14019005)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_5);
                }
                else if (curNumDBVersion.Value <= 14019008)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_8);
                }
                else if (curNumDBVersion.Value <= 14019010)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_10);
                }
                else if (curNumDBVersion.Value <= 14019013)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_13);
                }
                else if (curNumDBVersion.Value <= 14019014)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_14);
                }
                else if (curNumDBVersion.Value <= 14019015)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_15);
                }
                else if (curNumDBVersion.Value <= 14019016)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_16);
                }
                else if (curNumDBVersion.Value <= 14019017)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_17);
                }
                else if (curNumDBVersion.Value <= 14019019)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_19);
                }
                else if (curNumDBVersion.Value <= 14019020)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_20);
                }
                else if (curNumDBVersion.Value <= 14019021)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_21);
                }
                else if (curNumDBVersion.Value <= 14019022)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_22);
                }
                else if (curNumDBVersion.Value <= 14019024)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_24);
                }
                else if (curNumDBVersion.Value <= 14019027)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_27);
                }
                else if (curNumDBVersion.Value <= 14019029)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_29);
                }
                else if (curNumDBVersion.Value <= 14019032)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_32);
                }
                else if (curNumDBVersion.Value <= 14019035)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_35);
                }
                else if (curNumDBVersion.Value <= 14019036)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_36);
                }
                else if (curNumDBVersion.Value <= 14019037)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_37);
                }
                else if (curNumDBVersion.Value <= 14019039)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_4_19_39);
                }
                else if (curNumDBVersion.Value <= 15001001)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_1);
                }
                else if (curNumDBVersion.Value <= 15001004)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_4);
                }
                else if (curNumDBVersion.Value <= 15001008)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_8);
                }
                else if (curNumDBVersion.Value <= 15001009)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_9);
                }
                else if (curNumDBVersion.Value <= 15001012)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_12);
                }
                else if (curNumDBVersion.Value <= 15001017)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_17);
                }
                else if (curNumDBVersion.Value <= 15001018)
                {
                    return new CDatabaseCheckResult(EDatabaseState.v1_5_1_18);
                }
                else
                {
                    // Older than the app but past the last step threshold: no schema script runs,
                    // and InstallDatabase only updates the version stamp.
                    return new CDatabaseCheckResult(EDatabaseState.NoAction);
                }
            }
            return new CDatabaseCheckResult(EDatabaseState.NewerOrUnknown);
        }

        /// <summary>
        /// Reads the instance's LoginMode registry value through xp_instance_regread under
        /// impersonation. The procedure returns a Value/Data row, and Data 2 means SQL Server and
        /// Windows authentication (mixed mode). Returns null when no row comes back and throws when
        /// no impersonation settings are available.
        /// </summary>
        private static bool? IsServerAuthenticationMixedMode(string connStringWithoutDBUsingNTAuth)
        {
            InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
            if (impSettings == null)
            {
                impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
            }
            if (impSettings != null)
            {
                string userDomain = impSettings.domain;
                string userName = impSettings.username;
                string userPassword = impSettings.password;
                using (new Impersonator(userName, userDomain, userPassword))
                {
                    using (SqlConnection conn = new SqlConnection(connStringWithoutDBUsingNTAuth))
                    {
                        SqlDataReader dataReader = null;
                        try
                        {
                            // The batch switches to master before calling the extended procedure,
                            // so the call does not depend on the login's default database.
                            string stmt = @"USE [master]
EXEC xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'LoginMode'
";
                            conn.Open();
                            SqlCommand cmd = conn.CreateCommand();
                            cmd.CommandTimeout = 3600;
                            cmd.CommandText = stmt;
                            dataReader = cmd.ExecuteReader();
                            if (dataReader.HasRows)
                            {
                                dataReader.Read();
                                // Column 0 holds the value name and column 1 holds the data.
                                bool mixedMode = dataReader.GetInt32(1) == 2;
                                return mixedMode;
                            }
                            else
                            {
                                return null;
                            }
                        }
                        finally
                        {
                            if (dataReader != null)
                            {
                                dataReader.Close();
                                dataReader.Dispose();
                            }
                            conn.Close();
                            conn.Dispose();
                        }
                    }
                }
            }
            else
            {
                throw new Exception("Impersonation settings are invalid while checking User Database Roles.");
            }
        }

        /// <summary>
        /// Returns true only if the connection opens; any open error gives false. The connection is
        /// closed and disposed on every path.
        /// </summary>
        private static bool CheckConnection(string connStringWithDB)
        {
            SqlConnection conn = new SqlConnection(connStringWithDB);
            try
            {
                conn.Open();
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                conn.Close();
                conn.Dispose();
            }
        }

        /// <summary>
        /// Only impAuth and sqlAuth are checked, since both log in with SQL credentials and so need
        /// mixed mode; Windows auth always returns null. Returns null when the mode is mixed, or
        /// when it is unknown and the test connection succeeds or no connection string was given.
        /// Otherwise it returns an error result carrying the explanation.
        /// </summary>
        private static CDatabaseCheckResult CheckAuthMode(bool? isMixedMode, SqlServerSettings.ESecurity security, string connStringWithDB)
        {
            if (security == SqlServerSettings.ESecurity.impAuth ||
                security == SqlServerSettings.ESecurity.sqlAuth)
            {
                string msgChange = "One option is to change the connection settings to use the default IIS user (ASPNET or Network Service). Another option is to configure the SQL Server to use Mixed mode: in the properties of your SQL Server instance, on the \"Security\" tab check the \"SQL Server and Windows Authentication mode\" option and restart the database server.";

                // Unknown mode: it falls back to actually opening the given connection to decide.
                if (!isMixedMode.HasValue)
                {
                    if (connStringWithDB != null)
                    {
                        bool connSuccess = CheckConnection(connStringWithDB);
                        if (!connSuccess)
                        {
                            string msg = "Connecting to the SQL Server using Mixed mode authentication failed. Checking the SQL Server Authentication Mode failed as well. " + msgChange;
                            return new CDatabaseCheckResult(msg);
                        }
                    }
                }
                else if (!isMixedMode.Value)
                {
                    string msg = "SQL Server Authentication Mode set to \"Windows Authentication mode\", but the connection is configured to use Mixed mode. " + msgChange;
                    return new CDatabaseCheckResult(msg);
                }
            }
            return null;
        }

        /// <summary>
        /// Installs or upgrades the database for the settings stored in the session, running the
        /// work as the given web-server account. It returns null on success, an error result on
        /// failure, or a result carrying missing server or database roles. A Missing database is
        /// created, and NewerOrUnknown is reported as an error. Any other state runs the upgrade
        /// steps and the version stamp in one transaction and then re-applies database rights.
        /// </summary>
        public static InstallDBResult InstallDatabase(string username, string domain, string password, ForceSettingsSet forceSettingsSet)
        {
            SqlServerSettings settings = InstallManagerSqlServer.GetInstallSqlServerSettings();
            string connStringWithDBAndWithNTAuth = InstallManagerSqlServer.MakeConnectionStringUsingNTAuth(settings.server, settings.databaseName);
            string connStringWithoutDBAndWithNTAuth = InstallManagerSqlServer.MakeConnectionStringUsingNTAuth(settings.server, null);

            // Everything below runs under this account. The check methods additionally impersonate
            // the stored install account for their own connections.
            using (Impersonator webServerImp = new Impersonator(username, domain, password))
            {
                // The same database-level NT-auth string is used both as the checked connection
                // and for the database-role check.
                CDatabaseCheckResult checkRes = CheckDatabase(connStringWithDBAndWithNTAuth, connStringWithoutDBAndWithNTAuth, connStringWithDBAndWithNTAuth, settings.security, false);
                // An error state from the check, such as a failure reading the version, stops here
                // with its message.
                if (checkRes.databaseState == EDatabaseState.Error)
                {
                    return InstallDBResult.CreateForError(checkRes.errorMsg);
                }

                //missing roles?
                if (checkRes.dbResult.userRolesMissing == EUserRolesMissing.none && checkRes.dbMissingRoles.missingDBRoles == null)
                {
                    // OK means the stored version string equals the app version, so nothing needs
                    // to be done.
                    EDatabaseState dbState = checkRes.databaseState;
                    if (dbState == EDatabaseState.OK)
                    {
                        return null;
                    }
                    else                        
                    {
                        // Missing also covers databases that exist but lack a version table.
                        // CreateDatabase skips CREATE DATABASE when the name already exists and
                        // still runs database.sql against it.
                        if(dbState == EDatabaseState.Missing)
                        {
                            CDatabaseCheckResult createRes = CreateDatabase(InstallManagerSqlServer.GetInstallSqlServerSettings());
                            if (createRes != null && createRes.databaseState == EDatabaseState.Error) 
                            {
                                return InstallDBResult.CreateForError(createRes.errorMsg);
                            }
                            return null;
                        }
                        else if(dbState == EDatabaseState.NewerOrUnknown)
                        {
                            try
                            {
                                // The version is read again only to put it in the message.
                                string currDBVer = GetCurrentDatabaseVersion(connStringWithDBAndWithNTAuth);
                                if(currDBVer != null)
                                {
                                    return InstallDBResult.CreateForError(String.Format("The database version is invalid: {0}.", currDBVer));
                                }
                                else
                                {
                                    return InstallDBResult.CreateForError("Unknown database version.");
                                }
                            }
                            catch (Exception ex)
                            {
                                return InstallDBResult.CreateForError(ex.Message);
                            }
                        }
                        else
                        {                                
                            // The upgrade steps and the version stamp share one command bound to
                            // one transaction, so an exception in any step rolls back all of their
                            // SQL. File-system changes made by some steps are not part of the
                            // transaction.
                            using (SqlConnection conn = new SqlConnection(BuildConnectionStringWithDBUsingNTAuth(settings.server, settings.databaseName)))
                            using (SqlCommand cmd = conn.CreateCommand())
                            {
                                cmd.CommandTimeout = 3600;
                                SqlTransaction transaction = null;
                                try
                                {
                                    conn.Open();
                                    transaction = conn.BeginTransaction();
                                    cmd.Transaction = transaction;
                                    // NoAction still stamps the app version, so the next check
                                    // sees OK.
                                    if (dbState != EDatabaseState.NoAction)
                                    {
                                        UpdateDBSchema(dbState, cmd, forceSettingsSet);
                                    }
                                    UpdateDBVersion(cmd);
                                    // Commit and Rollback both take the transaction by ref.
                                    // Rollback runs in finally on every path, so any exception
                                    // before the commit ends in rollback.
                                    TableAdapterHelper.Commit(ref transaction);
                                }
                                finally
                                {
                                    TableAdapterHelper.Rollback(ref transaction);
                                }
                            }

                            // Rights are granted after the transaction ends, on a separate
                            // connection, and only when the upgrade did not throw.
                            ConfigureDBRights(InstallManagerSqlServer.GetInstallSqlServerSettings());

                           return null;
                        }
                    }
                }
                else
                {
                    // The two role failures are told apart by whether a database-role list is
                    // present.
                    if (checkRes.dbMissingRoles.missingDBRoles == null)
                    {
                        // missing server roles
                        return new InstallDBResult(null, checkRes.dbResult);
                    }
                    else
                    {
                        // missing database roles
                        return new InstallDBResult(null, checkRes.dbMissingRoles);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the upgrade chain starting at the given state. Each case runs its step and jumps
        /// with goto case to the next newer one, ending after v1_5_1_18. Example: v1_5_1_12 runs
        /// UpdateFrom1_5_1_12, then 1_5_1_17, then 1_5_1_18. A new step needs an enum value, a
        /// threshold in GetUpdateAction, a case linked from the current last case, and its method.
        /// States without a case, such as OK or NoAction, do nothing.
        /// </summary>
        private static void UpdateDBSchema(EDatabaseState dbState, SqlCommand cmd, ForceSettingsSet forceSettingsSet)
        {
            switch(dbState)
            {
                case EDatabaseState.v1_4_15_8:
                    {
                        UpdateFrom1_4_15_8(cmd); goto case EDatabaseState.v1_4_15_11;
                    }
                case EDatabaseState.v1_4_15_11:
                    {
                        UpdateFrom1_4_15_11(cmd);
                        goto case EDatabaseState.v1_4_15_13;
                    }
                case EDatabaseState.v1_4_15_13:
                    {
                        UpdateFrom1_4_15_13(cmd);
                        goto case EDatabaseState.v1_4_15_16;
                    }
                case EDatabaseState.v1_4_15_16:
                    {
                        UpdateFrom1_4_15_16(cmd);
                        goto case EDatabaseState.v1_4_15_17;
                    }
                case EDatabaseState.v1_4_15_17:
                    {
                        UpdateFrom1_4_15_17(cmd);
                        goto case EDatabaseState.v1_4_15_21;
                    }
                case EDatabaseState.v1_4_15_21:
                    {
                        UpdateFrom1_4_15_21(cmd);
                        goto case EDatabaseState.v1_4_16_2;
                    }
                case EDatabaseState.v1_4_16_2:
                    {
                        UpdateFrom1_4_16_2(cmd);
                        goto case EDatabaseState.v1_4_16_4;
                    }
                case EDatabaseState.v1_4_16_4:
                    {
                        UpdateFrom1_4_16_4(cmd);
                        goto case EDatabaseState.v1_4_16_8;
                    }
                case EDatabaseState.v1_4_16_8:
                    {
                        UpdateFrom1_4_16_8(cmd);
                        goto case EDatabaseState.v1_4_16_11;
                    }
                case EDatabaseState.v1_4_16_11:
                    {
                        UpdateFrom1_4_16_11(cmd);
                        goto case EDatabaseState.v1_4_16_12;
                    }
                case EDatabaseState.v1_4_16_12:
                    {
                        UpdateFrom1_4_16_12(cmd);
                        goto case EDatabaseState.v1_4_16_13;
                    }
                case EDatabaseState.v1_4_16_13:
                    {
                        UpdateFrom1_4_16_13(cmd);
                        goto case EDatabaseState.v1_4_16_17;
                    }
                case EDatabaseState.v1_4_16_17:
                    {
                        UpdateFrom1_4_16_17(cmd);
                        goto case EDatabaseState.v1_4_16_18;
                    }
                case EDatabaseState.v1_4_16_18:
                    {
                        UpdateFrom1_4_16_18(cmd);
                        goto case EDatabaseState.v1_4_16_20;
                    }
                case EDatabaseState.v1_4_16_20:
                    {
                        UpdateFrom1_4_16_20(cmd);
                        goto case EDatabaseState.v1_4_16_37;
                    }
                case EDatabaseState.v1_4_16_37:
                    {
                        UpdateFrom1_4_16_37(cmd);
                        goto case EDatabaseState.v1_4_16_45;
                    }
                case EDatabaseState.v1_4_16_45:
                    {
                        UpdateFrom1_4_16_45(cmd);
                        goto case EDatabaseState.v1_4_17_13;
                    }
                case EDatabaseState.v1_4_17_13:
                    {
                        UpdateFrom1_4_17_13(cmd);
                        goto case EDatabaseState.v1_4_17_14;
                    }
                case EDatabaseState.v1_4_17_14:
                    {
                        UpdateFrom1_4_17_14(cmd);
                        goto case EDatabaseState.v1_4_17_16;
                    }
                case EDatabaseState.v1_4_17_16:
                    {
                        UpdateFrom1_4_17_16(cmd);
                        goto case EDatabaseState.v1_4_17_29;
                    }
                case EDatabaseState.v1_4_17_29:
                    {
                        UpdateFrom1_4_17_29(cmd);
                        goto case EDatabaseState.v1_4_17_31;
                    }
                case EDatabaseState.v1_4_17_31:
                    {
                        UpdateFrom1_4_17_31(cmd);
                        goto case EDatabaseState.v1_4_17_32;
                    }
                case EDatabaseState.v1_4_17_32:
                    {
                        UpdateFrom1_4_17_32(cmd);
                        goto case EDatabaseState.v1_4_17_33;
                    }
                case EDatabaseState.v1_4_17_33:
                    {
                        UpdateFrom1_4_17_33(cmd);
                        goto case EDatabaseState.v1_4_17_34;
                    }
                case EDatabaseState.v1_4_17_34:
                    {
                        UpdateFrom1_4_17_34(cmd);
                        goto case EDatabaseState.v1_4_17_36;
                    }
                case EDatabaseState.v1_4_17_36:
                    {
                        UpdateFrom1_4_17_36(cmd);
                        goto case EDatabaseState.v1_4_17_37;
                    }
                case EDatabaseState.v1_4_17_37:
                    {
                        UpdateFrom1_4_17_37(cmd);
                        goto case EDatabaseState.v1_4_17_38;
                    }
                case EDatabaseState.v1_4_17_38:
                    {
                        UpdateFrom1_4_17_38(cmd);
                        goto case EDatabaseState.v1_4_17_41;
                    }
                case EDatabaseState.v1_4_17_41:
                    {
                        UpdateFrom1_4_17_41(cmd);
                        goto case EDatabaseState.v1_4_18_3;
                    }
                case EDatabaseState.v1_4_18_3:
                    {
                        UpdateFrom1_4_18_3(cmd);
                        goto case EDatabaseState.v1_4_18_25;
                    }
                case EDatabaseState.v1_4_18_25:
                    {
                        UpdateFrom1_4_18_25(cmd);
                        goto case EDatabaseState.v1_4_18_34;
                    }
                case EDatabaseState.v1_4_18_34:
                    {
                        UpdateFrom1_4_18_34(cmd);
                        goto case EDatabaseState.v1_4_18_45;
                    }
                case EDatabaseState.v1_4_18_45:
                    {
                        UpdateFrom1_4_18_45(cmd);
                        goto case EDatabaseState.v1_4_18_48;
                    }
                case EDatabaseState.v1_4_18_48:
                    {
                        UpdateFrom1_4_18_48(cmd);
                        goto case EDatabaseState.v1_4_18_53;
                    }
                case EDatabaseState.v1_4_18_53:
                    {
                        UpdateFrom1_4_18_53(cmd);
                        goto case EDatabaseState.v1_4_18_56;
                    }
                case EDatabaseState.v1_4_18_56:
                    {
                        UpdateFrom1_4_18_56(cmd);
                        goto case EDatabaseState.v1_4_18_57;
                    }
                case EDatabaseState.v1_4_18_57:
                    {
                        UpdateFrom1_4_18_57(cmd);
                        goto case EDatabaseState.v1_4_18_61;
                    }
                case EDatabaseState.v1_4_18_61:
                    {
                        UpdateFrom1_4_18_61(cmd);
                        goto case EDatabaseState.v1_4_18_64;
                    }
                case EDatabaseState.v1_4_18_64:
                    {
                        UpdateFrom1_4_18_64(cmd);
                        goto case EDatabaseState.v1_4_18_65;
                    }
                case EDatabaseState.v1_4_18_65:
                    {
                        UpdateFrom1_4_18_65(cmd);
                        goto case EDatabaseState.v1_4_18_66;
                    }
                case EDatabaseState.v1_4_18_66:
                    {
                        UpdateFrom1_4_18_66(cmd);
                        goto case EDatabaseState.v1_4_18_67;
                    }
                case EDatabaseState.v1_4_18_67:
                    {
                        UpdateFrom1_4_18_67(cmd);
                        goto case EDatabaseState.v1_4_18_68;
                    }
                case EDatabaseState.v1_4_18_68:
                    {
                        UpdateFrom1_4_18_68(cmd);
                        goto case EDatabaseState.v1_4_18_69;
                    }
                case EDatabaseState.v1_4_18_69:
                    {
                        UpdateFrom1_4_18_69(cmd);
                        goto case EDatabaseState.v1_4_18_70;
                    }
                case EDatabaseState.v1_4_18_70:
                    {
                        UpdateFrom1_4_18_70(cmd);
                        goto case EDatabaseState.v1_4_19_1;
                    }
                case EDatabaseState.v1_4_19_1:
                    {
                        UpdateFrom1_4_19_1(cmd);
                        goto case EDatabaseState.v1_4_19_2;
                    }
                case EDatabaseState.v1_4_19_2:
                    {
                        UpdateFrom1_4_19_2(cmd);
                        goto case EDatabaseState.v1_4_19_4;
                    }
                case EDatabaseState.v1_4_19_4:
                    {
                        UpdateFrom1_4_19_4(cmd);
                        goto case EDatabaseState.v1_4_19_5;
                    }
                case EDatabaseState.v1_4_19_5:
                    {
                        UpdateFrom1_4_19_5(cmd);
                        goto case EDatabaseState.v1_4_19_8;
                    }
                case EDatabaseState.v1_4_19_8:
                    {
                        UpdateFrom1_4_19_8(cmd);
                        goto case EDatabaseState.v1_4_19_10;
                    }
                case EDatabaseState.v1_4_19_10:
                    {
                        UpdateFrom1_4_19_10(cmd);
                        goto case EDatabaseState.v1_4_19_13;
                    }
                case EDatabaseState.v1_4_19_13:
                    {
                        UpdateFrom1_4_19_13(cmd);
                        goto case EDatabaseState.v1_4_19_14;
                    }
                case EDatabaseState.v1_4_19_14:
                    {
                        UpdateFrom1_4_19_14(cmd);
                        goto case EDatabaseState.v1_4_19_15;
                    }
                case EDatabaseState.v1_4_19_15:
                    {
                        UpdateFrom1_4_19_15(cmd);
                        goto case EDatabaseState.v1_4_19_16;
                    }
                case EDatabaseState.v1_4_19_16:
                    {
                        // The only step that also receives forceSettingsSet; it adds settings
                        // there for the caller to apply.
                        UpdateFrom1_4_19_16(cmd, forceSettingsSet);
                        goto case EDatabaseState.v1_4_19_17;
                    }
                case EDatabaseState.v1_4_19_17:
                    {
                        UpdateFrom1_4_19_17(cmd);
                        goto case EDatabaseState.v1_4_19_19;
                    }
                case EDatabaseState.v1_4_19_19:
                    {
                        UpdateFrom1_4_19_19(cmd);
                        goto case EDatabaseState.v1_4_19_20;
                    }
                case EDatabaseState.v1_4_19_20:
                    {
                        UpdateFrom1_4_19_20(cmd);
                        goto case EDatabaseState.v1_4_19_21;
                    }
                case EDatabaseState.v1_4_19_21:
                    {
                        UpdateFrom1_4_19_21(cmd);
                        goto case EDatabaseState.v1_4_19_22;
                    }
                case EDatabaseState.v1_4_19_22:
                    {
                        UpdateFrom1_4_19_22(cmd);
                        goto case EDatabaseState.v1_4_19_24;
                    }
                case EDatabaseState.v1_4_19_24:
                    {
                        UpdateFrom1_4_19_24(cmd);
                        goto case EDatabaseState.v1_4_19_27;
                    }
                case EDatabaseState.v1_4_19_27:
                    {
                        UpdateFrom1_4_19_27(cmd);
                        goto case EDatabaseState.v1_4_19_29;
                    }
                case EDatabaseState.v1_4_19_29:
                    {
                        UpdateFrom1_4_19_29(cmd);
                        goto case EDatabaseState.v1_4_19_32;
                    }
                case EDatabaseState.v1_4_19_32:
                    {
                        UpdateFrom1_4_19_32(cmd);
                        goto case EDatabaseState.v1_4_19_35;
                    }
                case EDatabaseState.v1_4_19_35:
                    {
                        UpdateFrom1_4_19_35(cmd);
                        goto case EDatabaseState.v1_4_19_36;
                    }
                case EDatabaseState.v1_4_19_36:
                    {
                        UpdateFrom1_4_19_36(cmd);
                        goto case EDatabaseState.v1_4_19_37;
                    }
                case EDatabaseState.v1_4_19_37:
                    {
                        UpdateFrom1_4_19_37(cmd);
                        goto case EDatabaseState.v1_4_19_39;
                    }
                case EDatabaseState.v1_4_19_39:
                    {
                        UpdateFrom1_4_19_39(cmd);
                        goto case EDatabaseState.v1_5_1_1;
                    }
                case EDatabaseState.v1_5_1_1:
                    {
                        UpdateFrom1_5_1_1(cmd);
                        goto case EDatabaseState.v1_5_1_4;
                    }
                case EDatabaseState.v1_5_1_4:
                    {
                        UpdateFrom1_5_1_4(cmd);
                        goto case EDatabaseState.v1_5_1_8;
                    }
                case EDatabaseState.v1_5_1_8:
                    {
                        UpdateFrom1_5_1_8(cmd);
                        goto case EDatabaseState.v1_5_1_9;
                    }
                case EDatabaseState.v1_5_1_9:
                    {
                        UpdateFrom1_5_1_9(cmd);
                        goto case EDatabaseState.v1_5_1_12;
                    }
                case EDatabaseState.v1_5_1_12:
                    {
                        UpdateFrom1_5_1_12(cmd);
                        goto case EDatabaseState.v1_5_1_17;
                    }
                 case EDatabaseState.v1_5_1_17:
                    {
                        UpdateFrom1_5_1_17(cmd);
                        goto case EDatabaseState.v1_5_1_18;
                    }
                 case EDatabaseState.v1_5_1_18:
                    {
                        UpdateFrom1_5_1_18(cmd);                                              
                        // The final step ends the chain with break, so it must stay the target of
                        // the previous case's goto.
                        break;
                    }
            }
        }

        /// <summary>
        /// Overwrites the Version column of every row in eXPorterDBVersion with the app version.
        /// The value is formatted straight into the SQL text.
        /// </summary>
        private static void UpdateDBVersion(SqlCommand cmd)
        {
            ExecuteScript(cmd, new string[] { 
                String.Format("UPDATE eXPorterDBVersion SET Version='{0}'", 
                    InstallManager.appVersion) 
            });
        }

        /// <summary>
        /// Inserts the first version row for a newly created database, writing the app version as
        /// both the current and the first version.
        /// </summary>
        private static void SetDBVersion(SqlCommand cmd)
        {
            ExecuteScript(cmd, new string[] {
                String.Format("INSERT INTO eXPorterDBVersion(Version, FirstVersion) VALUES('{0}', '{0}')", 
                    InstallManager.appVersion) 
            });            
        }

        /// <summary>
        /// Runs the last schema script and then copies the demo dashboard data. A failure of the
        /// copy is ignored and does not affect the transaction.
        /// </summary>
        private static void UpdateFrom1_5_1_18(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_18.sql");

            try 
            { 
                exportImport.DemoDashboard.CopyDataDir(); 
            } 
            catch { }
        }

        /// <summary>
        /// Like most steps below, this one only runs the named script from the Install folder on
        /// the transactional command. A missing file throws and rolls back the whole upgrade.
        /// </summary>
        private static void UpdateFrom1_5_1_17(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_17.sql");
        }

        private static void UpdateFrom1_5_1_12(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_12.sql");
        }

        private static void UpdateFrom1_5_1_9(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_09.sql");
        }

        private static void UpdateFrom1_5_1_8(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_08.sql");
        }

        private static void UpdateFrom1_5_1_4(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_04.sql");
        }        

        /// <summary>
        /// The 1.5 script names pad the release part to two digits, as in from1_5_01_01.sql; the
        /// 1.4 names below use the digits without padding.
        /// </summary>
        private static void UpdateFrom1_5_1_1(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_5_01_01.sql");
        }        

        private static void UpdateFrom1_4_19_39(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_39.sql");
        }

        private static void UpdateFrom1_4_19_37(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_37.sql");
        }

        private static void UpdateFrom1_4_19_36(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_36.sql");
        }

        private static void UpdateFrom1_4_19_35(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_35.sql");
        }

        private static void UpdateFrom1_4_19_32(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_32.sql");
        }

        private static void UpdateFrom1_4_19_29(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_29.sql");
        }

        private static void UpdateFrom1_4_19_27(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_27.sql");
        }

        private static void UpdateFrom1_4_19_24(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_24.sql");
        }

        private static void UpdateFrom1_4_19_22(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_22.sql");
        }

        private static void UpdateFrom1_4_19_21(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_21.sql");
        }

        private static void UpdateFrom1_4_19_20(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_20.sql");
        }

        private static void UpdateFrom1_4_19_19(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_19.sql");
        }

        private static void UpdateFrom1_4_19_17(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_17.sql");
        }

        /// <summary>
        /// Does two best-effort migrations inside a catch-all, so an error stops the remaining work
        /// silently and the upgrade continues. First it queues settings in forceSettingsSet: the
        /// log size limit goes from 100 KB to 1000 KB, and two passwords found in web.config
        /// appSettings are carried over. Second it renames numbered log files in every user's log
        /// folder to names built from their last write time.
        /// </summary>
        private static void UpdateFrom1_4_19_16(SqlCommand cmd, ForceSettingsSet forceSettingsSet)
        {
            try
            {                
                // Only the exact value 100 is raised, so any other configured limit is kept.
                if(AppConfiguration.MaxLogSizeKB == 100)
                {
                    forceSettingsSet.Add(AppConfiguration.EConfigKey.MaxLogSizeKB, 1000);
                }
                
                // Reads web.config appSettings directly, not through AppConfiguration, to pick up
                // raw values.
                System.Configuration.AppSettingsSection webAppSettings = (AppSettingsSection)System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~").GetSection("appSettings");
                AppSettingsSection appSettings = (AppSettingsSection)webAppSettings;
                KeyValueConfigurationElement setting = null;
                setting = appSettings.Settings["ActiveDirectoryPassword"];
                if (setting != null)
                {
                    string value = setting.Value;
                    // Empty or absent values are not forwarded.
                    if(!string.IsNullOrEmpty(value))
                    {
                        forceSettingsSet.Add(AppConfiguration.EConfigKey.ActiveDirectoryPassword, value);
                    }
                }
                setting = appSettings.Settings["DecimalFixOdbcPassword"];
                if (setting != null)
                {
                    string value = setting.Value;
                    if(!string.IsNullOrEmpty(value))
                    {
                        forceSettingsSet.Add(AppConfiguration.EConfigKey.DecimalFixOdbcPassword, value);
                    }
                }
                                
                string[] logTypeNames = new string[] { "log", "importlog", "lpmainlog", "lpdetailedlog", "reportlog" }; 
                // Captures the digits just before ".txt". The exact-name check below confirms that
                // the file is named type plus number. Example: "log12.txt" for type "log" matches;
                // "logfoo12.txt" has num 12 but differs from "log12.txt" and is left alone.
                Regex regExp = new Regex("(?<num>\\d+)\\.txt", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                string usersFolder = FolderManager.GetAppDirectory() + "UserData\\";
                string[] userDirs = Directory.GetDirectories(usersFolder, "*", SearchOption.TopDirectoryOnly);
                foreach(string userDir in userDirs)
                {
                    string normUserDir = userDir.Replace("/", "\\");
                    if(!normUserDir.EndsWith("\\"))
                    {
                        normUserDir += "\\";
                    }
                    // Folders whose path ends in \shared\ are skipped.
                    if(!normUserDir.EndsWith("\\shared\\"))
                    {
                        string normUserDirLog = string.Format("{0}log\\", normUserDir);
                        if(Directory.Exists(normUserDirLog))
                        {
                            foreach(string logTypeName in logTypeNames)
                            {
                                string filePattern = string.Format("{0}*.txt", logTypeName);
                                string[] fileNames = System.IO.Directory.GetFiles(normUserDirLog, filePattern, SearchOption.TopDirectoryOnly);
                                foreach(string fileName in fileNames)
                                {
                                    Match m = regExp.Match(fileName);
                                    if(m.Success)
                                    {
                                        int num = int.Parse(m.Groups["num"].Value);
                                        FileInfo i = new FileInfo(fileName);
                                        DateTime time = i.LastWriteTime;
                                        string curFileName = Path.GetFileName(fileName);
                                        string expectedOldFileName = string.Format("{0}{1}.txt", logTypeName, num);
                                        if (curFileName.ToLower() == expectedOldFileName.ToLower())
                                        {
                                            // Example: "log3.txt" last written at time T becomes
                                            // "log" + T formatted with CLogWriter.dateTimeFormat +
                                            // ".txt" in the same folder. An existing file with
                                            // that name is deleted first, so two files with the
                                            // same write time leave only the one moved last.
                                            string timeString = string.Format("{0}{1}.txt", logTypeName, time.ToString(CLogWriter.dateTimeFormat));
                                            string fileNameType2 = string.Format("{0}{1}", normUserDirLog, timeString);
                                            if (File.Exists(fileNameType2))
                                            {
                                                File.Delete(fileNameType2);
                                            }
                                            File.Move(fileName, fileNameType2);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        private static void UpdateFrom1_4_19_15(SqlCommand cmd)
        {
            try
            {
                string[] logTypeNames = new string[] { "log", "importlog", "lpmainlog", "lpdetailedlog", "reportlog" };
                string usersFolder = FolderManager.GetAppDirectory() + "UserData\\";
                string[] userDirs = Directory.GetDirectories(usersFolder, "*", SearchOption.TopDirectoryOnly);
                foreach (string userDir in userDirs)
                {
                    string normUserDir = userDir.Replace("/", "\\");
                    if (!normUserDir.EndsWith("\\"))
                    {
                        normUserDir += "\\";
                    }
                    if (!normUserDir.EndsWith("\\shared\\"))
                    {
                        string normUserDirLog = string.Format("{0}log\\", normUserDir);
                        if (!Directory.Exists(normUserDirLog))
                        {
                            Directory.CreateDirectory(normUserDirLog);
                        }                        
                        foreach (string logTypeName in logTypeNames)
                        {
                            string filePattern = string.Format("{0}*.txt", logTypeName);
                            // Only files directly in the user folder are matched. The pattern
                            // matches by prefix, so both "log.txt" and "log7.txt" move for type
                            // "log".
                            string[] fileNames = System.IO.Directory.GetFiles(normUserDir, filePattern, SearchOption.TopDirectoryOnly);
                            foreach (string fileName in fileNames)
                            {
                                string curFileName = Path.GetFileName(fileName);
                                string fileNameType2 = string.Format("{0}{1}", normUserDirLog, curFileName);
                                if (File.Exists(fileNameType2))
                                {
                                    File.Delete(fileNameType2);
                                }
                                File.Move(fileName, fileNameType2);
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Script-only steps continue here down to 1.4.19.8.
        /// </summary>
        private static void UpdateFrom1_4_19_14(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_14.sql");
        }

        private static void UpdateFrom1_4_19_13(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_13.sql");
        }

        private static void UpdateFrom1_4_19_10(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_10.sql");            
        }

        private static void UpdateFrom1_4_19_8(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_8.sql");
        }

        /// <summary>
        /// After its script, this step copies the variable values of each schedule's most recent
        /// instance into ScheduleDefLPVar as that schedule's defaults. Schedule IDs are read into
        /// memory first, because the reader on the shared command must be closed before the same
        /// connection runs more statements.
        /// </summary>
        private static void UpdateFrom1_4_19_5(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_5.sql");

            List<int> idSchedules = new List<int>();

            cmd.CommandText = "SELECT IDSchedule FROM Schedule";
            SqlDataReader dataReader = cmd.ExecuteReader();
            while (dataReader.Read())
            {
                int id = dataReader.GetInt32(0);
                idSchedules.Add(id);
            }
            dataReader.Close();
            dataReader.Dispose();

            Dictionary<int, int> idSchedules2IdSInstLastOld = new Dictionary<int, int>();
            foreach(int idSchedule in idSchedules)
            {
                // get all instances for schedule
                cmd.CommandText = string.Format("SELECT MAX(ScheduleInstLPVariable.IDScheduleInst) AS Expr1 FROM ScheduleInstLPVariable INNER JOIN   ScheduleInst ON ScheduleInstLPVariable.IDScheduleInst = ScheduleInst.IDScheduleInst WHERE (ScheduleInst.IDSchedule = {0})", idSchedule);
                object queryRes = cmd.ExecuteScalar();
                int idSInstLastOld;
                // MAX over no rows returns DBNull, which turns into an empty string and fails
                // TryParse. Schedules without instances are therefore left out.
                if (int.TryParse((queryRes ?? "").ToString(), out idSInstLastOld))
                {
                    idSchedules2IdSInstLastOld[idSchedule] = idSInstLastOld;
                }
            }

            foreach (KeyValuePair<int, int> kvp in idSchedules2IdSInstLastOld)
            {
                int idSchedule = kvp.Key;
                int idSInstLastOld = kvp.Value;
                // INSERT ... SELECT copies every variable row of that instance, with the schedule
                // ID in place of the instance ID.
                cmd.CommandText = string.Format(@"INSERT INTO [dbo].[ScheduleDefLPVar]
   ([IDSchedule]
   ,[IDLPLine]
   ,[IDVarRuntime]
   ,[Value]
   ,[IDLPLineCopy]
   ,[IDVarRuntimeCopy])
SELECT {0}
   ,[IDLPLine]
   ,[IDVarRuntime]
   ,[Value]
   ,[IDLPLineCopy]
   ,[IDVarRuntimeCopy]
FROM [dbo].[ScheduleInstLPVariable]
WHERE [IDScheduleInst] = {1}", idSchedule, idSInstLastOld);
                cmd.ExecuteNonQuery();
            }
        }

        private static void UpdateFrom1_4_19_4(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_4.sql");
        }

        private static void UpdateFrom1_4_19_2(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_2.sql");
        }

        private static void UpdateFrom1_4_19_1(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_19_1.sql");
        }

        private static void UpdateFrom1_4_18_70(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_70.sql");
        }

        private static void UpdateFrom1_4_18_69(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_69.sql");
        }

        private static void UpdateFrom1_4_18_68(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_68.sql");
        }

        private static void UpdateFrom1_4_18_67(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_67.sql");
        }

        private static void UpdateFrom1_4_18_66(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_66.sql");
        }

        private static void UpdateFrom1_4_18_65(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_65.sql");
        }

        private static void UpdateFrom1_4_18_64(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_64.sql");
        }

        private static void UpdateFrom1_4_18_61(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_61.sql");
        }

        private static void UpdateFrom1_4_18_57(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_57.sql");
        }

        private static void UpdateFrom1_4_18_56(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_56.sql");
        }

        private static void UpdateFrom1_4_18_53(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_53.sql");
        }

        private static void UpdateFrom1_4_18_48(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_48.sql");
        }

        private static void UpdateFrom1_4_18_45(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_45.sql");
        }

        private static void UpdateFrom1_4_18_34(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_34.sql");
        }

        private static void UpdateFrom1_4_18_25(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_25.sql");
        }

        private static void UpdateFrom1_4_18_3(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_18_3.sql");
        }

        private static void UpdateFrom1_4_17_41(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_41.sql");
        }

        private static void UpdateFrom1_4_17_38(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_38.sql");
        }

        private static void UpdateFrom1_4_17_37(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_37.sql");
        }

        /// <summary>
        /// Besides its script, this step recalculates AndOrLevel for every report criterion. It
        /// reads AndOr and BracketLevel, so those columns must still exist after this script runs.
        /// </summary>
        private static void UpdateFrom1_4_17_36(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_36.sql");
            UpgradeAdvCriterias(cmd);
        }

        private static void UpdateFrom1_4_17_34(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_34.sql");
        }

        private static void UpdateFrom1_4_17_33(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_33.sql");
        }

        private static void UpdateFrom1_4_17_32(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_32.sql");
        }

        private static void UpdateFrom1_4_17_31(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_31.sql");
        }

        private static void UpdateFrom1_4_17_29(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_29.sql");
        }

        private static void UpdateFrom1_4_17_16(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_16.sql");
        }

        private static void UpdateFrom1_4_17_14(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_14.sql");
        }

        private static void UpdateFrom1_4_17_13(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_17_13.sql");
        }

        private static void UpdateFrom1_4_16_45(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_45.sql");
        }

        private static void UpdateFrom1_4_16_37(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_37.sql");
        }

        private static void UpdateFrom1_4_16_20(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_20.sql");
        }

        private static void UpdateFrom1_4_16_18(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_18.sql");
        }

        private static void UpdateFrom1_4_16_17(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_17.sql");
        }

        /// <summary>
        /// After its script, grants EXECUTE on two report routines to the account the UI uses. That
        /// is the default DB login for impAuth and the configured login for sqlAuth. For Windows
        /// auth it is NETWORK SERVICE on server editions and domain\ASPNET otherwise. Needs the
        /// install settings in the session. Grants are skipped for "sa", compared case-sensitively
        /// here.
        /// </summary>
        private static void UpdateFrom1_4_16_13(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_13.sql");

            //grant the necessary rights for the main application pool user
            SqlServerSettings settings = InstallManagerSqlServer.GetInstallSqlServerSettings();
            string uiUserName;
            if (settings.security == SqlServerSettings.ESecurity.impAuth)
            {
                uiUserName = SqlServerSettings.defDBUsername;
            }
            else if (settings.security == SqlServerSettings.ESecurity.sqlAuth)
            {
                uiUserName = settings.username;
            }
            else
            {
                if (IsWindowsServer2003orNewer())
                {
                    uiUserName = "NT AUTHORITY\\NETWORK SERVICE";
                }
                else
                {
                    // The stored impersonation settings are the fallback for getting the domain.
                    // With neither source the step throws and the whole upgrade rolls back.
                    InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
                    if (impSettings == null)
                    {
                        impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
                    }
                    if (impSettings != null)
                    {
                        uiUserName = string.Format("{0}\\ASPNET", impSettings.domain);
                    }
                    else
                    {
                        throw new Exception("There are no impersonation settings while configuring DB rights.");
                    }
                }
            }

            if (uiUserName != "sa")
            {
                cmd.CommandText = string.Format(
@"GRANT EXECUTE ON [GetParentReports] TO [{0}]
GRANT EXECUTE ON [GetChildReports] TO [{0}]
", Common.EscapeValueForSqlBrackets(uiUserName));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Before its script runs, this step makes process names unique ignoring case by renaming
        /// later duplicates to name_N. Only processes with SystemProcId NULL are loaded, and the
        /// first one read in each group is kept; the query has no ORDER BY. Within a group the
        /// counter keeps rising and skips names already taken by loaded processes. Example:
        /// "Export", "EXPORT", "export" keep the first and rename the others to "EXPORT_1" and
        /// "export_2".
        /// </summary>
        private static void UpdateFrom1_4_16_12(SqlCommand cmd)
        {
            // set SystemProcId in Process (using language specific names)
            cmd.CommandText = "SELECT IDProcess, Name FROM Process WHERE (SystemProcId IS NULL)";
            SqlDataReader dataReader = cmd.ExecuteReader();
            Dictionary<string, List<ProcessItem>> procNames2Items = new Dictionary<string, List<ProcessItem>>();
            while (dataReader.Read())
            {
                int procId = dataReader.GetInt32(0);
                string procName = dataReader.GetString(1);
                string procNameLow = procName.ToLower();
                List<ProcessItem> items;
                // Keys are lower-case names, so the grouping ignores case.
                if (!procNames2Items.TryGetValue(procNameLow, out items))
                {
                    items = new List<ProcessItem>();
                    procNames2Items[procNameLow] = items;
                }
                items.Add(new ProcessItem(procName, procId));
            }
            // The reader is closed before the UPDATE statements run on the same command.
            dataReader.Close();
            dataReader.Dispose();

            foreach (List<ProcessItem> items in procNames2Items.Values)
            {
                if (items.Count > 1)
                {
                    // leave the first one untouched, rename duplicates
                    int dupNumber = 1;
                    for (int i = 1; i < items.Count; i++)
                    {
                        int procId = items[i].idProcess;
                        string procName = items[i].name;
                        string curProcName = null;
                        string curProcNameLow = null;
                        do
                        {
                            curProcName = string.Format("{0}_{1}", procName, dupNumber++);
                            curProcNameLow = curProcName.ToLower();
                        }
                        while (procNames2Items.ContainsKey(curProcNameLow));

                        // The new name is escaped for the quoted literal; the ID is an int and is
                        // formatted as is.
                        cmd.CommandText = string.Format(@"UPDATE Process SET Name = '{0}' WHERE (IDProcess = {1})", Common.EscapeValueForSqlQuotes(curProcName), procId);
                        cmd.ExecuteNonQuery();
                    }
                }
            }

            ExecuteScript(cmd, "from1_4_16_12.sql");
        }

        /// <summary>
        /// Script-only steps continue here down to 1.4.15.17.
        /// </summary>
        private static void UpdateFrom1_4_16_11(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_11.sql");
        }

        private static void UpdateFrom1_4_16_8(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_8.sql");
        }

        private static void UpdateFrom1_4_16_4(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_4.sql");
        }

        private static void UpdateFrom1_4_16_2(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_16_2.sql");
        }

        private static void UpdateFrom1_4_15_21(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_15_21.sql");
        }

        private static void UpdateFrom1_4_15_17(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_15_17.sql");
        }

        private static void UpdateFrom1_4_15_16(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_15_16.sql");

            //grant the necessary rights for the main application pool user
            SqlServerSettings settings = InstallManagerSqlServer.GetInstallSqlServerSettings();
            string uiUserName;
            if(settings.security == SqlServerSettings.ESecurity.impAuth)
            {
                uiUserName = SqlServerSettings.defDBUsername;
            }
            else if(settings.security == SqlServerSettings.ESecurity.sqlAuth)
            {
                uiUserName = settings.username;
            }
            else
            {
                if (IsWindowsServer2003orNewer())
                {
                    uiUserName = "NT AUTHORITY\\NETWORK SERVICE";
                }
                else
                {
                    InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
                    if (impSettings == null)
                    {
                        impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
                    }
                    if (impSettings != null)
                    {
                        uiUserName = string.Format("{0}\\ASPNET", impSettings.domain);
                    }
                    else
                    {
                        throw new Exception("There are no impersonation settings while configuring DB rights.");
                    }
                }
            }

            if (uiUserName != "sa")
            {
                cmd.CommandText = string.Format(
@"GRANT EXECUTE ON [GetParentViews] TO [{0}]
GRANT EXECUTE ON [DateOnly] TO [{0}]
", Common.EscapeValueForSqlBrackets(uiUserName));
                cmd.ExecuteNonQuery();
            }
        }

        private static void UpdateFrom1_4_15_13(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_15_13.sql");
        }

        /// <summary>
        /// After its script, this step deletes four older script files from the Install folder.
        /// Failures to delete are ignored.
        /// </summary>
        private static void UpdateFrom1_4_15_11(SqlCommand cmd)
        {
            ExecuteScript(cmd, "from1_4_15_11.sql");

            //remove the script files
            try
            {
                string[] scriptsToRemove = new string[] { "from1_4_15_7.sql", "from1_4_15_8.sql", "from1_4_15_9.sql", "from1_4_15_10.sql" };
                foreach(string script in scriptsToRemove)
                {
                    string fileNameFull = string.Format("{0}Install\\{1}", FolderManager.GetAppDirectory(), script);
                    if(File.Exists(fileNameFull))
                    {
                        File.Delete(fileNameFull);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Encrypts stored passwords in place with CryptUtil.Encrypt for the User, Dictionary and
        /// EPSQLServer tables. Each table is read fully into a list before updating, because the
        /// reader must be closed before the shared command runs updates. Rows with NULL passwords
        /// are skipped for Dictionary and EPSQLServer; the User read has no such check.
        /// </summary>
        private static void UpdateFrom1_4_15_8(SqlCommand cmd)
        {
            cmd.CommandText = "SELECT UserName, Password FROM [User]";
            SqlDataReader dataReader = cmd.ExecuteReader();
            List<KeyValuePair<string, string>> userNames2PasswordsEncrypted = new List<KeyValuePair<string, string>>();
            while (dataReader.Read())
            {
                string userName = dataReader.GetString(0);
                string password = dataReader.GetString(1);
                userNames2PasswordsEncrypted.Add(new KeyValuePair<string, string>(userName, CryptUtil.Encrypt(password)));
            }
            dataReader.Close();
            dataReader.Dispose();
            foreach (KeyValuePair<string, string> kvp in userNames2PasswordsEncrypted)
            {
                // Both values are escaped for quoted literals, since they are formatted into the
                // SQL text.
                cmd.CommandText = string.Format(@"UPDATE [User] SET Password='{0}' WHERE UserName='{1}'", Common.EscapeValueForSqlQuotes(kvp.Value), Common.EscapeValueForSqlQuotes(kvp.Key));
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT DictName, Password FROM [Dictionary]";
            dataReader = cmd.ExecuteReader();
            List<KeyValuePair<string, string>> dictNames2PasswordsEncrypted = new List<KeyValuePair<string, string>>();
            while (dataReader.Read())
            {
                if (!dataReader.IsDBNull(1))
                {
                    string userName = dataReader.GetString(0);
                    string password = dataReader.GetString(1);
                    dictNames2PasswordsEncrypted.Add(new KeyValuePair<string, string>(userName, CryptUtil.Encrypt(password)));
                }
            }
            dataReader.Close();
            dataReader.Dispose();
            foreach (KeyValuePair<string, string> kvp in dictNames2PasswordsEncrypted)
            {
                cmd.CommandText = string.Format(@"UPDATE [Dictionary] SET Password='{0}' WHERE DictName='{1}'", Common.EscapeValueForSqlQuotes(kvp.Value), Common.EscapeValueForSqlQuotes(kvp.Key));
                cmd.ExecuteNonQuery();
            }

            cmd.CommandText = "SELECT EPIDReport, Password FROM [EPSQLServer]";
            dataReader = cmd.ExecuteReader();
            List<KeyValuePair<int, string>> epIdReports2PasswordsEncrypted = new List<KeyValuePair<int, string>>();
            while (dataReader.Read())
            {
                if (!dataReader.IsDBNull(1))
                {
                    int epIdReport = dataReader.GetInt32(0);
                    string password = dataReader.GetString(1);
                    epIdReports2PasswordsEncrypted.Add(new KeyValuePair<int, string>(epIdReport, CryptUtil.Encrypt(password)));
                }
            }
            dataReader.Close();
            dataReader.Dispose();
            foreach (KeyValuePair<int, string> kvp in epIdReports2PasswordsEncrypted)
            {
                // EPIDReport is an int and is formatted without quotes.
                cmd.CommandText = string.Format(@"UPDATE [EPSQLServer] SET Password='{0}' WHERE EPIDReport={1}", Common.EscapeValueForSqlQuotes(kvp.Value), kvp.Key);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// NT-auth connection string for the checks. A null database omits Initial Catalog, giving
        /// a server-level connection that uses the login's default database.
        /// </summary>
        public static string MakeConnectionStringUsingNTAuth(string server, string databaseName)
        {
            if (databaseName != null)
                return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True",
                            server, databaseName);
            else
                return string.Format("Data Source={0};Integrated Security=True",
                            server);
        }

        /// <summary>
        /// Builds the connection string the application itself will use, from the session settings.
        /// It uses integrated security for windowsAuth, the entered SQL login for sqlAuth, and the
        /// default database login otherwise. Persist Security Info is set for the SQL-login
        /// variants, and the Password key is left out when the password is null.
        /// </summary>
        private static string MakeConnectionString()
        {
            SqlServerSettings settings = InstallManagerSqlServer.GetInstallSqlServerSettings();

            if (settings.security == SqlServerSettings.ESecurity.windowsAuth)
            {
                return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=True",
                            settings.server, settings.databaseName);
            }
            else
            {
                string uid, password;
                if (settings.security == SqlServerSettings.ESecurity.sqlAuth)
                {
                    uid = settings.username;
                    password = settings.password;
                }
                else
                {
                    uid = SqlServerSettings.defDBUsername;
                    password = SqlServerSettings.defDBPassword;
                }

                if (password == null)
                {
                    return string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};",
                                settings.server, settings.databaseName, uid);
                }
                else
                {
                    return string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};Password={3};", 
                        settings.server, settings.databaseName, uid, password);
                }
            }
        }

        /// <summary>
        /// Means the same as MakeConnectionStringUsingNTAuth with a database, written with the
        /// server/database/SSPI keywords; the upgrade transaction uses it.
        /// </summary>
        public static string BuildConnectionStringWithDBUsingNTAuth(string server, string databaseName)
        {
            return string.Format("server={0};database={1};Integrated Security=SSPI;",
                server, databaseName);
        }

        /// <summary>
        /// Server-level NT-auth string used for creating the database and setting up rights.
        /// </summary>
        private static string BuildConnectionStringWithoutDBUsingNTAuth(string server)
        {
            return string.Format("server={0};Integrated Security=SSPI;",
                server);
        }

        /// <summary>
        /// Creates the database if none of that name exists, using the collation from
        /// AppConfiguration. It then switches to it, runs database.sql, inserts the version row and
        /// configures rights; the script runs without a transaction. Returns null on success or an
        /// auth-mode error result.
        /// </summary>
        private static CDatabaseCheckResult CreateDatabase(SqlServerSettings settings)
        {
            string connectionString = BuildConnectionStringWithoutDBUsingNTAuth(settings.server);
            string newDatabaseName = settings.databaseName;

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 3600;
                    conn.Open();

                    // The name is escaped twice: once for the quoted literal in the existence
                    // check and once for the bracketed identifier.
                    cmd.CommandText = String.Format(
@"IF NOT EXISTS (SELECT name FROM sysdatabases WHERE name = '{0}')
BEGIN
CREATE DATABASE [{1}] COLLATE {2}
END
", Common.EscapeValueForSqlQuotes(newDatabaseName), Common.EscapeValueForSqlBrackets(newDatabaseName), AppConfiguration.SqlServer_Collate);
                    cmd.ExecuteNonQuery();

                    // Later statements from database.sql and the version insert run in the new
                    // database through this connection.
                    conn.ChangeDatabase(newDatabaseName);
                    ExecuteScript(cmd, "database.sql");

                    //set database version
                    SetDBVersion(cmd);

                    ConfigureDBRights(settings);
                }
            }

            string connectionStringWithDB = BuildConnectionStringWithDBUsingNTAuth(settings.server, settings.databaseName);

            CDatabaseCheckResult res = null;

            // The server-level string serves for both mode detection and the fallback test
            // connection.
            bool? isMixedMode = IsServerAuthenticationMixedMode(connectionString);
            res = CheckAuthMode(isMixedMode, settings.security, connectionString);
            if (res != null)
            {
                return res;
            }

            return null;
        }

        /// <summary>
        /// Loads a script from the Install folder, splits it on CRLF and runs it batch by batch. A
        /// CRLF is appended first, so the last array element is empty and acts as the end marker,
        /// letting the real last line be accumulated and run. A nonexistent file throws with the
        /// bare file name.
        /// </summary>
        private static void ExecuteScript(SqlCommand cmd, string filename)
        {
            string curDirName = FolderManager.GetAppDirectory();
            string fileNameFull = curDirName + "Install\\" + filename;
            if (File.Exists(fileNameFull))
            {
                string text = File.ReadAllText(fileNameFull);
                text += "\r\n";
                string[] lines = text.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                ExecuteScript(cmd, lines);
            }
            else
            {
                throw new Exception(String.Format("File '{0}' doesn't exist.", filename));
            }
        }

        /// <summary>
        /// Runs the same batch splitter through a TransactionReference and a table adapter instead
        /// of a SqlCommand.
        /// </summary>
        public static void ExecuteScript(TransactionReference transactionRef, eXPorter2DataSets.ds1TableAdapters.DictTableTableAdapter adapter,  string[] lines)
        {
            ExecuteScriptWithTransactionRef executeScriptWithTransactionRef = new ExecuteScriptWithTransactionRef(transactionRef, adapter);
            ExecuteNonQueryDel del = new ExecuteNonQueryDel(executeScriptWithTransactionRef.ExecuteNonQuery);
            ExecuteScript(del, lines);
        }


        /// <summary>
        /// Runs script lines on the given command, so they join whatever transaction the command
        /// carries.
        /// </summary>
        public static void ExecuteScript(SqlCommand cmd, string[] lines)
        {
            ExecuteScriptWithCmd executeScriptWithCmd = new ExecuteScriptWithCmd(cmd);
            ExecuteNonQueryDel del = new ExecuteNonQueryDel(executeScriptWithCmd.ExecuteNonQuery);
            ExecuteScript(del, lines);
        }

        /// <summary>
        /// Executes one batch, which lets the splitter work with either backend.
        /// </summary>
        private delegate void ExecuteNonQueryDel(string sql);

        /// <summary>
        /// Splits lines into batches at lines equal to "go" (trimmed, any case) and executes each
        /// non-empty batch; lines are trimmed and blank lines dropped. The last element always ends
        /// the final batch, and its own text is used only when no batch is pending. Example: ["A",
        /// "B", "GO", "C", ""] executes "A\r\nB\r\n" and then "C\r\n".
        /// </summary>
        private static void ExecuteScript(ExecuteNonQueryDel executeNonQueryDel, string[] lines)
        {
            string sql = string.Empty;
            for (int i = 0; i < lines.Length; i++)
            {
                string currLine = lines[i].Trim();
                if (currLine.ToLower() == "go" || i == (lines.Length - 1))
                {
                    if (i == (lines.Length - 1) && sql.Length == 0 && currLine.Trim().Length > 0)
                    {
                        sql = currLine;
                    }
                    if (sql.Length > 0)
                    {
                        executeNonQueryDel(sql);
                        sql = string.Empty;
                    }
                }
                else if (currLine.Length > 0)
                {
                    sql += currLine + "\r\n";
                }
            }
        }

        /// <summary>
        /// Clears the stored settings if a session exists.
        /// </summary>
        public static void CancelInstallation()
        {
            if (HttpContext.Current.Session != null)
            {
                HttpContext.Current.Session[SKeys.InstallSqlServerSettings] = null;
            }
        }

        /// <summary>
        /// True for server or domain-controller editions with major version 5 or higher.
        /// </summary>
        private static bool IsWindowsServer2003orNewer()
        {
            OsCheckerCommon.OSVersionInfo versionInfo = new OsCheckerCommon.OperatingSystemVersion();
            return ((versionInfo.OSProductType == OsCheckerCommon.OSProductType.Server || versionInfo.OSProductType == OsCheckerCommon.OSProductType.DomainController) && versionInfo.OSMajorVersion >= 5);
        }

        /// <summary>
        /// Passes a 256-character buffer; the API writes the NetBIOS name, and the updated size is
        /// not used.
        /// </summary>
        private static string GetComputerName()
        {
             ulong size = 256;
             StringBuilder compName = new StringBuilder((int)size);
             GetComputerName(compName, ref size);
             return compName.ToString();
        }

        /// <summary>
        /// Chooses which logins ConfigureDBRights_2005 should set up. impAuth gets the single
        /// default DB login with its password, created as a SQL login (flag false). sqlAuth gets
        /// the entered login and password with the flag left null, so no login statement runs.
        /// Windows auth gets several Windows account candidates, tried in order until one can be
        /// created (flag true), with no password. Throws when Windows auth has no impersonation
        /// settings.
        /// </summary>
        private static void ConfigureDBRights_GetCredentials(SqlServerSettings settings, out bool? userToCreateIsSysUser, out List<string> userList, out string password)
        {
            userToCreateIsSysUser = null;

            if (settings.security == SqlServerSettings.ESecurity.impAuth)
            {
                // only 1 user, the default database login
                userList = new List<string> { SqlServerSettings.defDBUsername };
                password = SqlServerSettings.defDBPassword;
                userToCreateIsSysUser = false;
            }
            else if (settings.security == SqlServerSettings.ESecurity.sqlAuth)
            {
                // only 1 user for sqlAuth
                userList = new List<string> { settings.username };
                password = settings.password;
            }
            else
            {
                // different users depending on the OS
                string userName2k3 = "NT AUTHORITY\\NETWORK SERVICE";
                // A second fixed built-in account name, tried last in both orders.
                string userName2k8 = "ZARZĄDZANIE NT\\USŁUGA SIECIOWA";

                string iisUserFullName;
                InstallImpersonationSettings impSettings = InstallManagerImpersonation.GetInstallImpersonationSettings();
                if (impSettings == null)
                {
                    impSettings = InstallManagerImpersonation.GetOldImpersonationSettings();
                }
                if (impSettings != null)
                {
                    iisUserFullName = string.Format("{0}\\ASPNET", impSettings.domain);
                }
                else
                {
                    throw new Exception("There are no impersonation settings while configuring DB rights.");
                }

                string compName = GetComputerName();
                // Builds computer\ASPNET from the local machine name as another candidate.
                string localIUserNameWin8 = string.Format("{0}\\ASPNET", compName);

                // On server editions NETWORK SERVICE is tried first; otherwise the domain and
                // local ASPNET accounts come first.
                if (IsWindowsServer2003orNewer())
                {
                    userList = new List<string> { userName2k3, iisUserFullName, localIUserNameWin8, userName2k8 };

                }
                else
                {
                    userList = new List<string> { iisUserFullName, localIUserNameWin8, userName2k3, userName2k8 };
                }

                password = null;
                userToCreateIsSysUser = true;
            }
        }

        /// <summary>
        /// Uses the second result set of sp_helplogins, whose rows give database name, user name,
        /// and whether the row is a user or an alias. It returns the user mapped to the login in
        /// the given database, or null. Database names are compared ignoring case.
        /// </summary>
        private static string GetMappedUserName(SqlCommand cmd, string loginName, string databaseName)
        {
            cmd.CommandText = string.Format(@"EXEC sp_helplogins '{0}';", Common.EscapeValueForSqlQuotes(loginName));
            string result = null;
            using (SqlDataReader dataReader = cmd.ExecuteReader())
            {                
                // 2nd result
                dataReader.NextResult();
                while (dataReader.Read())
                {
                    string dbName = dataReader.GetString(1);
                    string userName = dataReader.GetString(2);
                    string aliasName = dataReader.GetString(3);
                    if (dbName.Trim().ToLower() == databaseName.ToLower() && aliasName.Trim().ToLower() == "user")
                    {
                        result = userName;
                        break;
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Returns the user the login is already mapped to in the database. When the login has no
        /// mapping, a database user with the login's name is dropped, so the later CREATE USER
        /// attaches a fresh user to the login.
        /// </summary>
        private static string ConfigureDBRights_CheckUserMapping_2005(string databaseName, SqlCommand cmd, string userName)
        {
            // check if the user is already there
            string mappedUserName = GetMappedUserName(cmd, userName, databaseName);

            // remove any existing mapping for current login name
            if (mappedUserName == null)
            {
                cmd.CommandText = string.Format(
@"USE [{0}]
IF EXISTS(SELECT * FROM sys.database_principals WHERE name = N'{1}')
BEGIN
DROP USER [{2}];
END
", Common.EscapeValueForSqlBrackets(databaseName), Common.EscapeValueForSqlQuotes(userName), Common.EscapeValueForSqlBrackets(userName));
                cmd.ExecuteNonQuery();
            }

            return mappedUserName;
        }

        /// <summary>
        /// Sets up the login and database user for the chosen account on SQL Server 2005 or later.
        /// Windows candidates get CREATE LOGIN in turn; the first that succeeds or already exists
        /// becomes the effective user, and only a failure on the last one throws. A SQL login is
        /// created or updated with its password and default database; for sqlAuth the entered login
        /// is used as is. Unless the mapped user owns the database or is "sa", a user is created
        /// with db_datareader, db_datawriter and EXECUTE on the listed routines.
        /// </summary>
        private static void ConfigureDBRights_2005(SqlServerSettings settings, SqlCommand cmd, bool? userToCreateIsSysUser, List<string> userList, string password)
        {
            if (userList == null || userList.Count == 0)
            {
                throw new Exception("No Users to configure rights for.");
            }

            string effectiveUserName = null;
            if (userToCreateIsSysUser.HasValue)
            {
                if (userToCreateIsSysUser.Value)
                {
                    for (int i = 0; i < userList.Count; i++)
                    {
                        // IF NOT EXISTS makes an existing login count as success for that
                        // candidate.
                        cmd.CommandText = string.Format(
@"USE master
IF NOT EXISTS(SELECT * FROM sys.syslogins where loginname = N'{0}')
BEGIN
CREATE LOGIN [{1}] FROM WINDOWS WITH DEFAULT_DATABASE=[{2}];
END
", Common.EscapeValueForSqlQuotes(userList[i]), Common.EscapeValueForSqlBrackets(userList[i]), Common.EscapeValueForSqlBrackets(settings.databaseName));
                        try
                        {
                            cmd.ExecuteNonQuery();
                            effectiveUserName = userList[i];
                        }
                        catch(Exception ex)
                        {
                            if (i == (userList.Count - 1))
                            {
                                throw new Exception(string.Format("None of the following logins was used: {0}\r\nInnerException:{1}", Utils.ListToStringForDisplay(userList), ex.Message));
                            }
                            continue;
                        }
                        // Stops at the first candidate that worked.
                        break;
                    }
                }
                else
                {
                    // For the default DB login, the password and default database are set again on
                    // every run. CHECK_POLICY and CHECK_EXPIRATION are off, so the password is not
                    // subject to Windows password policy.
                    effectiveUserName = userList[0];
                    if (password != null)
                    {
                        cmd.CommandText = string.Format(
@"USE master
IF NOT EXISTS(SELECT * FROM sys.syslogins where loginname = N'{0}')
BEGIN
CREATE LOGIN [{1}] WITH PASSWORD=N'{2}', DEFAULT_DATABASE=[{3}], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF;
END
ELSE
BEGIN
ALTER LOGIN [{1}] WITH PASSWORD=N'{2}', DEFAULT_DATABASE=[{3}], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF;
END
", Common.EscapeValueForSqlQuotes(effectiveUserName), Common.EscapeValueForSqlBrackets(effectiveUserName), Common.EscapeValueForSqlQuotes(password), Common.EscapeValueForSqlBrackets(settings.databaseName));
                    }
                    else
                    {
                        cmd.CommandText = string.Format(
@"USE master
IF NOT EXISTS(SELECT * FROM sys.syslogins where loginname = N'{0}')
BEGIN
CREATE LOGIN [{1}] WITH DEFAULT_DATABASE=[{2}], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF;
END
ELSE
BEGIN
ALTER LOGIN [{1}] WITH DEFAULT_DATABASE=[{2}], CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF;
END
", Common.EscapeValueForSqlQuotes(effectiveUserName), Common.EscapeValueForSqlBrackets(effectiveUserName), Common.EscapeValueForSqlBrackets(settings.databaseName));
                    }
                    cmd.ExecuteNonQuery();
                }
            }
            else
            {
                // sqlAuth: no login statement runs, and the entered login is taken as it is.
                effectiveUserName = userList[0];
            }

            // The owner's login name is compared with the mapped user, so the database owner, who
            // already has full rights, is skipped.
            cmd.CommandText = string.Format(@"SELECT suser_sname(owner_sid) FROM sys.databases WHERE name='{0}'", Common.EscapeValueForSqlQuotes(settings.databaseName));
            string owningUserName;
            using (var res = cmd.ExecuteReader())
            {
                // Assumes the database exists; without a row, GetString throws.
                res.Read();
                owningUserName = res.GetString(0);
            }

            string mappedUserName = ConfigureDBRights_CheckUserMapping_2005(settings.databaseName, cmd, effectiveUserName);            

            // skip if the new user is the owner of the database
            if ((mappedUserName == null) || !owningUserName.ToLower().Equals(mappedUserName.ToLower()))
            {
                // map new login name
                if (mappedUserName == null)
                {
                    // With no mapping, the new database user takes the login's name.
                    mappedUserName = effectiveUserName;
                }

                // "sa" is skipped here ignoring case.
                if (mappedUserName.ToLower() != "sa")
                {
                    cmd.CommandText = string.Format(
@"USE [{2}]
IF NOT EXISTS(SELECT * FROM sys.database_principals WHERE name = N'{0}')
BEGIN
CREATE USER [{1}];
END
EXEC sp_addrolemember N'db_datareader', N'{0}';
EXEC sp_addrolemember N'db_datawriter', N'{0}';
GRANT EXECUTE ON [GetEPsByLPs] TO [{1}]
GRANT EXECUTE ON [GetParentReports] TO [{1}]
GRANT EXECUTE ON [GetChildReports] TO [{1}]
GRANT EXECUTE ON [Date] TO [{1}]
GRANT EXECUTE ON [Time] TO [{1}]
GRANT EXECUTE ON [TimeOnly] TO [{1}]
GRANT EXECUTE ON [DateOnly] TO [{1}]
GRANT EXECUTE ON [DateTime] TO [{1}]
GRANT EXECUTE ON [GetScheduleInstanceToRun] TO [{1}]
", Common.EscapeValueForSqlQuotes(mappedUserName), Common.EscapeValueForSqlBrackets(mappedUserName), Common.EscapeValueForSqlBrackets(settings.databaseName));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Grants database rights for the settings' account after confirming SQL Server major
        /// version 9 or higher; older or unreadable versions throw. For impAuth and sqlAuth it then
        /// calls itself once with a copy switched to windowsAuth, so the Windows service accounts
        /// also get access. That second call stops the recursion because its mode is windowsAuth.
        /// </summary>
        public static void ConfigureDBRights(SqlServerSettings settings)
        {
            bool? userToCreateIsSysUser = null;
            List<string> userList = null;
            string password = null;

            ConfigureDBRights_GetCredentials(settings, out userToCreateIsSysUser, out userList, out password);            

            string connectionString = BuildConnectionStringWithoutDBUsingNTAuth(settings.server);

            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                using (SqlCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandTimeout = 3600;
                    conn.Open();
                    // Login statements run from master.
                    conn.ChangeDatabase("master");

                    // get SQL Server version
                    cmd.CommandText = @"SELECT SERVERPROPERTY('productversion')";
                    string serverVersion;
                    using (SqlDataReader dataReader = cmd.ExecuteReader())
                    {
                        dataReader.Read();
                        serverVersion = dataReader.GetString(0);
                    }

                    if (!string.IsNullOrEmpty(serverVersion))
                    {
                        bool checkVersionResult = false;
                        string[] parts = serverVersion.Split('.');
                        int majorSrvVersion;
                        // Example: "9.00.1399.06" gives major 9 and proceeds; "8.00.194" throws
                        // "Not a supported SQL Server version".
                        if (parts.Length > 0 && int.TryParse(parts[0], out majorSrvVersion) && majorSrvVersion >= 9)
                        {
                            checkVersionResult = true;
                            ConfigureDBRights_2005(settings, cmd, userToCreateIsSysUser, userList, password);
                        }

                        if (!checkVersionResult)
                        {
                            throw new Exception(string.Format("Not a supported SQL Server version: {0}.", serverVersion));
                        }
                    }
                    else
                    {
                        throw new Exception("Error fetching the SQL Server version.");
                    }
                }
            }

            // also enable windows auth if <> windows
            if (settings.security != SqlServerSettings.ESecurity.windowsAuth)
            {
                ConfigureDBRights(new SqlServerSettings(settings) { security = SqlServerSettings.ESecurity.windowsAuth });
            }
        }

        /// <summary>
        /// Starts the server named in web.config if needed. Returns false when no settings are
        /// stored or when the start fails.
        /// </summary>
        public static bool StartServerIfStopped()
        {
            SqlServerSettings settings = GetOldSqlServerSettings_webConfig();
            return settings != null && StartServerIfStopped(settings.server);
        }

        /// <summary>
        /// Uses SQL-DMO over COM with Windows authentication and a 60-second login timeout. Any
        /// exception, including failure to create the COM object, returns false, so true only means
        /// Start did not throw.
        /// </summary>
        public static bool StartServerIfStopped(string fullServerName)
        {
            try
            {
                SQLDMO.SQLServer sqlServer = new SQLDMO.SQLServerClass();
                sqlServer.LoginTimeout = 60;
                sqlServer.LoginSecure = true;

                sqlServer.Start(true, fullServerName, Type.Missing, Type.Missing);
                return true;
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Compares the chosen access method with the server's security mode through SQL-DMO. The
        /// mode is read only when Start throws and a follow-up Connect succeeds; if Start succeeds,
        /// or any other call throws, null is returned. A returned string describes the mismatch: NT
        /// access against normal (SQL-only) security, or SQL access against integrated-only
        /// security.
        /// </summary>
        private static string CheckLoginMethod(string fullServerName, bool ntAuth)
        {
            try
            {
                SQLDMO.SQLServer sqlServer = new SQLDMO.SQLServerClass();
                sqlServer.LoginTimeout = 60;
                sqlServer.LoginSecure = true;

                try
                {
                    sqlServer.Start(true, fullServerName, Type.Missing, Type.Missing);
                }
                catch
                {
                    try
                    {
                        sqlServer.Connect(fullServerName, Type.Missing, Type.Missing);
                        if (ntAuth)
                        {
                            if (sqlServer.IntegratedSecurity.SecurityMode == SQLDMO.SQLDMO_SECURITY_TYPE.SQLDMOSecurity_Normal ||
                                sqlServer.IntegratedSecurity.SecurityMode == SQLDMO.SQLDMO_SECURITY_TYPE.SQLDMOSecurity_Normal
                                )
                            {
                                return "You have chosen an ntAuth database access method, but the database server is set to allow only SQL Server Authentication.";
                            }
                        }
                        else
                        {
                            if (sqlServer.IntegratedSecurity.SecurityMode == SQLDMO.SQLDMO_SECURITY_TYPE.SQLDMOSecurity_Integrated)
                            {
                                return "You have chosen an SQL Server Authentication method for database access, but the database server is set to allow only Windows NT Authentication.";
                            }
                        }
                        // Disconnect runs only when no mismatch was found.
                        sqlServer.DisConnect();
                    }
                    catch { }
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Recomputes AndOrLevel for the criteria of one report, outside the upgrade chain, through
        /// a TransactionReference. Criteria are found through the report's tables and columns, and
        /// the converted values are written back with one UPDATE per criterion. The
        /// UserEPTableAdapter is passed with each query; its own table is not used here.
        /// </summary>
        public static void UpgradeAdvCriterias(int idReport)
        {
            string queryOld = string.Format(@"SELECT ReportCriteria.IDReportCriteria, ReportCriteria.AndOr, ReportCriteria.BracketLevel FROM ReportTable INNER JOIN Report ON ReportTable.IDReport = Report.IDReport INNER JOIN ReportColumn ON ReportTable.IDReportTable = ReportColumn.IDReportTable INNER JOIN ReportCriteria ON ReportColumn.IDReportColumn = ReportCriteria.IDReportColumn WHERE (Report.IDReport = {0})", idReport);

            List<eXPorter2Logic.sql.PartialSqlCriteriaOld> criteriasOld = new List<eXPorter2Logic.sql.PartialSqlCriteriaOld>();
            using (TransactionReference transRef = new TransactionReference())
            {
                using (eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter dummyAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter>())
                {
                    // get ALL old criterias for report
                    DataTable oldCriteriaTable = transRef.ExecuteQuery(queryOld, dummyAdapter);
                    foreach (DataRow dr in oldCriteriaTable.Rows)
                    {
                        // Direct casts expect int, bit and smallint columns; other types throw
                        // InvalidCastException.
                        int idReportCriteria = (int)dr[0];
                        bool andOr = (bool)dr[1];
                        short bracketLevel = (short)dr[2];
                        criteriasOld.Add(new eXPorter2Logic.sql.PartialSqlCriteriaOld(idReportCriteria, andOr, bracketLevel));
                    }

                    // convert to new criterias
                    List<sql.PartialSqlCriteriaNew> criteriasNew = sql.ConvertCriteria.ConvertOldCriterias(criteriasOld);
                    foreach (sql.PartialSqlCriteriaNew criteria in criteriasNew)
                    {
                        queryOld = string.Format(@"UPDATE ReportCriteria SET AndOrLevel = {0} WHERE (IDReportCriteria = {1})", criteria.andOrLevel, criteria.idReportCriteria);
                        transRef.ExecuteNonQuery(queryOld, dummyAdapter);
                    }
                }
            }
        }

        /// <summary>
        /// Upgrade-chain variant that converts all criteria in the database on the shared upgrade
        /// command. It reads them all before issuing updates, because the reader must be closed
        /// first.
        /// </summary>
        private static void UpgradeAdvCriterias(SqlCommand cmd)
        {
            // what we need: and/or value and bracket level value, along with an id
            string queryOld = @"SELECT IDReportCriteria, AndOr, BracketLevel FROM ReportCriteria";
            cmd.CommandText = queryOld;
            SqlDataReader dataReader = cmd.ExecuteReader();
            List<eXPorter2Logic.sql.PartialSqlCriteriaOld> criteriasOld = new List<eXPorter2Logic.sql.PartialSqlCriteriaOld>();
            while (dataReader.Read())
            {
                int idReportCriteria = dataReader.GetInt32(0);
                bool andOr = dataReader.GetBoolean(1);
                short bracketLevel = dataReader.GetInt16(2);
                criteriasOld.Add(new eXPorter2Logic.sql.PartialSqlCriteriaOld(idReportCriteria, andOr, bracketLevel));
            }
            dataReader.Close();
            dataReader.Dispose();
            // The converted list supplies the ID and the new AndOrLevel for each UPDATE.
            List<sql.PartialSqlCriteriaNew> criteriasNew = sql.ConvertCriteria.ConvertOldCriterias(criteriasOld);
            foreach (sql.PartialSqlCriteriaNew criteria in criteriasNew)
            {
                queryOld = string.Format(@"UPDATE ReportCriteria SET AndOrLevel = {0} WHERE (IDReportCriteria = {1})", criteria.andOrLevel, criteria.idReportCriteria);
                cmd.CommandText = queryOld;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Pairs a process's original name with its ID for the duplicate-name pass in step
        /// 1.4.16.12.
        /// </summary>
        private class ProcessItem
        {
            public string name;
            public int idProcess;

            public ProcessItem(string name, int idProcess)
            {
                this.name = name;
                this.idProcess = idProcess;
            }
        }
    }
}
