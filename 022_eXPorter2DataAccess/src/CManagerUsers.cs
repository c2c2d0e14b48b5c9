/*
 * Serves user and usergroup rows from the database through process-wide caches in CAdminBuffer,
 * and writes changes back through typed table adapters. GetUsers, GetUsergroups and GetViewUsers
 * check the buffer under key 0, then take the matching static Mutex and check again before
 * fetching, so concurrent first calls load a table once. Each writer takes a mutex, writes through
 * a fresh adapter from AdapterManager, then clears its own buffer and, where names change, buffers
 * held by other managers, so the next read reloads. Lookups filter the cached table in memory with
 * DataTable.Select instead of querying the database. CUserProcessPreferences moves a user's
 * list-page settings between a user row, an info object and the database.
 */
using System;
using System.Threading;
using eXPorter2Common;
using eXPorter2DataSets;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using dsViewDictTableAdapters = eXPorter2DataSets.dsViewDictTableAdapters;
using System.Data;

namespace eXPorter2DataAccess {
	/// <summary>
	/// All members are static; the three mutexes and the CAdminBuffer caches are the only shared
	/// state.
	/// </summary>
	public class CManagerUsers{

		/// <summary>
		/// Public so CUserProcessPreferences.Save can hold it across its write and buffer clear. A
		/// thread that owns a Mutex may call WaitOne on it again, but each WaitOne needs its own
		/// ReleaseMutex.
		/// </summary>
		public static  Mutex usersMutex = new Mutex();
		

		////////////////////////////////////////////////////////////
		// Users table methods

		public static  ds1.UserDataTable GetUsers() {
			// The first read takes no lock; on a hit the shared cached table is returned, the same
			// instance other threads filter.
			ds1.UserDataTable dt = CAdminBuffer.Users.GetFromBuffer(0);

			if (dt == null) {
 
				usersMutex.WaitOne();
				try {
					// Checked again under the lock because another thread may have filled the
					// buffer between the first check and WaitOne; without this the table would be
					// fetched and stored twice.
					dt = CAdminBuffer.Users.GetFromBuffer(0);

					if (dt == null) {
						dt = FetchUsers();
						CAdminBuffer.Users.AddToBuffer(dt, 0);
					}
				}
				finally {
					usersMutex.ReleaseMutex();
				}
			}
			return dt;
		}

		private static ds1.UserDataTable FetchUsers() {
			// A new adapter is made per fetch and disposed once GetData has filled the returned
			// table.
			using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
				ds1.UserDataTable dt = ua.GetData();
				return dt;
			}
		}

		/// <summary>
		/// Writers in this class that already hold usersMutex pass false; callers that don't hold
		/// it pass true so the clear cannot run in the middle of a reload in GetUsers.
		/// </summary>
		public static void ClearUsersBuffer(bool useMutex) {
			if (useMutex) {
				usersMutex.WaitOne();
			}
			CAdminBuffer.Users.Clear();
			if (useMutex) {
				usersMutex.ReleaseMutex();
			}
		}

		public static ds1.UserRow[] GetAdminUsers() {
			ds1.UserDataTable dt = GetUsers();
			// The filter text is the flag column's name followed by =1; the returned rows are the
			// cached rows themselves.
			ds1.UserRow[] drs = (ds1.UserRow[])dt.Select(string.Format("{0}=1", dt.IsAdminColumn.ColumnName));
			return drs;
		}

		public static ds1.UserRow[] GetDesignerUsers() {
			ds1.UserDataTable dt = GetUsers();
			// Same filter shape as GetAdminUsers, on the designer flag.
			ds1.UserRow[] drs = (ds1.UserRow[])dt.Select(string.Format("{0}=1", dt.IsDesignerColumn.ColumnName));
			return drs;
		}

