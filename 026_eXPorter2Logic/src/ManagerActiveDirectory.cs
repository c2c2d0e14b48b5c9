/*
 * Reads users and groups from Active Directory through System.DirectoryServices, checks logins
 * against it, and imports what it finds into the application's user and group records. Connection
 * settings come from two places: the LDAP root path and service account from the application
 * configuration, and the synchronization mode and container path from the first row of the
 * settings table, which is queried again on every access. GetDataToImport picks the whole root or
 * the container by mode. Synchronize then adds groups and users that don't exist yet, saving only
 * when no user failed. Directory lookups and login checks catch every exception and fall back to
 * null, false or an empty list, so callers can't tell a directory failure from a search that found
 * nothing.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Text;

namespace eXPorter2Logic
{
    public static class ManagerActiveDirectory
    {
        /// <summary>
        /// Root path of the whole directory, from configuration after trimming. Blank or
        /// whitespace-only settings come back as null instead of an empty string.
        /// </summary>
        public static String PathLDAP
        {
            get
            {
                String pathLDAP = eXPorter2Configuration.AppConfiguration.SiteActiveDirectory.Trim();
                if (pathLDAP == "")
                {
                    return null;
                }
                return pathLDAP;
            }
        }

        /// <summary>
        /// Backed by the settings table, so each get and each set runs a database query. The get
        /// returns an empty string when no path is stored.
        /// </summary>
        public static String PathLDAPContainer
        {
            get
            {
                return GetContainerPath();
            }
            set
            {
                SetContainerPath(value);
            }
        }

        /// <summary>
        /// Service account used for searches that don't bind as the user being checked; blank
        /// settings become null.
        /// </summary>
        static String ADUserName
        {
            get
            {
                String adUserName = eXPorter2Configuration.AppConfiguration.ActiveDirectoryUserName.Trim();
                if (adUserName == "")
                {
                    return null;
                }
                return adUserName;
            }
        }

        /// <summary>
        /// Password for the service account, trimmed; blank settings become null.
        /// </summary>
        static String ADUserPassword
        {
            get
            {
                String adUserPassword = eXPorter2Configuration.AppConfiguration.ActiveDirectoryPassword.Trim();
                if (adUserPassword == "")
                {
                    return null;
                }
                return adUserPassword;
            }
        }

        /// <summary>
        /// Escapes the characters that have meaning inside an LDAP search filter as a backslash and
        /// two hex digits, so a login can't widen the filter. For example "a*b" becomes "a\2ab" and
        /// "x(y)" becomes "x\28y\29". Null turns into an empty string.
        /// </summary>
        private static String EscapeLdapFilterValue(String value)
        {
            if (value == null)
            {
                return String.Empty;
            }
            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (Char ch in value)
            {
                switch (ch)
                {
                    case '\\':
                        escaped.Append("\\5c");
                        break;
                    case '*':
                        escaped.Append("\\2a");
                        break;
                    case '(':
                        escaped.Append("\\28");
                        break;
                    case ')':
                        escaped.Append("\\29");
                        break;
                    case '\0':
                        escaped.Append("\\00");
                        break;
                    default:
                        escaped.Append(ch);
                        break;
                }
            }
            return escaped.ToString();
        }

        public static List<ADGroup> GetUserGroups()
        {
            return GetUserGroups(PathLDAP);
        }

        public static List<ADGroup> GetUserGroupsFromContainer()
        {
            return GetUserGroups(PathLDAPContainer);
        }

        /// <summary>
        /// Lists every group object below the given path, reading only the name and member
        /// attributes.
        /// </summary>
        private static List<ADGroup> GetUserGroups(String pathLDAP)
        {
            DirectoryEntry root = new DirectoryEntry(pathLDAP, ADUserName, ADUserPassword);
            using (DirectorySearcher ds = new DirectorySearcher(root))
            {
                ds.Filter = "(objectClass=group)";
                ds.PropertiesToLoad.Add("name");
                ds.PropertiesToLoad.Add("member");
                // A nonzero page size makes the search paged, so FindAll goes on past the server's
                // per-query result limit.
                ds.PageSize = 500;
                try
                {
                    using (SearchResultCollection srs = ds.FindAll())
                    {
                        // The result collection is disposed once the list is built, so
                        // ADGroup.CreateList must copy out everything it needs.
                        List<ADGroup> adGroups = ADGroup.CreateList(srs);
                        return adGroups;
                    }
                }
                catch
                {
                    // Any failure, such as an unreachable server, bad credentials or an empty
                    // path, yields an empty list, the same as a directory with no groups.
                    return new List<ADGroup>();
                }
            }
        }

        /// <summary>
        /// Returns only the first value of the user's memberOf attribute, or null when the user
        /// isn't found, has no memberships, or the search fails.
        /// </summary>
        public static String GetUserMemberOfByLogin(String login)
        {
            String memberOf = null;
            DirectoryEntry root = new DirectoryEntry(PathLDAP, ADUserName, ADUserPassword);
            try
            {
                // The search binds, so a bad path or bad credentials throw there and end up in the
                // empty catch.
                using (DirectorySearcher dsUser = new DirectorySearcher(root))
                {
                    dsUser.Filter = "(sAMAccountName=" + EscapeLdapFilterValue(login) + ")";
                    dsUser.PropertiesToLoad.Add("memberOf");
                    SearchResult foundUser = dsUser.FindOne();
                    if (foundUser != null && foundUser.Properties["memberOf"] != null && foundUser.Properties["memberOf"].Count > 0)
                    {
                        memberOf = foundUser.Properties["memberOf"][0].ToString();
                    }
                }
            }
            catch
            {
            }
            return memberOf;
        }

        public static List<ADUser> GetUsers()
        {
            return GetUsers(PathLDAP);
        }

        public static List<ADUser> GetUsersFromContainer()
        {
            return GetUsers(PathLDAPContainer);
        }

        /// <summary>
        /// Lists every user object below the given path with name, login, mail and group
        /// membership; it is paged and falls back to an empty list on failure, like the group
        /// search.
        /// </summary>
        private static List<ADUser> GetUsers(String pathLDAP)
        {
            DirectoryEntry root = new DirectoryEntry(pathLDAP, ADUserName, ADUserPassword);
            using (DirectorySearcher ds = new DirectorySearcher(root))
            {
                ds.Filter = "(objectClass=user)";
                ds.PropertiesToLoad.Add("name");
                ds.PropertiesToLoad.Add("sAMAccountName");
                ds.PropertiesToLoad.Add("mail");
                ds.PropertiesToLoad.Add("memberOf");
                ds.PageSize = 500;
                try
                {
                    using (SearchResultCollection srs = ds.FindAll())
                    {
                        List<ADUser> adUsers = ADUser.CreateList(srs);
                        return adUsers;
                    }
                }
                catch
                {
                    return new List<ADUser>();
                }
            }
        }

        // Doesn't check roles.
        public static Boolean IsAuthenticatedInContainer(String userName, String password)
        {
            return IsAuthenticated(userName, password, PathLDAPContainer);
        }

        // Doesn't check roles.
        public static Boolean IsAuthenticatedInContainer(String userName)
        {
            // Searches with the service account, so the result is true whenever an account with
            // this login exists under the container; no password is involved.
            Boolean isAuthenticated = false;
            DirectoryEntry root = new DirectoryEntry(PathLDAPContainer, ADUserName, ADUserPassword);
            try
            {
                using (DirectorySearcher dsUser = new DirectorySearcher(root))
                {
                    dsUser.Filter = "(sAMAccountName=" + EscapeLdapFilterValue(userName) + ")";
                    dsUser.PropertiesToLoad.Add("cn");
                    SearchResult foundUser = dsUser.FindOne();
                    if (foundUser != null)
                    {
                        isAuthenticated = true;
                    }
                }
            }
            catch
            {
            }
            return isAuthenticated;
        }
        
        // Doesn't check roles.
        public static Boolean IsAuthenticatedInActiveDirectory(String userName, String password)
        {
            return IsAuthenticated(userName, password,PathLDAP);
        }

        // Doesn't check roles.
        public static Boolean IsAuthenticatedInActiveDirectory(String userName)
        {
            // Same existence check as the container overload, but over the whole directory root
            // from configuration.
            Boolean isAuthenticated = false;
            DirectoryEntry root = new DirectoryEntry(PathLDAP, ADUserName, ADUserPassword);
            try
            {
                using (DirectorySearcher dsUser = new DirectorySearcher(root))
                {
                    dsUser.Filter = "(sAMAccountName=" + EscapeLdapFilterValue(userName) + ")";
                    dsUser.PropertiesToLoad.Add("cn");
                    SearchResult foundUser = dsUser.FindOne();
                    if (foundUser != null)
                    {
                        isAuthenticated = true;
                    }
                }
            }
            catch
            {
            }
            return isAuthenticated;
        }

        /// <summary>
        /// Binds as the user, so a successful bind plus finding the account counts as a valid
        /// login. A wrong password throws at the search and the result is false.
        /// </summary>
        private static Boolean IsAuthenticated(String userName, String password, String pathLDAP)
        {
            Boolean isAuthenticated = false;
            // The entry carries the user's own login and password, so the search can only run if
            // those credentials bind.
            DirectoryEntry root = new DirectoryEntry(pathLDAP, userName, password);
            try
            {
                using (DirectorySearcher dsUser = new DirectorySearcher(root))
                {
                    dsUser.Filter = "(sAMAccountName=" + EscapeLdapFilterValue(userName) + ")";
                    dsUser.PropertiesToLoad.Add("cn");
                    SearchResult foundUser = dsUser.FindOne();
                    if (foundUser != null)
                    {
                        isAuthenticated = true;
                    }
                }
            }
            catch
            {
            }
            return isAuthenticated;
        }

        public static String GetUserNameFromDomainAndUserString(String domainPlusUser)
        { 
            String userName=domainPlusUser;
            Int32 indexUser=domainPlusUser.IndexOf('\\');
            if (indexUser > 0)
            {
                userName = domainPlusUser.Substring(indexUser+1);
            }
            return userName;
        }

        /// <summary>
        /// Returns the user's name attribute, or null when the user isn't found, has no name, or
        /// the search fails.
        /// </summary>
        public static String GetFullNameByLogin(String login)
        {
            String fullName = null;
            DirectoryEntry root = new DirectoryEntry(PathLDAP, ADUserName, ADUserPassword);
            try
            {
                using (DirectorySearcher dsUser = new DirectorySearcher(root))
                {
                    dsUser.Filter = "(sAMAccountName=" + EscapeLdapFilterValue(login) + ")";
                    dsUser.PropertiesToLoad.Add("name");
                    SearchResult foundUser = dsUser.FindOne();
                    if (foundUser != null && foundUser.Properties["name"] != null && foundUser.Properties["name"].Count > 0)
                    {
                        fullName = foundUser.Properties["name"][0].ToString();
                    }
                }
            }
            catch
            {
            }
            return fullName;
        }

        #region Active Directory mode and container path methods

        /// <summary>
        /// Reads the mode from the first settings row and casts the stored number to EADMode; with
        /// no settings row the result is None.
        /// </summary>
        public static EADMode GetSynchronizationMode()
        {
            EADMode adMode = EADMode.None;
            using (eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter fillAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter>())
            {
                ds2.SettingsDataTable dtSettings = fillAdapter.GetData();
                if (dtSettings != null)
                {
                    if (dtSettings.Count > 0)
                    {
                        adMode = (EADMode)dtSettings[0].ADSynchronizationMode;
                    }
                }
            }
            return adMode;
        }

        /// <summary>
        /// Writes the mode through the adapter's update query, but only after checking that a
        /// settings row exists, and throws when there is none.
        /// </summary>
        public static void SetSynchronizationMode(EADMode adMode)
        {
            using (eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter fillAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter>())
            {
                ds2.SettingsDataTable dtSettings = fillAdapter.GetData();
                if (dtSettings.Count > 0)
                {
                    fillAdapter.UpdateADSynchronizationMode((int)adMode);
                }
                else
                {
                    throw new Exception("No settings found in the database.");
                }
            }
        }

        /// <summary>
        /// Empty string when there is no settings row or its container path is null.
        /// </summary>
        public static String GetContainerPath()
        {
            String containerPath = String.Empty;
            using (eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter fillAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter>())
            {
                ds2.SettingsDataTable dtSettings = fillAdapter.GetData();
                if (dtSettings.Count > 0)
                {
                    if (!dtSettings[0].IsADContainerPathNull())
                    {
                        containerPath = dtSettings[0].ADContainerPath;
                    }
                }
            }
            return containerPath;
        }

        /// <summary>
        /// Stores the container path, throwing when the settings table has no row to update.
        /// </summary>
        public static void SetContainerPath(String containerPath)
        {
            using (eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter fillAdapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.SettingsTableAdapter>())
            {
                ds2.SettingsDataTable dtSettings = fillAdapter.GetData();
                if (dtSettings.Count > 0)
                {
                    fillAdapter.UpdateADContainerPath(containerPath);
                }
                else
                {
                    throw new Exception("No settings found in the database.");
                }
            }
        }

        #endregion

        #region Upload data from AD to the database

        /// <summary>
        /// Simple mode reads groups and users from the configured container only, Full mode from
        /// the whole directory root; any other mode, including None, throws before anything is
        /// read. Both out lists are always set when the method returns.
        /// </summary>
        public static void GetDataToImport(out List<ADGroup> adGroups, out List<ADUser> adUsers)
        {
            EADMode adMode = ManagerActiveDirectory.GetSynchronizationMode();
            if (adMode == EADMode.Simple)
            {
                adGroups = ManagerActiveDirectory.GetUserGroupsFromContainer();
            }
            else if (adMode == EADMode.Full)
            {
                adGroups = ManagerActiveDirectory.GetUserGroups();
            }
            else
            {
                throw new Exception("Wrong AD mode.");
            }
            if (adMode == EADMode.Simple)
            {
                adUsers = ManagerActiveDirectory.GetUsersFromContainer();
            }
            else if (adMode == EADMode.Full)
            {
                adUsers = ManagerActiveDirectory.GetUsers();
            }
            else
            {
                throw new Exception("Wrong AD mode.");
            }
        }

        /// <summary>
        /// Groups are synchronized before users, using the same repository object. The repository
        /// is saved only when no user produced an error; group results never block the save. The
        /// user and group buffers are cleared in every case, so later reads reload from the
        /// database.
        /// </summary>
        public static ADImportResult Synchronize(List<ADUser> adUsers, List<ADGroup> adGroups)
        {
            eXPorter2DataRepo.models.RepoBasic repoBasic = new eXPorter2DataRepo.models.RepoBasic();
            ADGroupsImportResult groupsResult = SynchronizeGroups(repoBasic, adGroups);
            ADUsersImportResult usersResult = SynchronizeUsers(repoBasic, adUsers);
            if (usersResult.errorDict.Count == 0)
            {
                repoBasic.Save();
            }
            CManagerUsers.ClearUsersBuffer(true);
            CManagerUsers.ClearUsergroupsBuffer(true);
            ADImportResult result = new ADImportResult(groupsResult, usersResult);
            return result;
        }

        static ADGroupsImportResult SynchronizeGroups(eXPorter2DataRepo.models.RepoBasic repoBasic, List<ADGroup> adGroups)
        {
            List<ADGroup> importedGroups = new List<ADGroup>();
            List<ADGroup> skippedGroups = new List<ADGroup>();
            if (adGroups != null)
            {
                List<eXPorter2DataRepo.models.Usergroup> dbGroups = repoBasic.GetUsergroups();
                foreach (ADGroup adGroup in adGroups)
                {
                    // Names are compared case-insensitively, as they are stored (cut to 25
                    // characters below), against the groups already in the database. Groups
                    // added during this loop are not in dbGroups, so duplicate names within the
                    // incoming list are both added.
                    Boolean exists = dbGroups.Where(g => g.UsergroupName.ToLower() == adGroup.groupName.Substring(0, Math.Min(adGroup.groupName.Length, 25)).ToLower()).Count() > 0;
                    if (!exists)
                    {
                        eXPorter2DataRepo.models.Usergroup usergroup = new eXPorter2DataRepo.models.Usergroup()
                        {
                            UsergroupName = adGroup.groupName
                        };
                        // The stored name is cut to 25 characters, matching the length used in the
                        // comparison above: a 30-character AD name is stored as its first 25
                        // characters.
                        if (usergroup.UsergroupName.Length > 25) 
                        {
                            usergroup.UsergroupName = usergroup.UsergroupName.Substring(0, 25);
                        }
                        repoBasic.AddUsergroup(usergroup);
                        importedGroups.Add(adGroup);
                    }
                    else
                    {
                        skippedGroups.Add(adGroup);
                    }
                }
            }
            return new ADGroupsImportResult(importedGroups,skippedGroups);
        }
        
        /// <summary>
        /// Adds each AD user whose login isn't yet a user name. Each user ends up in imported,
        /// skipped or the error dictionary, except when the add reports NoRoles or an unhandled
        /// result, where nothing is recorded.
        /// </summary>
        static ADUsersImportResult SynchronizeUsers(eXPorter2DataRepo.models.RepoBasic repoBasic, List<ADUser> adUsers)
        {
            List<ADUser> importedUsers = new List<ADUser>();
            List<ADUser> skippedUsers = new List<ADUser>();
            Dictionary<ADUser, String> errorsDictionary = new Dictionary<ADUser, string>();
            if (adUsers != null)
            {
                Boolean otherRole, designer, professionalDesigner, admin, consultant, simpleuser, admin_monitoring, powerbi, pickup, geodesign, finance;
                // Default roles are read once and applied to every new user, both for the license
                // check and implicitly for the add.
                UserRoleClass.GetDefaultRoles(out otherRole,out designer,out professionalDesigner,out admin,out consultant,out simpleuser,out admin_monitoring,out powerbi,out pickup,out geodesign,out finance);

                LicenseManager licenseManager = new LicenseManager();
                List<eXPorter2DataRepo.models.User> existingUsers = repoBasic.GetAllUsers();
                // All adds in the loop share one transaction. Commit or rollback only takes effect
                // when this reference owns it, so an outer transaction decides for itself.
                using (TransactionReference transactionOwner = new TransactionReference())
                {
                    foreach (ADUser adUser in adUsers)
                    {
                        // Existing users are matched on the login, the name the new user is
                        // created with. The list is not refreshed, so users added in this loop
                        // are not seen as existing.
                        Boolean exists = existingUsers.Where(u => u.UserName.ToLower() == adUser.login.ToLower()).Count() > 0;
                        if (!exists)
                        {
                            // The license check is repeated for each user with the same default
                            // roles; a result of none means the user may be added, while null or
                            // any other role counts as a license error.
                            LicenseManager.ELicenseRole? neededRole = licenseManager.CanAddUser(designer, professionalDesigner, admin, consultant, simpleuser, admin_monitoring, powerbi, pickup, geodesign, finance);
                            if (neededRole != null && neededRole==LicenseManager.ELicenseRole.none)
                            {
                                // The user is added through the user manager using the AD login as
                                // user name, plus the mail and full name.
                                EAddUserResult? addUserResult = UserManager.AddUser_ActiveDirectory(adUser.login, adUser.email, adUser.name);
                                if (addUserResult == EAddUserResult.Success)
                                {
                                    importedUsers.Add(adUser);
                                }
                                else if (addUserResult == EAddUserResult.UserIsKeyword)
                                {
                                    errorsDictionary[adUser] = String.Format("The username '{0}' is a keyword.", adUser.login);
                                }
                                else if (addUserResult == EAddUserResult.NoRoles)
                                {
                                }
                                else if (addUserResult == EAddUserResult.NoUsername)
                                {
                                    errorsDictionary[adUser] = "An administrator account needs to be marked as Designer or Professional Designer as well.";
                                }
                            }
                            else
                            {
                                // The message is built from whatever role the license check
                                // reported as missing, including the null case.
                                errorsDictionary[adUser] = LicenseManager.GetLicenseErrorMessage(neededRole, false);
                            }
                        }
                        else
                        {
                            skippedUsers.Add(adUser);
                        }
                    }
                    // A single error rolls back every user added in this run, and Synchronize then
                    // skips the save as well.
                    if (errorsDictionary.Count > 0)
                    {
                        transactionOwner.RollbackIfOwner();
                    }
                    else
                    {
                        transactionOwner.CommitIfOwner();
                    }
                }
            }
            return new ADUsersImportResult(importedUsers, skippedUsers,errorsDictionary);
        }

        #endregion
    }
}
