/*
 * Creates, deletes and inspects application users in the database, and keeps the in-memory user
 * and permission caches in step afterwards. DeleteUser and AddUser both hold
 * CManagerUsers.usersMutex for their whole run, so the two never interleave. Each clears the
 * cached user lists after writing, so later lookups through CManagerUsers.GetUser see the change.
 * AddUser_ActiveDirectory fills in default roles and a random password, then goes through AddUser.
 * CanUserChangeGroup only runs dependency queries and builds a message; it writes nothing.
 */
using System;

using System.Collections.Generic;
using System.Transactions;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.dsDependencyTableAdapters;
using eXPorter2Logic.lp;
using eXPorter2Common;
using eXPorter2Logic.lpExport;
using eXPorter2Utils;

namespace eXPorter2Logic
{
    public class UserManager
    {
        /// <summary>
        /// Removes a user and the schedules they created inside one transaction, and deactivates
        /// the user instead when the row cannot be deleted. The result is Ok, OnlyDeactivated, or
        /// Error carrying the exception; a failure is reported this way rather than thrown.
        /// </summary>
        public static CDeleteUserResult DeleteUser(string userName)
        {
            // The mutex is released in the finally block, which runs before every exit from the
            // try, including the Ok return after it.
            CManagerUsers.usersMutex.WaitOne();
            using (TransactionReference myTransaction = new TransactionReference())
            {
                try
                {
                    //Zrusit vsechny DW zaregistrovane v Scheduleru prislusny tomuto userovi
                    using (ScheduleTableAdapter scheduleTableAdapter = AdapterManager.Create<ScheduleTableAdapter>())
                    {
                        // Schedules created by this user are deleted one by one through
                        // CManagerLPSchedules before the user row is touched.
                        ds1.ScheduleDataTable scheduleDataTable = scheduleTableAdapter.GetDataByCreator(userName);
                        foreach (ds1.ScheduleRow scheduleRow in scheduleDataTable)
                        {
                            CManagerLPSchedules.DeleteSchedule(scheduleRow.IDSchedule);
                        }
                    }

                    bool deletedOnlyDeactivated = false;
                    using (UserTableAdapter userAdapter = AdapterManager.Create<UserTableAdapter>())
                    {
                        // Any exception from the physical delete is caught here and turned into a
                        // deactivation. The flag then makes the result OnlyDeactivated.
                        try
                        {
                            userAdapter.DeleteQuery(userName);
                        }
                        catch
                        {
                            //if cannot be physicaly deleted, deactivate it
                            userAdapter.UpdateUserActivation(false, userName);
                            deletedOnlyDeactivated = true;
                        }
                    }

                    // These buffers are cleared inside the try, before the commit, so an exception
                    // while clearing also rolls back the delete.
                    CManagerDicts.ClearViewDictBuffer(true);
                    CManagerDicts.ClearDictsBuffer(true);
                    CManagerDicts.ClearViewDictByUserBuffer(true);
                    CManagerDicts.ClearViewDictByUserNameOnlyBuffer(true);
                    CManagerDicts.ClearViewDictByGroupBuffer(true);
                    CManagerDicts.ClearViewDictsViaGroupBuffer(true);
                    CManagerReport.ClearViewEPsViaGroupBuffer(true);
                    CManagerLP.ClearViewLPsViaGroupBuffer(true);
                    CManagerDashboard.ClearViewDashViaGroupBuffer(true);

               
                   
                    CManagerUsers.ClearUsersBuffer(false);
                    CManagerUsers.ClearFetchViewUsersBuffer(true);
                    // The commit is reached only after the schedules, the user row and the caches
                    // are all handled. OnlyDeactivated is returned after the commit, so the
                    // deactivation is kept.
                    myTransaction.CommitIfOwner();

                    if (deletedOnlyDeactivated)
                    {
                        return new CDeleteUserResult(EDeleteUserResult.OnlyDeactivated);
                    }
                }
                catch (Exception e)
                {
                    // Any failure, including one while deleting schedules, undoes the transaction
                    // and comes back as a CDeleteUserResult carrying MyError.
                    myTransaction.RollbackIfOwner();
                    return new CDeleteUserResult(new MyError(e));
                }
                finally
                {
                    CManagerUsers.usersMutex.ReleaseMutex();
                }
                return new CDeleteUserResult(EDeleteUserResult.Ok);
            }
        }

