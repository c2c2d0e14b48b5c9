/*
 * Loads an active user's row and builds a per-login object that caches the default dictionary,
 * default dashboard and last role, while the role and type checks read the user row again on every
 * call. Construct enforces the sysadmin role rule, records the request's session in the shared
 * static map under the lower-cased name, raises the login event, creates the user folder, and only
 * then runs the private constructor. IsStillLoggedIn compares against the session map, and
 * OnLogout, OnUserDeleted and OnSessionEnd remove entries from it. Settings and process
 * preferences are loaded on first use and cached, and SetSettings clears the current user's
 * settings cache so the next GetSettings reloads them.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Logic.dashboard;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using static eXPorter2Utils.Containers;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2Logic {
    public class User {
        private string username;
        private string defaultDictionary;
        private string defaultDashboard;
        /// <summary>
        /// Null when the row's LastRole column is null; the setter below only changes this field.
        /// </summary>
        private EUserRole? lastRole;
        private CUserProcessPreferences userProcessPreferences;
        private CUserSettings userSettings;

        /// <summary>
        /// Maps lower-cased user name to that user's only tracked session. It is static and shared
        /// by every request; every access, in this class or outside it, locks sessionLock.
        /// </summary>
        public static Dictionary<string, CUserSessionInfo> UserNameToSession = new Dictionary<string, CUserSessionInfo>();

        /// <summary>
        /// Guards UserNameToSession, because a plain Dictionary is not safe for concurrent use
        /// across requests.
        /// </summary>
        public static readonly object sessionLock = new object();
        
        /// <summary>
        /// Passes updateDateTime true, so any existing session entry is replaced with a fresh login
        /// time.
        /// </summary>
        public static User Construct(string username) {
            return Construct(username, true);
        }

        /// <summary>
        /// Returns null for a missing or inactive user; a sysadmin row with any extra role flag
        /// throws before any session tracking, event or folder creation happens.
        /// </summary>
        public static User Construct(string username, bool updateDateTime) {
            ds1.UserRow drUser = CManagerUsers.GetUser(username);

            if (drUser != null && drUser.Active) {

                // Ensure sysAdmin account is "Administrator" role only
                if(Constants.IsSysAdmin(drUser.UserName)) {
                    if(drUser.IsDesigner || drUser.IsNonDesigner || drUser.IsDashDesigner || drUser.IsDashUser || 
                       drUser.IsDrillDesigner || drUser.IsDrillUser || drUser.IsKpiDesigner || drUser.IsKpiUser || 
                       drUser.IsProDesigner || drUser.IsProUser) {
                        throw new Exception("The SysAdmin account cannot be assigned roles other than 'Administartor'.");
                    }
                }

                // Track the session of each logged-in user
                if(SessionContainer.SessionID != null) {
                    string sessionID = SessionContainer.SessionID;
                    lock (sessionLock) {
                        // Keys use the username argument lower-cased, so "Bob" and "bob" share one
                        // entry. With updateDateTime false, an existing entry only gets the new
                        // session ID and keeps its original loginDateTime.
                        if(UserNameToSession.ContainsKey(username.ToLower()) && !updateDateTime) {
                            UserNameToSession[username.ToLower()].sessionID = sessionID;
                        }
                        else {
                            // Overwrites any earlier session for this name, so an older session
                            // then fails IsStillLoggedIn; only one session per name is tracked.
                            UserNameToSession[username.ToLower()] = new CUserSessionInfo(sessionID, DateTime.Now);
                        }
                    }
                }

                LoginEvent.RaiseSuccessfulLoginEvent(drUser.UserName);

                UserManager.CreateUserFolder(drUser.UserName);

                return new User(drUser);
            }
            else {
                return null;
            }
        }

        /// <summary>
        /// The dictionary is assigned through the DefaultDictionary property, so its validation
        /// runs and may persist a corrected value; the field is still null here, so any non-empty
        /// stored name goes through the lookup.
        /// </summary>
        private User(ds1.UserRow drUser) {
            this.username = drUser.UserName;

            using (ds1TableAdapters.UserDefDictTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.UserDefDictTableAdapter>()) {
                ds1.UserDefDictDataTable userDefDict = adapter.GetDataByUserName(this.username);
                this.DefaultDictionary = userDefDict.Count > 0 ? userDefDict[0].DictName : null;
            }

            SetDefaultDashboard(drUser);

            if (!drUser.IsLastRoleNull()) {
                this.lastRole = (EUserRole)drUser.LastRole;
            }

        }

        private void ChangeDefaultDictionary(string newDictName) {
            this.defaultDictionary = newDictName;
            CManagerUsers.ChangeUserDefDict(this.username, newDictName);
        }
        
        private void ChangeDefaultDashboard(string dashboardName) {
            this.defaultDashboard = dashboardName;
            CManagerUsers.ChangeUserDefDashboard(this.username, dashboardName);
        }

        public string UserName {
            get { return username; }
        }

        public string UserGroup {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                if (drUser != null) {
                    return drUser.IsUsergroupNameNull() ? null : drUser.UsergroupName;
                }
                return null;
            }
        }

        /// <summary>
        /// The setter checks the value against the dictionaries assigned to the user. With
        /// ["A","B","C"]: "B" gives index 1 and saves B; "Z" gives -1 and saves A; "A" gives index
        /// 0, takes the fallback branch and saves A. Null or empty also saves the first one. If no
        /// dictionaries are assigned, nothing is saved and the old value stays. A value equal to
        /// the current one changes nothing.
        /// </summary>
        public string DefaultDictionary {
            get {
                return this.defaultDictionary;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    List<string> dictionaries = CManagerDicts.GetDictsAssignedToUser(this.username);
                    if (dictionaries.Count > 0) {
                        this.ChangeDefaultDictionary(dictionaries[0]);
                    }
                }
                else if (value != this.defaultDictionary) {
                    List<string> dictionaries = CManagerDicts.GetDictsAssignedToUser(this.username);
                    int index = dictionaries.IndexOf(value);
                    if (index <= 0) {
                        if (dictionaries.Count > 0) {
                            this.ChangeDefaultDictionary(dictionaries[0]);
                        }
                    }
                    else {
                        this.ChangeDefaultDictionary(value);
                    }
                }

            }
        }

        /// <summary>
        /// Takes both the stored default name and the demo-inclusion mode from the given row,
        /// whereas the DefaultDashboard setter gets the mode from Current without a row.
        /// </summary>
        public void SetDefaultDashboard(ds1.UserRow drUser) {
            string dashboardNameDef = drUser.IsDashboardNameDefNull() ? null : drUser.DashboardNameDef;
            EDemoInclude demoInclude = Current.GetDemoDashInclude(drUser);
            this.SetDefaultDashboard(dashboardNameDef, demoInclude);
        }
        
        /// <summary>
        /// Clearing the field first means every non-null value reaches the existence check. With
        /// visible dashboards [D1, D2]: "D2" keeps D2, "X" falls back to D1, null picks D1, and an
        /// empty list leaves null. The result is always persisted, null included.
        /// </summary>
        private void SetDefaultDashboard(string value, EDemoInclude demoInclude) {
            this.defaultDashboard = null;
            if (value == null) {
                dsViewDash.ViewDashboardDataTable DTdashboards = CManagerDashboard.GetDashboardList(this.username, demoInclude);
                if (DTdashboards.Count > 0) {
                    this.defaultDashboard = DTdashboards[0].DashboardName;
                }
            }
            else if (value != this.defaultDashboard) {
                dsViewDash.ViewDashboardDataTable DTdashboards = CManagerDashboard.GetDashboardList(this.username, demoInclude);
                // DataTable.Select takes a filter expression; the name is escaped for single
                // quotes so that a quote inside a name cannot break the expression.
                bool exists = DTdashboards.Select(string.Format("{0}='{1}'", DTdashboards.DashboardNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(value))).Length > 0;
                if (!exists) {
                    if (DTdashboards.Count > 0) {
                        this.defaultDashboard = DTdashboards[0].DashboardName;
                    }
                }
                else {
                    this.defaultDashboard = value;
                }
            }
            this.ChangeDefaultDashboard(this.defaultDashboard);
        }

        public string DefaultDashboard {
            get {
                return this.defaultDashboard;
            }
            set {
                EDemoInclude demoInclude = Current.GetDemoDashInclude();
                this.SetDefaultDashboard(value, demoInclude);
            }
        }

        public EUserRole? LastRole {
            get {
                return this.lastRole;
            }
            set {
                this.lastRole = value;
            }
        }

        /// <summary>
        /// Each role property fetches the row again, so a changed role takes effect without a new
        /// login, and a missing row reads as false.
        /// </summary>
        public bool IsAdmin {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsAdmin;
            }
        }

        public bool IsDesigner {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsDesigner;
            }
        }

        public bool IsNonDesigner {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsNonDesigner;
            }
        }

        public bool IsBasic {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                // UserType is stored as a short and compared against the enum cast to short; the
                // Medium and Advanced checks work the same way.
                return drUser != null && drUser.UserType == (short)EUserType.Basic;
            }
        }

        public bool IsMedium {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.UserType == (short)EUserType.Medium;
            }
        }

        public bool IsAdvanced {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.UserType == (short)EUserType.Advanced;
            }
        }

        public bool IsDashboardDesigner {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsDashDesigner;
            }
        }

        public bool IsDashboardUser {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsDashUser;
            }
        }

        public bool IsDrilldownDesigner {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsDrillDesigner;
            }
        }

        public bool IsDrilldownUser {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsDrillUser;
            }
        }

        public bool IsKpiDesigner {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsKpiDesigner;
            }
        }

        public bool IsKpiUser {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.IsKpiUser;
            }
        }

        /// <summary>
        /// Built from the user row on first access and then cached for the life of this object;
        /// this class never refreshes it.
        /// </summary>
        public CUserProcessPreferences UserProcessPreferences {
            get {
                if (userProcessPreferences == null) {
                    userProcessPreferences = new CUserProcessPreferences(CManagerUsers.GetUser(username));
                }
                return userProcessPreferences;
            }
        }

        /// <summary>
        /// True only when the tracked entry belongs to the current request's session; a later login
        /// from another session replaced it and makes this false.
        /// </summary>
        public bool IsStillLoggedIn() {
            lock (sessionLock) {
                return UserNameToSession.ContainsKey(username.ToLower())
                    && UserNameToSession[username.ToLower()].sessionID == SessionContainer.SessionID;
            }
        }
 
        /// <summary>
        /// The entry is removed only if it belongs to this session, so logging out of an older
        /// session leaves a newer login tracked; the logout event is raised either way.
        /// </summary>
        public void OnLogout() {
            lock (sessionLock) {
                if(UserNameToSession.ContainsKey(username.ToLower()) 
                    && (UserNameToSession[username.ToLower()].sessionID == SessionContainer.SessionID)) {
                    UserNameToSession.Remove(username.ToLower());
                }
            }

            LoginEvent.RaiseLogoutEvent(username);
        }
        
        /// <summary>
        /// Removes the entry whatever session it belongs to, so the deleted user stops being
        /// reported as logged in.
        /// </summary>
        public static void OnUserDeleted(string username) {
            lock (sessionLock) {
                if(UserNameToSession.ContainsKey(username.ToLower())) {
                    UserNameToSession.Remove(username.ToLower());
                }
            }

        }
      
        /// <summary>
        /// The logo manager is notified before the map is touched. The loop breaks right after
        /// Remove because changing a Dictionary invalidates its enumerator; with one entry per
        /// name, at most one entry carries a given session ID from Construct.
        /// </summary>
        public static void OnSessionEnd(string sessionID) {
            eXPorter2Logic.dashboard.CLogoManager.OnSessionEnd(sessionID);

            lock (sessionLock) {
                foreach(KeyValuePair<string, CUserSessionInfo> item in UserNameToSession) {
                    if(item.Value.sessionID == sessionID) {
                        UserNameToSession.Remove(item.Key);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks only that an entry exists, not which session owns it.
        /// </summary>
        public static bool IsUserLoggedIn(string username) {
            lock (sessionLock) {
                return UserNameToSession.ContainsKey(username.ToLower());
            }
        }
        
        public bool AllowModifySql {
            get {
                ds1.UserRow drUser = CManagerUsers.GetUser(username);
                return drUser != null && drUser.AllowModifySQL;
            }
        }
        
        /// <summary>
        /// Builds a new settings object from the row on every call, with no caching.
        /// </summary>
        public static CUserSettings GetSettings(string username) {
            return new CUserSettings(CManagerUsers.GetUser(username));
        }

        public CUserSettings GetSettings() {
            if (userSettings == null) {
                userSettings = GetSettings(username);
            }
            return userSettings;
        }

        /// <summary>
        /// Clears the cache only when the name matches the current user exactly (case-sensitive,
        /// unlike the session keys), then returns the manager's MyError result.
        /// </summary>
        public static MyError SetSettings(string username, CUserSettings newUserSettings) {
            if (Current.user.username == username) {
                Current.user.userSettings = null;
            }
            return CManagerUsers.SetUserSettings(username, newUserSettings);
        }

    }

    /// <summary>
    /// Construct can replace sessionID in place while loginDateTime keeps the first login time.
    /// </summary>
    public class CUserSessionInfo {
        public string sessionID;
        public DateTime loginDateTime;
        
        public CUserSessionInfo(string sessionID, DateTime loginDateTime) {
            this.sessionID = sessionID;
            this.loginDateTime = loginDateTime;
        }
    }

}
