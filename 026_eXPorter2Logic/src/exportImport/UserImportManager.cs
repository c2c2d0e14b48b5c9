/*
 * Imports users and user groups from an exported XML document. LoadImportSettings reads the User
 * and UserGroup nodes into import items held in UserImportSettings. ImportUsers then runs
 * ActualImport inside a TransactionReference, creating the selected groups first and the selected
 * users second, so a user can refer to a group created in the same run. A failure on one item is
 * recorded on that item as a MyError, logged and reported to the progress object, and the rest
 * still run. Any failure rolls the transaction back and clears the user caches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data.SqlClient;
using System.Transactions;
using eXPorter2DataAccess;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataSets;
using eXPorter2Utils;
using System.Management;
using eXPorter2Worker;
using Microsoft.Win32.TaskScheduler;
using eXPorter2Logic;

namespace eXPorter2Logic.exportImport
{
    /// <summary>
    /// Only static members are used. The XML loading comes from the ImportManager base through
    /// LoadXmlDoc.
    /// </summary>
    public class UserImportManager : ImportManager
    {
        /// <summary>
        /// Looks up a localised string by key in the global resource set "UserImportManager".
        /// </summary>
        private static string GetResourceText(string key)
        {
            string value = ResourceHelper.GetGlobalResourceString("UserImportManager", key);
            return value;
        }        

        /// <summary>
        /// Returns null when LoadXmlDoc yields no document; otherwise it parses the document.
        /// </summary>
        public static UserImportSettings LoadImportSettings(ImportSettings importSettings)
        {
            var xmlDoc = LoadXmlDoc(importSettings);

            if (xmlDoc != null)
            {
                return LoadImportSettings(xmlDoc);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The XPath expressions start at the document root. A document without user or group nodes
        /// gives empty lists, not null, and each list's capacity is set to its node count.
        /// </summary>
        public static UserImportSettings LoadImportSettings(XmlDocument xmlDoc)
        {
            var xmlNodeListUsers = xmlDoc.SelectNodes("eXPorter/UsersAndGroups/Users/User");
            var userImportItemList = new List<UserImportItem>(xmlNodeListUsers.Count);
            foreach (XmlNode xmlNodeUser in xmlNodeListUsers)
            {
                var xusUserImport = new XUSUser_Import(xmlNodeUser);
                userImportItemList.Add(new UserImportItem(xusUserImport));
            }

            var xmlNodeListUsergroups = xmlDoc.SelectNodes("eXPorter/UsersAndGroups/UserGroups/UserGroup");
            var usergroupImportItemList = new List<UsergroupImportItem>(xmlNodeListUsergroups.Count);
            foreach (XmlNode xmlNodeUsergroup in xmlNodeListUsergroups)
            {
                var xusUsergroupImport = new XUSUsergroup_Import(xmlNodeUsergroup);
                usergroupImportItemList.Add(new UsergroupImportItem(xusUsergroupImport));
            }

            var userImportSettings = new UserImportSettings(userImportItemList, usergroupImportItemList);

            return userImportSettings;
        }

        /// <summary>
        /// Transaction scope must exist when calling this method
        /// </summary>
        /// <param name="userImportSettings"></param>
        /// <param name="importProgress"></param>
        /// <returns></returns>
        private static Boolean ActualImport(UserImportSettings userImportSettings, ImportProgress importProgress)
        {
            // The logger brackets the whole run with start and end events and records one event
            // per item.
            var logger = new LogImport();
            logger.OnStartImportUsers();
            
            var success = true;
            // Groups are imported before users so that ImportUser can map a user's group to a
            // group created in this same import.
            foreach (var usergroupImportItem in userImportSettings.GetSelectedUsergroups())
            {
                try
                {
                    usergroupImportItem.error = ImportUserGroup(userImportSettings, usergroupImportItem);
                }
                catch (Exception ex)
                {
                    // An exception becomes this item's error so that the loop goes on with the
                    // next item.
                    usergroupImportItem.error = new MyError(ex);
                }

                logger.OnUserGroupImport(usergroupImportItem);
                // Progress advances once per item, whether it succeeded or failed.
                importProgress.StepFinished(usergroupImportItem);
                if (usergroupImportItem.error != null)
                {
                    success = false;
                }
            }
            foreach (var userImportItem in userImportSettings.GetSelectedUsers())
            {
                try
                {
                    userImportItem.error = ImportUser(userImportSettings, userImportItem);
                }
                catch (Exception ex)
                {
                    userImportItem.error = new MyError(ex);
                }

                logger.OnUserImport(userImportItem);
                importProgress.StepFinished(userImportItem);
                if (userImportItem.error != null)
                {
                    success = false;
                }
            }

            logger.OnEndImportUsers();

            return success;
        }

        /// <summary>
        /// Resolves the user's group, checks the licence, creates the user, and then stores their
        /// settings and preferences. It returns null on success or a MyError describing why the
        /// user was skipped.
        /// </summary>
        private static MyError ImportUser(UserImportSettings userImportSettings, UserImportItem userImportItem)
        {
            try
            {
                string finalUserName = userImportItem.newUserName;

                // The user counts as web-specific if they may modify SQL or copy files
                // interactively.
                bool isWebSpecific = userImportItem.xusUserImport.allowModifySQL || userImportItem.xusUserImport.allowInteractiveFileCopy;

                #region Verify usergroup
                // If the group name matches a selected imported group's original name, ignoring
                // case, the user gets that group's new name. For example, "Sales" imported as
                // "Sales2" gives "Sales2". If there is no match, the name must already exist in
                // the database, or the user is added with no group.
                string finalUsergroup = userImportItem.xusUserImport.usergroup;
                if (finalUsergroup != null)
                {
                    bool foundInImportSettings = false;
                    List<UsergroupImportItem> selectedUsergroups = userImportSettings.GetSelectedUsergroups();
                    if (selectedUsergroups != null && selectedUsergroups.Count > 0)
                    {
                        foreach (UsergroupImportItem csUsergroupItem in selectedUsergroups)
                        {
                            if (csUsergroupItem.xusUsergroupImport.usergroupName.ToLower() == finalUsergroup.ToLower())
                            {
                                finalUsergroup = csUsergroupItem.newUsergroupName;
                                foundInImportSettings = true;
                                break;
                            }
                        }
                    }

                    if (!foundInImportSettings)
                    {
                        var ds = CManagerUsers.GetUsergroups();
                        // The filter is a DataTable expression, so the group name has its single
                        // quotes escaped before it goes inside quotes.
                        var rows = ds.Select(String.Format("{0}='{1}'", ds.UsergroupNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(finalUsergroup)));

                        if (rows.Length == 0)
                        {
                            finalUsergroup = null;
                        }
                    }
                }
                #endregion Verify usergroup

                var licenseManager = new LicenseManager();

                // The license check runs before anything is written. Any result other than none (no role over its limit),
                // including null, becomes this user's error and the user is skipped.
                LicenseManager.ELicenseRole? e_dwn_lic = licenseManager.CanAddUser(
                    userImportItem.xusUserImport.isDesigner, 
                    userImportItem.xusUserImport.isNonDesigner, 
                    userImportItem.xusUserImport.isDashDesigner, 
                    userImportItem.xusUserImport.isDashUser, 
                    userImportItem.xusUserImport.isDrillDesigner,
                    userImportItem.xusUserImport.isDrillUser, 
                    userImportItem.xusUserImport.isKpiDesigner, 
                    userImportItem.xusUserImport.isKpiUser, 
                    userImportItem.xusUserImport.isProDesigner, 
                    userImportItem.xusUserImport.isProUser);
                
                if (e_dwn_lic == null || e_dwn_lic != LicenseManager.ELicenseRole.none)
                {
                    // The second argument passed as false affects the message text only; the user
                    // is skipped either way.
                    string dwn_lic_msg = LicenseManager.GetLicenseErrorMessage(e_dwn_lic, false);
                    MyError dwn_error = new MyError(dwn_lic_msg);
                    return dwn_error;
                }

                // The password from the export is encrypted with CryptUtil before it is passed on
                // for storage.
                EAddUserResult dwn_addResult = UserManager.AddUser(
                    finalUserName, 
                    userImportItem.xusUserImport.fullName, 
                    CryptUtil.Encrypt(userImportItem.xusUserImport.password), 
                    userImportItem.xusUserImport.isAdmin,                                        
                    userImportItem.xusUserImport.isDesigner, 
                    userImportItem.xusUserImport.isNonDesigner, 
                    userImportItem.xusUserImport.isDashDesigner, 
                    userImportItem.xusUserImport.isDashUser, 
                    userImportItem.xusUserImport.isDrillDesigner,
                    userImportItem.xusUserImport.isDrillUser, 
                    userImportItem.xusUserImport.isKpiDesigner, 
                    userImportItem.xusUserImport.isKpiUser, 
                    userImportItem.xusUserImport.isProDesigner,
                    userImportItem.xusUserImport.isProUser,                                        
                    userImportItem.xusUserImport.userType, 
                    finalUsergroup, 
                    userImportItem.xusUserImport.email, 
                    userImportItem.xusUserImport.smsAddress,
                    isWebSpecific,
                    userImportItem.xusUserImport.isActive
                    );
                

                // Known failure results become this user's error. Any other non-success result
                // throws, and ActualImport turns that into a MyError.
                if (dwn_addResult != EAddUserResult.Success)
                {
                    MyError dwn_importUserResult;
                    if (dwn_addResult == EAddUserResult.UserNameIsKeyword)
                    {
                        dwn_importUserResult = new MyError("The specified username is a keyword.");
                    }
                    else if (dwn_addResult == EAddUserResult.UsernameTaken)
                    {
                        dwn_importUserResult = new MyError("The specified username is taken.");
                    }
                    else if (dwn_addResult == EAddUserResult.AdminNeedsSpecialUserType)
                    {
                        dwn_importUserResult = new MyError("An administrator account needs to be marked as Designer or Professional Designer as well.");
                    }
                    else
                    {
                        throw new Exception("Unknown EAddUserResult value.");
                    }
                    return dwn_importUserResult;
                }

                
                // Trim, null-replacement and case settings for the user's defaults, as read from
                // the export.
                TrimCaseSettings trimDefSettings = new TrimCaseSettings(
                    userImportItem.xusUserImport.replaceNullColumnsDef,
                    userImportItem.xusUserImport.trimColumnsDef,
                    userImportItem.xusUserImport.criteriasCIDef,
                    userImportItem.xusUserImport.trimCriteriasDef
                    );

                // Settings can only be stored after AddUser succeeded, because they are keyed by
                // the final user name.
                CUserSettings userSettings = new CUserSettings(
                    userImportItem.xusUserImport.previewRecCount,
                    userImportItem.xusUserImport.runtimeVarListLimit,
                    userImportItem.xusUserImport.defWorkbook,
                    userImportItem.xusUserImport.defSheet,
                    userImportItem.xusUserImport.countAllRowsInPreview,
                    userImportItem.xusUserImport.displayDemoDashboards,
                    userImportItem.xusUserImport.displayDemoDrilldowns,
                    userImportItem.xusUserImport.displayDemoKpis,
                    trimDefSettings
                );

                CManagerUsers.SetUserSettings(finalUserName, userSettings);


                // Page sizes are narrowed to short to match the preferences constructor.
                CUserProcessPreferences userPref = new CUserProcessPreferences(
                    (short)userImportItem.xusUserImport.pagesizeEPs,
                    (short)userImportItem.xusUserImport.pagesizeLPs,
                    userImportItem.xusUserImport.showColDictName,
                    userImportItem.xusUserImport.showColRunVar,
                    userImportItem.xusUserImport.showColEPType,
                    userImportItem.xusUserImport.showColLPType,
                    userImportItem.xusUserImport.showColEPLastRun,
                    userImportItem.xusUserImport.showColLPLastRun
                );

                CManagerUsers.SetUserPreferences(userPref, finalUserName);

                return null;
            }
            finally
            {
                // The finally block also runs on an early error return or an exception, so later
                // lookups reread the user data instead of using cached data.
                CManagerUsers.ClearUsersBuffer(true);
                CManagerUsers.ClearFetchViewUsersBuffer(true);
            }
        }

        /// <summary>
        /// Creates the group under its new name. Only UsergroupnameTaken counts as an error, and
        /// any other result is treated as success.
        /// </summary>
        private static MyError ImportUserGroup(UserImportSettings userImportSettings, UsergroupImportItem usergroupImportItem)
        {
            try
            {

                string dwn_fullName = usergroupImportItem.newUsergroupName;

                var addResult = CManagerUsers.AddUserGroup(dwn_fullName);

                if (addResult == EAddUserGroupResult.UsergroupnameTaken)
                {
                    var dwn_importUserResult = new MyError("The specified user group name is taken.");
                    return dwn_importUserResult;
                }
                return null;
            }
            finally
            {
                CManagerUsers.ClearUsersBuffer(true);
                CManagerUsers.ClearFetchViewUsersBuffer(true);
            }
        }

        /// <summary>
        /// Wraps the whole import in one TransactionReference. It commits when every item succeeded
        /// and rolls back otherwise, so one failed item undoes the users and groups created in the
        /// same run.
        /// </summary>
        public static Boolean ImportUsers(UserImportSettings userImportSettings, ImportProgress importProgress)
        {
            Boolean success = true;

            using (var tr = new TransactionReference())
            {
                success = ActualImport(userImportSettings, importProgress);

                if (!success)
                {
                    // Caches are cleared before the rollback so that entries loaded during the
                    // import are not served afterwards.
                    ClearBuffers(userImportSettings);
                }

                if (success)
                {
                    tr.CommitIfOwner();
                }
                else
                {
                    tr.RollbackIfOwner();
                }

                return success;
            }
        }

        /// <summary>
        /// Public entry point that clears the user-related caches for an import.
        /// </summary>
        public static void ClearBuffers(UserImportSettings userImportSettings)
        {
            ClearUserBuffers(userImportSettings);
        }

        /// <summary>
        /// Clears the user, fetch-view user and user group caches. Nothing is cleared when neither
        /// a user nor a user group is selected.
        /// </summary>
        private static void ClearUserBuffers(UserImportSettings userImportSettings)
        {
            // The same three caches are cleared once for each selected user.
            foreach (var userImportItem in userImportSettings.GetSelectedUsers())
            {
                string finalUserName = userImportItem.newUserName;
                CManagerUsers.ClearUsersBuffer(true);
                CManagerUsers.ClearFetchViewUsersBuffer(true);
                CManagerUsers.ClearUsergroupsBuffer(true);
            }
            // This also covers imports that select groups but no users.
            if (userImportSettings.GetSelectedUsergroups().Count > 0)
            {
                CManagerUsers.ClearUsersBuffer(true);
                CManagerUsers.ClearFetchViewUsersBuffer(true);
                CManagerUsers.ClearUsergroupsBuffer(true);
            }
        }
    }
}