        /// <returns>
        /// returns message with an error or null, if everything is ok
        /// </returns>
        public static string CanUserChangeGroup(string userName, string newUserGroupName)
        {
            // Collects one line per blocking dependency from three queries: dictionaries needed by
            // EPs, EPs needed by LPs, and LPs needed by dashboards.
            StringBuilder strB = new StringBuilder();
            using (new TransactionReference())
            {
                using (DEP_DictAfterUserGroupChangeTableAdapter dictDependencies = AdapterManager.Create<DEP_DictAfterUserGroupChangeTableAdapter>())
                {
                    // A null new group uses a separate query rather than passing null as the group
                    // name. The EP and LP queries below make the same choice.
                    dsDependency.DEP_DictAfterUserGroupChangeDataTable dictDependencyData = (newUserGroupName != null) 
                        ? dictDependencies.GetData(userName, newUserGroupName)
                        : dictDependencies.GetDataWhenNewUserGroupIsNull(userName);
                    if (dictDependencyData.Count > 0)
                    {
                        foreach (dsDependency.DEP_DictAfterUserGroupChangeRow dr in dictDependencyData)
                        {
                            strB.AppendLine(
                                string.Format("Dictionary '{0}' is accessible by UserGroup only, but depending EP '{1}' is assigned to this user.", 
                                    dr.DictName, dr.EPName));
                        }
                    }
                }
            }
               
            using (TransactionReference TR_epDependencies = new TransactionReference())
            {
                using (DEP_EPAfterUserGroupChangeTableAdapter epDependencies = AdapterManager.Create<DEP_EPAfterUserGroupChangeTableAdapter>())
                {
                    dsDependency.DEP_EPAfterUserGroupChangeDataTable epDependencyData = (newUserGroupName != null) 
                         ? epDependencies.GetData(userName, newUserGroupName)
                         : epDependencies.GetDataWhenNewUserGroupIsNull(userName);
                    if (epDependencyData.Count > 0)
                    {
                        foreach (dsDependency.DEP_EPAfterUserGroupChangeRow dr in epDependencyData)
                        {
                            strB.AppendLine(string.Format("EP '{0}' in dictionary '{1}' is accessible by UserGroup only, but depending LP '{2}' is assigned to this user.", dr.EPName, dr.DictName, dr.LPName));
                        }
                    }
                }
            }

            using (TransactionReference TR_lpDependencies = new TransactionReference())
            {
                using (DEP_LPAfterUserGroupChangeTableAdapter lpDependencies = AdapterManager.Create<DEP_LPAfterUserGroupChangeTableAdapter>())
                {
                    dsDependency.DEP_LPAfterUserGroupChangeDataTable lpDependencyData = (newUserGroupName != null)
                        ? lpDependencies.GetData(userName, newUserGroupName)
                        : lpDependencies.GetDataWhenNewUserGroupIsNull(userName);
                    if (lpDependencyData.Count > 0)
                    {
                        foreach (dsDependency.DEP_LPAfterUserGroupChangeRow dr in lpDependencyData)
                        {
                            strB.AppendLine(string.Format("LP '{0}' is accessible by UserGroup only, but depending Dashboard '{1}' is assigned to this user.", dr.LPName, dr.DashboardName));
                        }
                    }
                }
            }

            // For example, one dictionary dependency and nothing else gives the fixed header, a
            // line break and that single line. No dependencies gives null, the everything-is-ok
            // value.
            if (strB.Length == 0)
            {
                return null;
            }
            else
            {
                return string.Format("You cannot change the UserGroup, because of the following reasons:\r\n{0}", strB.ToString());
            }
        }