		public static ds1.UserRow[] GetDashboardDesignerUsers() {
			ds1.UserDataTable dt = GetUsers();
			// Same filter shape as GetAdminUsers, on the dashboard designer flag.
			ds1.UserRow[] drs = (ds1.UserRow[])dt.Select(string.Format("{0}=1", dt.IsDashDesignerColumn.ColumnName));
			return drs;
		}

		private static  Mutex fetchViewUsersMutex = new Mutex();

		/// <summary>
		/// Same useMutex rule as ClearUsersBuffer, for the view-users buffer and its own mutex.
		/// </summary>
		public static void ClearFetchViewUsersBuffer(bool useMutex) {
			if (useMutex) {
				fetchViewUsersMutex.WaitOne();
			}
			CAdminBuffer.ViewUsers.Clear();
			if (useMutex) {
				fetchViewUsersMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Same useMutex rule, for the usergroups buffer; its mutex is declared with the usergroup
		/// methods below.
		/// </summary>
		public static void ClearUsergroupsBuffer(bool useMutex) {
			if (useMutex) {
				usergroupsMutex.WaitOne();
			}
			CAdminBuffer.Usergroups.Clear();
			if (useMutex) {
				usergroupsMutex.ReleaseMutex();
			}
		}

		public static ds1.UserRow GetUser(string userName) {
			ds1.UserDataTable dt = GetUsers();
			// The name goes through Common.EscapeValueForSqlQuotes before it is placed inside
			// single quotes in the filter expression.
			ds1.UserRow[] drs = (ds1.UserRow[])dt.Select(string.Format("{0}='{1}'", dt.UserNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(userName)));
			// Zero matches and more than one match both give null, so a caller cannot tell a
			// missing user from a duplicated name.
			if (drs.Length == 1) {
				return drs[0];
			}
			else {
				return null;
			}
		}

		public static ds1.UserRow[] GetUsersByUsergroup(string usergroup) {
			ds1.UserDataTable dt = GetUsers();
			// Gives an empty array when no cached user has this group name.
			ds1.UserRow[] drs = (ds1.UserRow[])dt.Select(string.Format("{0}='{1}'", dt.UsergroupNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(usergroup)));
			return drs;
		}

		public static void UpdateUser(string orgUserName, string newUserName,
			string fullName, string encryptedPassword, bool isAdmin,
			bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser,
            bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser,
            EUserType userType, string usergroup, string email, string smsAddress, bool allow, bool isActive) 
		{

			// The comparison ignores case, so changing "Admin" to "admin" is not a rename and is
			// allowed even for the system admin account. A null name throws from ToLower before
			// the mutex is taken.
			if (orgUserName.ToLower() != newUserName.ToLower()) {
				if (Constants.IsSysAdmin(orgUserName)) {
					throw new Exception(string.Format("It is not allowed to rename the '{0}' user account.", Constants.sysAdminUserName));
				}
			}

			// Holding usersMutex across the write and the clears stops GetUsers from storing a
			// table fetched before the write after the clear has run.
			usersMutex.WaitOne();
			try {
				// When allow is false both report flags are written as false, whatever isDesigner
				// and isNonDesigner say.
				bool report = allow ? isDesigner : false;
				bool reportUser = allow ? isNonDesigner : false;

				using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
					// A null password selects the query that leaves the stored password as it is;
					// orgUserName, passed last, picks the row to update.
					if (encryptedPassword != null) {
						ua.UpdateUser(newUserName, encryptedPassword, fullName, email, isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser, usergroup, (int)userType, report, reportUser, smsAddress, isActive, orgUserName);
					}
					else {
						ua.UpdateUserWithoutPwd(newUserName, fullName, email, isAdmin, isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser, usergroup, (int)userType, report, reportUser, smsAddress, isActive, orgUserName);
					}
				}

				// usersMutex is already held, so false is passed; the view-users clear takes its
				// own mutex, nesting it inside usersMutex.
				ClearUsersBuffer(false);
				ClearFetchViewUsersBuffer(true);
				// Only a real rename clears the buffers held by the other managers and
				// CDesignerBuffer; a flag or name-case change leaves them.
				if (orgUserName.ToLower() != newUserName.ToLower()) {
					CManagerLP.ClearLPListBuffer(true);
					CDesignerBuffer.ServerAddresses.Clear();
					CManagerReport.ClearEPListBuffer_byUser(true);
					CManagerDashboard.ClearDashboardListBuffer(true);
					CManagerDicts.ClearUserOwnedDictNamesBuffer(true);
					CManagerDicts.ClearViewDictByUserNameOnlyBuffer(true);
					CManagerDicts.ClearViewDictByUserBuffer(true);

				}
			}
			finally {
				usersMutex.ReleaseMutex();
			}
		}


		/// <summary>
		/// Follows the same write-then-clear order under usersMutex as UpdateUser, without the
		/// rename checks.
		/// </summary>
		public static void UpdateUserPassword(string userName, string cryptedNewPassword) {
			usersMutex.WaitOne();
			try {
				using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
					ua.UpdateUserPassword(cryptedNewPassword, userName);
				}
				ClearUsersBuffer(false);
				ClearFetchViewUsersBuffer(true);
			}
			finally {
				usersMutex.ReleaseMutex();
			}
		}


