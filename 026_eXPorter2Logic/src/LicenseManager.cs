/*
 * Decides whether the stored license key permits use of the application, enforces per-role user
 * seat limits, and builds localized messages for seat failures. The key is read from the first
 * settings row and passed to CheckLic. CheckLic trims it and, when it is empty, falls back to a
 * trial window measured from activity dates in the content tables. Otherwise it decodes the key
 * through CLicense and checks expiry, network adapter, build version and seat counts in that
 * order. Seat counting writes the existing per-role counts into the license object, which
 * CanAddUser then reads. When SetLicenseKey validates a pro-only license, accounts may be
 * rewritten to pro roles and saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2Logic
{
    /// <summary>
    /// Each method opens its own adapter or repository for the call, and the class has no instance
    /// fields. An instance therefore carries no state between calls; the only shared value is the
    /// static trialDaysCount.
    /// </summary>
    public class LicenseManager
    {
        /// <summary>
        /// Role on which a seat check failed. none means no limit was reached. Default and
        /// REPORT_MANAGER are declared equal to none, so any comparison against none also matches
        /// them.
        /// </summary>
        public enum ELicenseRole
        {
            none,
            designer,
            nonDesigner,
            dashDesigner,
            dashUser,
            drillDesigner,
            drillUser,
            kpiDesigner,
            kpiUser,
            proDesigner,
            proUser, Default = none, REPORT_MANAGER = none
        }

        /// <summary>
        /// Length of the trial window used by ShouldByPass when no key is stored. For example, if
        /// the earliest recorded activity is 10 days before the effective now, 5 days remain.
        /// </summary>
        public static readonly int trialDaysCount = 15;


        /// <summary>
        /// Looks the key up in the "LicenseManager" global resource set. GetLicenseErrorMessage
        /// treats a null result as empty text.
        /// </summary>
        private static string GetResourceText(string key)
        {
            return ResourceHelper.GetGlobalResourceString("LicenseManager", key);            
        }

        /// <summary>
        /// Checks the stored key without the pro upgrade and discards the decoded license.
        /// daysRemainingCount is set only on the trial path or for a license with an expiry date;
        /// otherwise it is null.
        /// </summary>
        public ELicenseStatus CheckLic(out int? daysRemainingCount)
        {
            var l = GetLicenseKey();
            CLicense license;
            return this.CheckLic(l, out daysRemainingCount, out license);
        }

        /// <summary>
        /// Returns the key from the first settings row. Returns null when the table is empty, the
        /// column is null, or reading throws. Every exception is swallowed, so a database failure
        /// looks the same as a missing key and CheckLic then takes the trial path.
        /// </summary>
        public string GetLicenseKey()
        {
            try
            {
                using (var adapter = AdapterManager.Create<SettingsTableAdapter>())
                {
                    var settingsTable = adapter.GetData();
                    // The count test comes before indexing so that an empty settings table never
                    // reaches settingsTable[0].
                    if (settingsTable.Count > 0 && !settingsTable[0].IsLicenseKeyNull())
                    {                        
                        return settingsTable[0].LicenseKey;
                    }
                }
            }
            catch
            {
            }

            return null;
        }

        /// <summary>
        /// Validates the key with the pro upgrade enabled before storing it, so a key that fails
        /// any check is never written. On success, roles may already have been rewritten by
        /// PromoteAccountsToPro before the key is stored. The status is returned in every case that
        /// does not throw.
        /// </summary>
        public ELicenseStatus SetLicenseKey(string encryptedLicense, string username)
        {
            int? daysCount;
            CLicense license;
            var check = CheckLic(encryptedLicense, true, out daysCount, out license);
            // Bypass is only produced when the trimmed key is empty, so during an active trial an
            // empty or whitespace key is stored as well.
            if (check == ELicenseStatus.Valid || check == ELicenseStatus.Bypass)
            {
                    using (var adapter = AdapterManager.Create<SettingsTableAdapter>())
                    {
                        var settingsTable = adapter.GetData();
                        // The update requires an existing settings row. With an empty table this
                        // throws even though the key passed validation.
                        if (settingsTable.Count > 0)
                        {
                            adapter.UpdateLicenseKey(encryptedLicense, username);
                        }
                        else
                        {
                            throw new Exception("No settings found in the database.");
                        }
                    }
            }
            return check;
        }

        /// <summary>
        /// Sets the key and user columns to null through UpdateLicenseKey, or does nothing if there
        /// is no settings row. Afterwards GetLicenseKey returns null and CheckLic falls into the
        /// trial path.
        /// </summary>
        public void ClearLicenseKey()
        {
                using (var adapter = AdapterManager.Create<SettingsTableAdapter>())
                {
                    var settingsTable = adapter.GetData();
                    if (settingsTable.Count > 0)
                    {
                        adapter.UpdateLicenseKey(null, null);
                    }
                }
        }

        /// <summary>
        /// Returns the first role whose limit would be exceeded by one more account. Returns none
        /// when every limit fits or the trial bypass is active, and null for any other status. The
        /// flags describe the account's intended roles. Example: the license allows 3 designers, 3
        /// already exist, isDesigner is true and isProDesigner is false; then 3 + 1 &gt; 3, so
        /// designer is returned.
        /// </summary>
        public ELicenseRole? CanAddUser(bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser, bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser)
        {
            var l = GetLicenseKey();
            int? daysCount;
            CLicense license;
            // CheckLic fills the license's existing* counts through GatherExistingUsers; every
            // comparison below depends on those fields having been set here.
            var check = CheckLic(l, out daysCount, out license);
            if (check == ELicenseStatus.Bypass)
            {
                return ELicenseRole.none;
            }
            if (check == ELicenseStatus.Valid)
            {
                // A pro designer skips the standard designer checks, mirroring
                // GatherExistingUsers, which does not count standard designer flags on pro
                // designers.
                if (!isProDesigner)
                {
                    if (isDesigner && (license.existingDesignersCount + 1) > license.designersCount)
                    {
                        return ELicenseRole.designer;                        
                    }
                    if (isDashDesigner && (license.existingDashDesignersCount + 1) > license.dashDesignersCount)
                    {
                        return ELicenseRole.dashDesigner;                        
                    }
                    if (isDrillDesigner && (license.existingDrillDesignersCount + 1) > license.drillDesignersCount)
                    {
                        return ELicenseRole.drillDesigner;
                    }
                    if (isKpiDesigner && (license.existingKpiDesignersCount + 1) > license.kpiDesignersCount)
                    {
                        return ELicenseRole.kpiDesigner;
                    }
                }

                // Standard user limits are skipped whenever either pro flag is set.
                if (!isProUser && !isProDesigner)
                {
                    if (isNonDesigner && (license.existingNonDesignersCount + 1) > license.nonDesignersCount)
                    {
                        return ELicenseRole.nonDesigner;
                    }
                    if (isDashUser && (license.existingDashUsersCount + 1) > license.dashUsersCount)
                    {
                        return ELicenseRole.dashUser;
                    }
                    if (isDrillUser && (license.existingDrillUsersCount + 1) > license.drillUsersCount)
                    {
                        return ELicenseRole.drillUser;
                    }
                    if (isKpiUser && (license.existingKpiUsersCount + 1) > license.kpiUsersCount)
                    {
                        return ELicenseRole.kpiUser;
                    }
                }

                // Pro limits are tested last. Because the checks run in a fixed order, the first
                // exceeded role is the one reported.
                if (isProDesigner && (license.existingProDesignersCount + 1) > license.proDesignersCount)
                {
                    return ELicenseRole.proDesigner;
                }
                if (isProUser && (license.existingProUsersCount + 1) > license.proUsersCount)
                {
                    return ELicenseRole.proUser;
                }
                return ELicenseRole.none;
            }
            return null;
        }

        /// <summary>
        /// Same check as the full overload, with the pro upgrade disabled.
        /// </summary>
        public ELicenseStatus CheckLic(string encryptedLicense, out int? daysRemainingCount, out CLicense license)
        {
            return CheckLic(encryptedLicense, false, out daysRemainingCount, out license);
        }

        /// <summary>
        /// Runs the checks in this order: empty key (trial), decoding, expiry, network adapter,
        /// build version, then seats. The first failure is returned. Once the key decodes, the
        /// license output keeps the decoded object even when a later check fails.
        /// </summary>
        public ELicenseStatus CheckLic(string encryptedLicense, bool canUpdateStandardAccountsToPro, out int? daysRemainingCount, out CLicense license)
        {
            license = null;
            daysRemainingCount = null;
            if (encryptedLicense != null)
            {
                // Trimming before the emptiness test makes a whitespace-only key count as missing.
                encryptedLicense = encryptedLicense.Trim();
            }
            if (string.IsNullOrEmpty(encryptedLicense))
            {
                // With no key, the result is Bypass inside the trial window and Invalid after it.
                // In the Invalid case daysRemainingCount stays null.
                if (ShouldByPass(out daysRemainingCount))
                {
                    return ELicenseStatus.Bypass;                    
                }
                return ELicenseStatus.Invalid;                
            }

            bool isInvaldLicense;
            // A null result combined with the flag separates a malformed key, reported as
            // InvalidLicenseKey, from any other decoding failure, reported as Invalid.
            license = CLicense.CreateByDecoding(encryptedLicense, out isInvaldLicense);
            if (license == null)
            {
                if (isInvaldLicense)
                {
                    return ELicenseStatus.InvalidLicenseKey;
                }
                return ELicenseStatus.Invalid;                
            }

            if (license.expiryDate != null)
            {
                DateTime? minDate, maxDate;
                // Only the newest date is needed here, so the minimum queries are skipped.
                this.GetDatesRangeFromDatabase(false, out minDate, out maxDate);
                var now = DateTime.Now;
                // The effective now is the later of the clock and the newest stored date. A system
                // clock set earlier than existing data therefore does not extend the license.
                if (maxDate.HasValue && maxDate.Value > now)
                {
                    now = maxDate.Value;
                }
                if (now > license.expiryDate)
                {
                    return ELicenseStatus.Expired;                   
                }
                // Partial days round up: 1.75 days left becomes 2. An expiry equal to the
                // effective now passes the test above and gives 0.
                var remain = license.expiryDate.Value - now;
                daysRemainingCount = Convert.ToInt32(Math.Ceiling(remain.TotalDays));
            }

            // The license value is compared case-insensitively with each machine adapter's MAC
            // address. If no adapter matches, including when the list is empty, the result is
            // InvalidNetworkAdapter.
            if (license.NIC != null)
            {
                var nics = NetworkAdapterHelper.GetMachineNICs();
                var found = false;
                foreach (var nic in nics)
                {
                    if (license.NIC.ToLower() == nic.macAddress.ToLower())
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    return ELicenseStatus.InvalidNetworkAdapter;                    
                }
            }

            // The version must match only when the license names a build and is not on
            // maintenance; a null onMaintenance counts as not on maintenance. The comparison is
            // exact string equality with InstallManager.appVersion.
            if (!string.IsNullOrEmpty(license.buildVer))
            {
                if (!license.onMaintenance.GetValueOrDefault() || !license.onMaintenance.HasValue)
                {
                    var newestVersion = InstallManager.appVersion;
                    if (newestVersion != license.buildVer)
                    {
                        return ELicenseStatus.NotMatchingVersion;
                    }
                }
            }

            // Seats are checked last. When canUpdateStandardAccountsToPro is true, this call may
            // rewrite user roles in the database.
            var usersError = this.CheckUserCountAndProfile(license, canUpdateStandardAccountsToPro);
            if (usersError != null)
            {
                return usersError.Value;
            }
            return ELicenseStatus.Valid;   
        }

        /// <summary>
        /// Counts active users, excluding the system admin, per role, and returns the same users as
        /// SingleUserRoles. A pro designer is counted only in proDCount and its standard designer
        /// flags are ignored; a pro user likewise hides the standard user flags. One account can
        /// add to both the designer and the user groups. For example, IsDesigner plus IsDashUser
        /// adds one to dCount and one to dashUCount.
        /// </summary>
        public UserRoleStat GatherExistingUsers(out int dCount, out int uCount, 
            out int dashDCount, out int dashUCount,
            out int drillDCount, out int drillUCount,
            out int kpiDCount, out int kpiUCount,
            out int proDCount, out int proUCount)
        {
            // Out parameters must be assigned on every path. Starting at zero makes an empty user
            // table yield all zeros and an empty stat.
            dCount = 0;
            uCount = 0;
            dashDCount = 0;
            dashUCount = 0;
            drillDCount = 0;
            drillUCount = 0;
            kpiDCount = 0;
            kpiUCount = 0;
            proDCount = 0;
            proUCount = 0;
            // Every active non-admin user is added here, including accounts with no role flags
            // set.
            var accounts = new List<SingleUserRoles>();
            {
                var userTable = CManagerUsers.GetUsers();
                foreach (var userRow in userTable)
                {
                    if (userRow.Active && !Constants.IsSysAdmin(userRow.UserName))
                    {
                        accounts.Add(new SingleUserRoles(userRow));
                        if (userRow.IsProDesigner)
                        {
                            proDCount = proDCount + 1;
                        }
                        else
                        {
                            if (userRow.IsDesigner)
                            {
                                dCount = dCount + 1;
                            }
                            if (userRow.IsDashDesigner)
                            {
                                dashDCount = dashDCount + 1;
                            }
                            if (userRow.IsDrillDesigner)
                            {
                                drillDCount = drillDCount + 1;
                            }
                            if (userRow.IsKpiDesigner)
                            {
                                kpiDCount = kpiDCount + 1;
                            }
                        }

                        if (userRow.IsProUser)
                        {
                            proUCount = proUCount + 1;
                        }
                        else
                        {
                            if (userRow.IsNonDesigner)
                            {
                                uCount = uCount + 1;
                            }
                            if (userRow.IsDashUser)
                            {
                                dashUCount = dashUCount + 1;
                            }
                            if (userRow.IsDrillUser)
                            {
                                drillUCount = drillUCount + 1;
                            }
                            if (userRow.IsKpiUser)
                            {
                                kpiUCount = kpiUCount + 1;
                            }
                        }
                    }
                }
            }
            return new UserRoleStat(accounts);
        }

        /// <summary>
        /// Returns null when the seats fit, or after an upgrade; otherwise it returns the first
        /// exceeded status. The existing counts are written straight into the license's fields
        /// through out arguments, which is how CanAddUser later sees them.
        /// </summary>
        private ELicenseStatus? CheckUserCountAndProfile(CLicense license, bool canUpdateStandardAccountsToPro)
        {
            var userRoleStat = GatherExistingUsers(
                out license.existingDesignersCount, out license.existingNonDesignersCount,
                out license.existingDashDesignersCount, out license.existingDashUsersCount,
                out license.existingDrillDesignersCount, out license.existingDrillUsersCount,
                out license.existingKpiDesignersCount, out license.existingKpiUsersCount, 
                out license.existingProDesignersCount, out license.existingProUsersCount);

            #region HOOK : Upgrade Standard Users To Pro Based On User Type
            // The upgrade applies only when allowed by the caller, when every standard limit is
            // zero, and when at least one pro seat exists. Taking this branch skips all the
            // per-role checks below.
            if (canUpdateStandardAccountsToPro && license.designersCount == 0 && license.nonDesignersCount == 0
                && license.dashDesignersCount == 0 && license.dashUsersCount == 0
                && license.drillDesignersCount == 0 && license.drillUsersCount == 0
                && license.kpiDesignersCount == 0 && license.kpiUsersCount == 0
                && (license.proDesignersCount + license.proUsersCount) > 0)
            {
                // proCount holds the pro designer seats and normalCount the pro user seats.
                int proCount = license.proDesignersCount;
                int normalCount = license.proUsersCount;
                int totalCount = proCount + normalCount;
                // Designer side: accounts whose designerRoles.isSet is true, or whose designer and
                // user roles are both unset. User side: every remaining account. Both lists drop
                // Constants.sysAdminUserName.
                var designerAccountNames = userRoleStat.accounts.Where(u => u.designerRoles.isSet || (!u.designerRoles.isSet && !u.userRoles.isSet)).Where(u => u.username != Constants.sysAdminUserName).Select(u => u.username).ToList();
                var userAccountNames = userRoleStat.accounts.Where(u => !designerAccountNames.Contains(u.username)).Where(u => u.username != Constants.sysAdminUserName).Select(u => u.username).ToList();
                var allUsersCount = userRoleStat.accounts.Count;
                var normalUsersCount = userAccountNames.Count;
                var proUsersCount = designerAccountNames.Count;
                
                #region ASSERT : Make sure statitstics are correct
                // The totals can differ only when accounts contains a name equal to
                // Constants.sysAdminUserName, since both lists exclude it.
                if (allUsersCount != (proUsersCount + normalUsersCount))
                {
                    return ELicenseStatus.UsersExcessError;
                }
                #endregion

                #region CHECK/HOOK : Check if FULL user limits are not met, this is a valid upgrade scenario
                // If there are more accounts than pro seats in total, no split can fit, regardless
                // of roles.
                if (allUsersCount > totalCount)
                {
                    return ELicenseStatus.UsersExcessError;
                }
                #endregion

                #region HOOK : Switch users that exceed normal account limit, these are a valid scenarios and should be handled gracefully
                // Designer-side accounts are never moved to the user side, so too many of them
                // fails at once.
                if (proUsersCount > proCount)
                {
                    return ELicenseStatus.ProDesignersExcessError;
                }

                /// Due to STD/PRO designation uncertainty, some STD designers are converted to PRO
                /// and some PRO users are converted to STD
                if (normalUsersCount > normalCount)
                {
                    // Spare pro designer seats, proCount - proUsersCount, can absorb user-side
                    // accounts above the pro user limit.
                    if (normalUsersCount > (normalCount + (proCount - proUsersCount)))
                    {
                        return ELicenseStatus.UsersExcessError;
                    }
                    ///take texceeding users out of the normal list i.e., ST
                    var normalUsersExceed = userAccountNames.Take(normalCount).ToList();
                    // Example: proCount 5, normalCount 3, 2 designer-side and 5 user-side
                    // accounts. The first 3 names stay users and the last 2 move to the designer
                    // list, giving 4 designers, which is within 5. The split follows the list
                    // order taken from the user table.
                    var proUsersExceed = userAccountNames.Skip(normalCount).ToList();
                    userAccountNames = normalUsersExceed;
                    designerAccountNames.AddRange(proUsersExceed);
                }
                #endregion

                // Roles are rewritten for every listed account, including ones already in that
                // role. Returning null then makes CheckLic report Valid.
                PromoteAccountsToPro(designerAccountNames, userAccountNames);


                return null;
            }
            #endregion HOOK : Upgrade Standard Users To Pro Based On User Type

            #region CHEKC : Check if STD/PRO designation is changed the system won't allow this, just disable logon
            // Without the upgrade, each existing count is compared with its allowed limit in a
            // fixed order, and the first excess is returned.
            if (license.existingDesignersCount > license.designersCount)
            {
                return ELicenseStatus.DesignersExcessError;
            }
            if (license.existingNonDesignersCount > license.nonDesignersCount)
            {
                return ELicenseStatus.NonDesignersExcessError;
            }
            if (license.existingDashDesignersCount > license.dashDesignersCount)
            {
                return ELicenseStatus.DashboardDesignersExcessError;
            }
            if (license.existingDashUsersCount > license.dashUsersCount)
            {
                return ELicenseStatus.DashboardUsersExcessError;
            }
            if (license.existingDrillDesignersCount > license.drillDesignersCount)
            {
                return ELicenseStatus.DrilldownDesignersExcessError;
            }
            if (license.existingDrillUsersCount > license.drillUsersCount)
            {
                return ELicenseStatus.DrilldownUsersExcessError;
            }
            if (license.existingKpiDesignersCount > license.kpiDesignersCount)
            {
                return ELicenseStatus.KpiDesignersExcessError;
            }
            if (license.existingKpiUsersCount > license.kpiUsersCount)
            {
                return ELicenseStatus.KpiUsersExcessError;
            }
            if (license.existingProDesignersCount > license.proDesignersCount)
            {
                return ELicenseStatus.ProDesignersExcessError;
            }
            if (license.existingProUsersCount > license.proUsersCount)
            {
                return ELicenseStatus.ProUsersExcessError;
            }
            #endregion CHEKC : Check if STD/PRO designation is changed the system won't allow this, just disable logon

            return null;
        }

        /// <summary>
        /// Loads users by name. Designer-list accounts get every designer flag plus the pro
        /// designer flag, with all user flags cleared; user-list accounts get the reverse. Names
        /// with no matching row are ignored.
        /// </summary>
        private void PromoteAccountsToPro(List<string> designerAccountNames, List<string> userAccountNames)
        {
            var repository = new RepoBasic();
            var designers = repository.db.Users.Where(u => designerAccountNames.Contains(u.UserName)).ToList();
            var users = repository.db.Users.Where(u => userAccountNames.Contains(u.UserName)).ToList();
            foreach(var designer in designers)
            {
                designer.IsDesigner = true;
                designer.IsDashDesigner = true;
                designer.IsDrillDesigner = true;
                designer.IsKpiDesigner = true;
                designer.IsProDesigner = true;
                designer.IsNonDesigner = false;
                designer.IsDashUser = false;
                designer.IsDrillUser = false;
                designer.IsKpiUser = false;
                designer.IsProUser = false;
            }
            foreach (var user in users)
            {
                user.IsNonDesigner = true;
                user.IsDashUser = true;
                user.IsDrillUser = true;
                user.IsKpiUser = true;
                user.IsProUser = true;
                user.IsDesigner = false;
                user.IsDashDesigner = false;
                user.IsDrillDesigner = false;
                user.IsKpiDesigner = false;
                user.IsProDesigner = false;
            }
            // The user caches are cleared after saving. Without this, the cached rows would keep
            // the old role flags.
            repository.Save();
            CManagerUsers.ClearUsersBuffer(true);
            CManagerUsers.ClearFetchViewUsersBuffer(true);
        }

        /// <summary>
        /// Returns true with the remaining days while the trial window is open; otherwise it
        /// returns false and null. Example: with trialDaysCount 15 and the earliest date 3.5 days
        /// before the effective now, the floor is 3 and 12 days remain. An empty database gives min
        /// = max = now and the full 15 days. A stored date later than the clock becomes the
        /// effective now and shortens the trial.
        /// </summary>
        private bool ShouldByPass(out int? numDaysRemaining)
        {
            DateTime? minDate, maxDate;
            GetDatesRangeFromDatabase(true, out minDate, out maxDate);
            var now = DateTime.Now;
            var min = minDate ?? now;
            var max = maxDate ?? now;
            if (now < max)
            {
                now = max;
            }
            var diff = now - min;
            // Floor counts only completed days, so the last partial day still counts as remaining.
            // The trial ends when remain reaches 0.
            var remain = trialDaysCount - ((int)Math.Floor(diff.TotalDays));

            if (remain > 0)
            {
                numDaysRemaining = remain;
                return true;
            }

            numDaysRemaining = null;
            return false;
        }

        /// <summary>
        /// Collects the earliest and latest activity dates from the content tables. Each table is
        /// queried only when it has rows. With findMinDate false, the minimum queries are skipped
        /// and minDate stays null.
        /// </summary>
        private void GetDatesRangeFromDatabase(bool findMinDate, out DateTime? minDate, out DateTime? maxDate)
        {
            minDate = null;
            maxDate = null;
            var repository = new RepoBasic();
            var dates = new List<DateTime?>();
            if (repository.db.Dictionaries.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.Dictionaries.Min(d => d.DateCreated));
                    // Rows with a null column are filtered out before aggregating, so only
                    // recorded dates contribute.
                    dates.Add(repository.db.Dictionaries.Where(d => d.DateModified != null).DefaultIfEmpty().Min(d => d.DateModified));
                }
                dates.Add(repository.db.Dictionaries.Max(d => d.DateCreated));
                dates.Add(repository.db.Dictionaries.Where(d => d.DateModified != null).DefaultIfEmpty().Max(d => d.DateModified));
            }
            if (repository.db.EPs.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.EPs.Where(d => d.DateLastRun != null).DefaultIfEmpty().Min(d => d.DateLastRun));
                }
                dates.Add(repository.db.EPs.Where(d => d.DateLastRun != null).DefaultIfEmpty().Max(d => d.DateLastRun));
            }
            if (repository.db.Reports.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.Reports.Min(d => d.DateCreated));
                    dates.Add(repository.db.Reports.Where(d => d.DateModified != null).DefaultIfEmpty().Min(d => d.DateModified));
                }
                dates.Add(repository.db.Reports.Max(d => d.DateCreated));
                dates.Add(repository.db.Reports.Where(d => d.DateModified != null).DefaultIfEmpty().Max(d => d.DateModified));
            }
            if (repository.db.LPs.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.LPs.Min(d => d.DateCreated));
                    dates.Add(repository.db.LPs.Where(d => d.DateModified != null).DefaultIfEmpty().Min(d => d.DateModified));
                    dates.Add(repository.db.LPs.Where(d => d.DateLastRun != null).DefaultIfEmpty().Min(d => d.DateLastRun));
                }
                dates.Add(repository.db.LPs.Max(d => d.DateCreated));
                dates.Add(repository.db.LPs.Where(d => d.DateModified != null).DefaultIfEmpty().Max(d => d.DateModified));
                dates.Add(repository.db.LPs.Where(d => d.DateLastRun != null).DefaultIfEmpty().Max(d => d.DateLastRun));
            }
            if (repository.db.Dashboards.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.Dashboards.Min(d => d.DateCreated));
                    dates.Add(repository.db.Dashboards.Where(d => d.DateModified != null).DefaultIfEmpty().Min(d => d.DateModified));
                }
                dates.Add(repository.db.Dashboards.Max(d => d.DateCreated));
                dates.Add(repository.db.Dashboards.Where(d => d.DateModified != null).DefaultIfEmpty().Max(d => d.DateModified));
            }
            if (repository.db.Drilldowns.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.Drilldowns.Min(d => d.DateCreated));
                    dates.Add(repository.db.Drilldowns.Where(d => d.DateModified != null).DefaultIfEmpty().Min(d => d.DateModified));
                }
                dates.Add(repository.db.Drilldowns.Max(d => d.DateCreated));
                dates.Add(repository.db.Drilldowns.Where(d => d.DateModified != null).DefaultIfEmpty().Max(d => d.DateModified));
            }
            if (repository.db.DrilldownSets.Any())
            {
                if (findMinDate)
                {
                    dates.Add(repository.db.DrilldownSets.Min(d => d.DateCreated));
                    dates.Add(repository.db.DrilldownSets.Where(d => d.DateModified != null).DefaultIfEmpty().Min(d => d.DateModified));
                }
                dates.Add(repository.db.DrilldownSets.Max(d => d.DateCreated));
                dates.Add(repository.db.DrilldownSets.Where(d => d.DateModified != null).DefaultIfEmpty().Max(d => d.DateModified));
            }

            // Null entries come from empty columns. If none remain, both outputs stay null, and
            // callers substitute the current time.
            dates = dates.Where(d => d.HasValue).ToList();
            if (dates.Any())
            {
                if (findMinDate)
                {
                    minDate = dates.Min();
                }
                maxDate = dates.Max();
            }
        }

        /// <summary>
        /// For a role, builds that role's limit text followed by an edit or new-user suffix. For a
        /// null role, returns a single modify or create message. none and its aliases get only the
        /// suffix. A missing resource contributes empty text.
        /// </summary>
        public static string GetLicenseErrorMessage(ELicenseRole? licenseRole, bool edit)
        {
            string message = String.Empty;
            if (licenseRole != null)
            {
                if (licenseRole.Value == ELicenseRole.designer)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("DesignerLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }
                if (licenseRole.Value == ELicenseRole.nonDesigner)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("NonDesignerLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }

                if (licenseRole.Value == ELicenseRole.dashDesigner)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("DashboardDesignerLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }
                if (licenseRole.Value == ELicenseRole.dashUser)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("DashboardUserLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }

                if (licenseRole.Value == ELicenseRole.drillDesigner)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("DrilldownDesignerLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }
                if (licenseRole.Value == ELicenseRole.drillUser)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("DrilldownUserLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }

                if (licenseRole.Value == ELicenseRole.kpiDesigner)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("KpiDesignerLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }
                if (licenseRole.Value == ELicenseRole.kpiUser)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("KpiUserLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }


                if (licenseRole.Value == ELicenseRole.proDesigner)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("ProDesignerLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }
                if (licenseRole.Value == ELicenseRole.proUser)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("ProUserLimitReachedMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message = MESSAGE;
                }
                // The suffix is appended for every non-null role, after whichever limit text was
                // chosen above.
                if (edit)
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("RoleErrorMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message += MESSAGE;
                }
                else
                {
                    string MESSAGE = string.Empty;
                    object messageObj = GetResourceText("NewUserRoleErrorMessage");
                    if (messageObj != null) MESSAGE = messageObj.ToString();

                    message += MESSAGE;
                }
            }
            else if(edit)
            {
                string MESSAGE = string.Empty;
                object messageObj = GetResourceText("ModifyUserErrorMessage");
                if (messageObj != null) MESSAGE = messageObj.ToString();

                message = MESSAGE;
            }
            else
            {
                string MESSAGE = string.Empty;
                object messageObj = GetResourceText("CreateUserErrorMessage");
                if (messageObj != null) MESSAGE = messageObj.ToString();

                message = MESSAGE;
            }
            return message;
        }
    }
}