        /// <summary>
        /// Inserts a user and creates their folder, returning Reserved, AlreadyExists or Ok.
        /// Database and folder errors are not caught; they reach the caller after the mutex is
        /// released.
        /// </summary>
        public static EAddUserResult AddUser(string userName, string fullName, string encryptedPassword,
            bool isAdmin, bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser, bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser,
            EUserType userType, string usergroup, string email, string smsAddress, bool allow, bool isActive)
        {
            CManagerUsers.usersMutex.WaitOne();
            try
            {
                // Reserved names are compared after ToLower, so "Shared" or "USERDATA" are
                // refused. A null userName throws here, still inside the try, so the mutex is
                // released.
                if (userName.ToLower() == "shared" || userName.ToLower() == "userdata")
                {
                    return EAddUserResult.Reserved;
                }

                // The check uses the cached lookup while holding the mutex. The cache is cleared
                // before release, so a second AddUser for the same name sees the new row.
                ds1.UserRow user = CManagerUsers.GetUser(userName);
                if (user != null)
                {
                    return EAddUserResult.AlreadyExists;
                }

                // With allow false, both derived columns are stored false even if isDesigner or
                // isNonDesigner is true. The plain isDesigner and isNonDesigner values are written
                // unchanged.
                bool designerValue = allow && isDesigner;
                bool nonDesignerValue = allow && isNonDesigner;

                using (UserTableAdapter userAdapter = AdapterManager.Create<UserTableAdapter>())
                {
                    userAdapter.AddUser(userName, encryptedPassword, fullName, email, isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser, usergroup, (int)userType, designerValue, nonDesignerValue, smsAddress, isActive);
                }
                CManagerUsers.ClearUsersBuffer(false);
                CManagerUsers.ClearFetchViewUsersBuffer(true);
                // The folder is created after the database row is inserted. If creating it throws,
                // the row stays and the exception propagates.
                CreateUserFolder(userName);
                return EAddUserResult.Ok;
            }
            finally
            {
                CManagerUsers.usersMutex.ReleaseMutex();
            }

        }

        /// <summary>
        /// Runs under an Impersonator. The log files are created only when the folder did not exist
        /// yet, so a second call for the same user does nothing.
        /// </summary>
        public static void CreateUserFolder(string username)
        {
            using (var userImpersonator = new eXPorter2Configuration.Impersonator())
            {
                string userFolder = FolderManager.GetUserFolder(username);
                if (!(Directory.Exists(userFolder)))
                {
                    Directory.CreateDirectory(userFolder);
                    CommonLog.CreateLogFiles(username);
                }
            }
        }

        public static EAddUserResult AddUser_ActiveDirectory(string userName, string email, string fullName)
        {
            bool isAdmin;
            bool isDesigner;
            bool isNonDesigner;
            bool isDashDesigner;
            bool isDashUser;
            bool isDrillDesigner;
            bool isDrillUser;
            bool isKpiDesigner;
            bool isKpiUser;
            bool isProDesigner; 
            bool isProUser;
            // Role flags come from the IsDefault markers in the UserRole table; a role with no
            // marked row stays false.
            UserRoleClass.GetDefaultRoles(out isAdmin, out isDesigner, out isNonDesigner, out isDashDesigner, out isDashUser, out isDrillDesigner, out isDrillUser, out isKpiDesigner, out isKpiUser, out isProDesigner, out isProUser);

            byte[] randomBytes = new byte[4];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(randomBytes);
            }
            // Four random bytes become an Int32 with the sign bit masked off, giving a
            // non-negative decimal string. For example, bytes that read as -5 become "2147483643".
            string passwordRandom = (BitConverter.ToInt32(randomBytes, 0) & int.MaxValue).ToString();

            // Passes ActiveDirectory as the type, no user group or SMS address, allow false (so
            // both derived designer columns are false) and isActive true.
            return AddUser(userName, fullName, CryptUtil.Encrypt(passwordRandom), isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser,
                eXPorter2Common.EUserType.ActiveDirectory, null, email, null, false, true);
        }

        /// <summary>
        /// checks if user exists in exporter DB s, this number has to be 1 to access exporter
        /// </summary>
        public static bool IsUserInExporterDb(string userName)
        {
            bool result = false;
            ds1.UserRow user = CManagerUsers.GetUser(userName);
            if (user != null)
            {
                result = true;
            }
            return result;
        }
    }

    /// <summary>
    /// Outcome of DeleteUser: error is set only through the first constructor, which also sets
    /// result to Error. It stays null for Ok and OnlyDeactivated.
    /// </summary>
    public class CDeleteUserResult
    {
        public MyError error;
        public EDeleteUserResult result;

        public CDeleteUserResult(MyError error)
        {
            this.error = error;
            this.result = EDeleteUserResult.Error;
        }

        public CDeleteUserResult(EDeleteUserResult result)
        {
            this.result = result;
        }
    }

}