		public static void ChangeUserDefDict(string username, string newDictName) {
			usersMutex.WaitOne();
			try {
				using (ds1TableAdapters.UserDefDictTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserDefDictTableAdapter>()) {
					// A null dictionary name skips the database call, but the users buffer is
					// still cleared.
					if (newDictName != null) {
						ua.ChangeDefDict(username, newDictName);
					}
				}
				ClearUsersBuffer(false);
			}
			finally {
				usersMutex.ReleaseMutex();
			}
		}


		public static void ChangeUserDefDashboard(string username, string dashboardName) {
			usersMutex.WaitOne();
			try {
				using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
					ua.ChangeDefDashboard(dashboardName, username);
				}
				ClearUsersBuffer(false);
			}
			finally {
				usersMutex.ReleaseMutex();
			}
		}


		public static void ChangeUserLastRole(EUserRole newUserRole, string userName) {
			usersMutex.WaitOne();
			try {
				using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
					// The role is written as the enum value cast to byte.
					ua.ChangeLastRole((byte)newUserRole, userName);
				}
				ClearUsersBuffer(false);
			}
			finally {
				usersMutex.ReleaseMutex();
			}
		}


		/// <summary>
		/// Errors are not thrown: any exception from the write or the clear is wrapped in a
		/// MyError, and null means success.
		/// </summary>
		public static MyError SetUserSettings(string username, CUserSettings userSettings) {
			usersMutex.WaitOne();
			try {
				try {
					using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {

						bool replaceNullColumns = userSettings.trimCaseSettings.replaceNullColumns;
						bool trimColumns = userSettings.trimCaseSettings.trimColumns;
						bool criteriasCI = userSettings.trimCaseSettings.criteriasCI;
						bool trimCriterias = userSettings.trimCaseSettings.trimCriterias;


						ua.UpdateSettings(userSettings.workbookName, userSettings.sheetName,
							userSettings.maxPreviewRowsCount, userSettings.maxRunVarItemsCount,
							userSettings.language,
							replaceNullColumns, trimColumns, criteriasCI, trimCriterias,
							userSettings.countAllRowsInPreview, userSettings.displayDemoDashboards, userSettings.displayDemoDrilldowns,
							userSettings.displayDemoKpis,
							username);
					}
					ClearUsersBuffer(false);
				}
				catch (Exception ex) {
					return new MyError(ex);
				}
			}
			finally {
				usersMutex.ReleaseMutex();
			}
			// Reached only on success; on failure the catch's return value is handed back after
			// the outer finally has released the mutex.
			return null;
		}

		////////////////////////////////////////////////////////////
		// Usergroups table methods

		private static  Mutex usergroupsMutex = new Mutex();

		/// <summary>
		/// Same double-checked load as GetUsers, guarded by usergroupsMutex.
		/// </summary>
		public static ds1.UsergroupDataTable GetUsergroups() {
			ds1.UsergroupDataTable dt = CAdminBuffer.Usergroups.GetFromBuffer(0);

			if (dt == null) {

				usergroupsMutex.WaitOne();
				try {
					dt = CAdminBuffer.Usergroups.GetFromBuffer(0);

					if (dt == null) {
						dt = FetchUsergroups();
						CAdminBuffer.Usergroups.AddToBuffer(dt, 0);
					}
				}
				finally {
					usergroupsMutex.ReleaseMutex();
				}
			}
			return dt;
		}

		private static ds1.UsergroupDataTable FetchUsergroups() {
			using (ds1TableAdapters.UsergroupTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UsergroupTableAdapter>()) {
				ds1.UsergroupDataTable dt = ua.GetData();
				return dt;
			}
		}

		/// <summary>
		/// Returns success or unexpectedFail and never throws from the write; usergroupsMutex is
		/// taken before the TransactionReference is created and released inside its using block.
		/// </summary>
		public static EUpdateUserGroupResult UpdateUserGroup(string oldName, string newName) {
            usergroupsMutex.WaitOne();
            using ( var tr = new TransactionReference() ) {
                try {
                    using (ds1TableAdapters.UsergroupTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UsergroupTableAdapter>()) {
                        ua.UpdateQuery(newName, oldName);
                    }

                    // Committed before the buffers are cleared, so a reload after the clears sees
                    // the new group name.
                    tr.CommitIfOwner();

                    ClearUsergroupsBuffer(false);
                    // usersMutex and the other managers' mutexes are taken here while
                    // usergroupsMutex is still held.
                    ClearUsersBuffer(true);
                    CManagerDicts.ClearGroupDictsBuffer(true);
                    CManagerLP.ClearGroupLPsBuffer(true);
                    CManagerReport.ClearGroupEPsBuffer(true);
                    CManagerDashboard.ClearGroupDashBuffer(true);
                    return EUpdateUserGroupResult.success;
                }
                catch {
                    // Any exception, from the update or from the buffer clears after the commit,
                    // lands here and is reported as unexpectedFail.
                    tr.RollbackIfOwner();
                    return EUpdateUserGroupResult.unexpectedFail;
                }
                finally {
                    usergroupsMutex.ReleaseMutex();
                }
            }
		}

		/// <summary>
		/// Returns false instead of throwing on any error; true means the group row was deleted and
		/// the buffers cleared.
		/// </summary>
		public static bool DeleteUsergroup(string usergroup) {

			usergroupsMutex.WaitOne();
            using ( var tr = new TransactionReference() ) {
                try {
                    using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
                        // Users in the group have their group set to null first, in the same
                        // TransactionReference scope, so no user row still names the group when it
                        // is deleted.
                        ua.SetUsergroupsNullForAll(usergroup);
                    }

                    using (ds1TableAdapters.UsergroupTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UsergroupTableAdapter>()) {
                        ua.DeleteQuery(usergroup);
                    }

                    tr.CommitIfOwner();

                    ClearUsergroupsBuffer(false);
                    ClearUsersBuffer(true);
                    CManagerDicts.ClearGroupDictsBuffer(true);
                    CManagerLP.ClearGroupLPsBuffer(true);
                    CManagerReport.ClearGroupEPsBuffer(true);
                    CManagerDashboard.ClearGroupDashBuffer(true);
                    return true;
                }
                catch {
                    tr.RollbackIfOwner();
                    return false;
                }
                finally {
                    usergroupsMutex.ReleaseMutex();
                }
            }
		}


		/// <summary>
		/// Runs with no TransactionReference; any exception, such as one from the insert, gives
		/// unexpectedFail.
		/// </summary>
		public static EAddUserGroupResult AddUserGroup(string name) {
			usergroupsMutex.WaitOne();

			try {
				using (ds1TableAdapters.UsergroupTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UsergroupTableAdapter>()) {
					ua.InsertQuery(name);
				}
				ClearUsergroupsBuffer(false);
				return EAddUserGroupResult.success;
			}
			catch (Exception) {
				return EAddUserGroupResult.unexpectedFail;
			}
			finally {
				usergroupsMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Same double-checked load as GetUsers, guarded by fetchViewUsersMutex.
		/// </summary>
		public static dsViewDict.ViewUsersDataTable GetViewUsers() {
			dsViewDict.ViewUsersDataTable dt = CAdminBuffer.ViewUsers.GetFromBuffer(0);

			if (dt == null) {
				fetchViewUsersMutex.WaitOne();
				try {
					dt = CAdminBuffer.ViewUsers.GetFromBuffer(0);

					if (dt == null) {
						dt = FetchViewUsers();
						CAdminBuffer.ViewUsers.AddToBuffer(dt, 0);
					}
				}
				finally {
					fetchViewUsersMutex.ReleaseMutex();
				}
			}
			return dt;
		}
		
		private static dsViewDict.ViewUsersDataTable FetchViewUsers() {
			dsViewDict.ViewUsersDataTable dt;
			using (dsViewDictTableAdapters.ViewUsersTableAdapter vua = AdapterManager.Create< dsViewDictTableAdapters.ViewUsersTableAdapter>()) {
				dt = vua.GetData();
			}

			// Fills label columns from the flags once per fetch, so the cached table carries them.
			// The checks are ordered: a user with IsAdmin, IsDesigner and IsNonDesigner all set
			// gets "Admin/Designer". With no role flag set, ARTRole keeps whatever GetData loaded.
			foreach (dsViewDict.ViewUsersRow dr in dt) {
				if (dr.IsAdmin && dr.IsDesigner) {
					dr.ARTRole = "Admin/Designer";
				}
				else if (dr.IsAdmin && dr.IsNonDesigner) {
					dr.ARTRole = "Admin/NonDesigner";
				}
				else if (dr.IsAdmin) {
					dr.ARTRole = "Admin";
				}
				else if (dr.IsDesigner) {
					dr.ARTRole = "Designer";
				}
				else if (dr.IsNonDesigner) {
					dr.ARTRole = "NonDesigner";
				}
				// In this and each label below, the designer flag wins over the user flag; with
				// neither set the column is left as loaded.
				if (dr.IsDesigner) {
					dr.ARTReportRole = "Designer";
				}
				else if (dr.IsNonDesigner) {
					dr.ARTReportRole = "NonDesigner";
				}
				if (dr.IsDashDesigner) {
					dr.ARTDashboardUserType = "Designer";
				}
				else if (dr.IsDashUser) {
					dr.ARTDashboardUserType = "User";
				}
                if (dr.IsDrillDesigner) {
                    dr.ARTDrilldownUserType = "Designer";
                } else if (dr.IsDrillUser) {
                    dr.ARTDrilldownUserType = "User";
                }
                if (dr.IsKpiDesigner) {
                    dr.ARTScorecardUserType = "Designer";
                } else if (dr.IsKpiUser) {
                    dr.ARTScorecardUserType = "User";
                }
                if (dr.IsProDesigner) {
                    dr.ARTProUserType = "Designer";
                } else if (dr.IsProUser) {
                    dr.ARTProUserType = "User";
                }

                // Any value other than 0 or 1 maps to "Advanced": 2 gives "Advanced", and so would
                // -1.
                if (dr.UserType == 0) {
					dr.ARTUserType = "Basic";
				}
				else if (dr.UserType == 1) {
					dr.ARTUserType = "Intermediate";
				}
				else {
					dr.ARTUserType = "Advanced";
				}
			}
			return dt;
		}

		/// <summary>
		/// This writes to the database only; it takes no mutex and clears no buffer, so Save clears
		/// the users buffer after it.
		/// </summary>
		public static void SetUserPreferences(CUserProcessPreferences preferences, string username) {
			using (ds1TableAdapters.UserTableAdapter ua = AdapterManager.Create< ds1TableAdapters.UserTableAdapter>()) {
				ua.UpdateUserPreferences(preferences.pageSizeEPs, preferences.pageSizeLPs, preferences.showColDictName, preferences.showColRunVar,
					preferences.showColEPType, preferences.showColLPType, preferences.showColEPLastRun, preferences.showColLPLastRun, username);
			}
		}

	}

	/// <summary>
	/// Holds a user's page sizes and column-visibility flags for the EP and LP lists, in the same
	/// order as the user table's preference columns.
	/// </summary>
	public class CUserProcessPreferences{
		public short pageSizeEPs;
		public short pageSizeLPs;
		public bool showColDictName;
		public bool showColRunVar;
		public bool showColEPType;
		public bool showColLPType;
		public bool showColEPLastRun;
		public bool showColLPLastRun;

		public CUserProcessPreferences(short pageSizeEPs, short pageSizeLPs, bool showColDictName, bool showColRunVar,
				bool showColEPType, bool showColLPType, bool showColEPLastRun, bool showColLPLastRun ) {
			this.pageSizeEPs = pageSizeEPs;
			this.pageSizeLPs = pageSizeLPs;
			this.showColDictName = showColDictName;
			this.showColRunVar = showColRunVar;
			this.showColEPType = showColEPType;
			this.showColLPType = showColLPType;
			this.showColEPLastRun = showColEPLastRun;
			this.showColLPLastRun = showColLPLastRun;
		}

		/// <summary>
		/// Copies the preference columns from a user row, such as one from GetUser.
		/// </summary>
		public CUserProcessPreferences(ds1.UserRow drUser) {
			pageSizeEPs = drUser.PagesizeEPs;
			pageSizeLPs = drUser.PagesizeLPs;
			showColDictName = drUser.ShowColDictName;
			showColRunVar = drUser.ShowColRunVar;
			showColEPType = drUser.ShowColEPType;
			showColLPType = drUser.ShowColLPType;
			showColEPLastRun = drUser.ShowColEPLastRun;
			showColLPLastRun = drUser.ShowColLPLastRun;
		}

		/// <summary>
		/// The database is written, then the users buffer is cleared, as the other user setters do,
		/// so the shared cached rows are never changed while other threads filter them.
		/// </summary>
		public void Save(string username) {
			CManagerUsers.usersMutex.WaitOne();
			try {
				CManagerUsers.SetUserPreferences(this, username);
				CManagerUsers.ClearUsersBuffer(false);
			}
			finally {
				CManagerUsers.usersMutex.ReleaseMutex();
			}
		}

		/// <summary>
		/// Builds a new info object from the same eight values, in constructor order.
		/// </summary>
		public UserProcessPreferencesInfo CopyToPrefInfo() {
			return new UserProcessPreferencesInfo(pageSizeEPs, pageSizeLPs, showColDictName, showColRunVar,
				showColEPType, showColLPType, showColEPLastRun, showColLPLastRun);
		}

		/// <summary>
		/// Overwrites all eight fields from the info object; nothing is saved until Save is called.
		/// </summary>
		public void CopyFrom(UserProcessPreferencesInfo userProcessPreferencesInfo) {
			pageSizeEPs = userProcessPreferencesInfo.pageSizeEPs;
			pageSizeLPs = userProcessPreferencesInfo.pageSizeLPs;
			showColDictName = userProcessPreferencesInfo.showColDictName;
			showColRunVar = userProcessPreferencesInfo.showColRunVar;
			showColEPType = userProcessPreferencesInfo.showColEPType;
			showColLPType = userProcessPreferencesInfo.showColLPType;
			showColEPLastRun = userProcessPreferencesInfo.showColEPLastRun;
			showColLPLastRun = userProcessPreferencesInfo.showColLPLastRun;
		}


	}
}
