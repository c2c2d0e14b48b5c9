/*
 * Grants users and user groups access to objects created by an import: dashboards, LPs, EPs and
 * dictionaries. Each public overload passes the item's exported user and group rights to a shared
 * helper. That helper maps the names through the user and group maps into target names, and the
 * current user is added when missing. Grants are inserted through table adapters. For dashboards,
 * LPs and EPs a Fix* chain follows: dashboards grant their related LPs, LPs grant the EPs they
 * open, and EPs grant the dictionaries they use, with one transaction per user.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo;
using eXPorter2DataSources;
using eXPorter2DataSets;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2Utils;
using eXPorter2Worker;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
namespace eXPorter2Logic.exportImport {
	public class UserRightsImport {
		#region private composition and methods
		
		private static string GetCurrentUserName() {
			// Falls back to the system admin user name when no user is set or the user has no
			// name.
			if(Current.user != null && Current.user.UserName != null) {
				return Current.user.UserName;
			}
			return Constants.sysAdminUserName;
		}

		#endregion
		
		#region public methods
		
		/// <summary>
		/// Grants the new dashboard to each mapped user and group. FixDashUserRights then extends
		/// each user's rights to the LPs behind every user-defined dashboard they hold, cascading
		/// down to EPs and dictionaries.
		/// </summary>
		public static void AddAccessRights(DashImportItem dashImportItem, UserImportSettings userImportSettings, UserMapSettings userMapSettings) {
			List<XUserAccessRight_Import> userAccessRights = dashImportItem.xdaDashImport.xUserAccessRights;
			List<XUserGroupAccessRight_Import> userGroupAccessRights = dashImportItem.xdaDashImport.xUserGroupAccessRights;



			List<string> userNameList;
			List<string> userGroupNameList;
			AddAccessRights(userImportSettings, userMapSettings, userAccessRights, userGroupAccessRights, out userNameList, out userGroupNameList);

			if(!userNameList.Contains(GetCurrentUserName())) {
				userNameList.Add(GetCurrentUserName());
			}

			string newDashboardName = dashImportItem.newDashName;
			// Always true at this point, because the current user was added above when missing.
			if(userNameList.Count > 0) {
				using(UserDashTableAdapter dashboardsTable = AdapterManager.Create<UserDashTableAdapter>()) {
					foreach(string userName in userNameList) {
						dashboardsTable.InsertQuery(userName, newDashboardName);
					}
				}
			}
			if(userGroupNameList.Count > 0) {
				using(UsergroupDashTableAdapter dashboardUsergroupsTable = AdapterManager.Create<UsergroupDashTableAdapter>()) {
					foreach(string userGroupName in userGroupNameList) {
						dashboardUsergroupsTable.InsertQuery(userGroupName, newDashboardName);
					}
				}
			}
			// Runs after the inserts, so the dashboard list read for each user already includes
			// the new dashboard.
			FixDashUserRights(userNameList);
		}
		/// <summary>
		/// Follows the dashboard overload's pattern, but user grants go through AssignLPsToUsers.
		/// That clears the LP list buffer before FixLPUserRights reads it.
		/// </summary>
		public static void AddAccessRights(LPImportItem lpImportItem, UserImportSettings userImportSettings, UserMapSettings userMapSettings) {
			List<XUserAccessRight_Import> userAccessRights = lpImportItem.xlpLPImport.xUserAccessRights;
			List<XUserGroupAccessRight_Import> userGroupAccessRights = lpImportItem.xlpLPImport.xUserGroupAccessRights;



			List<string> userNameList;
			List<string> userGroupNameList;
			AddAccessRights(userImportSettings, userMapSettings, userAccessRights, userGroupAccessRights, out userNameList, out userGroupNameList);

			if(!userNameList.Contains(GetCurrentUserName())) {
				userNameList.Add(GetCurrentUserName());
			}

			string newLPName = lpImportItem.newLPName;
			if(userNameList.Count > 0) {
				AssignLPsToUsers(new List<string>() { newLPName }, userNameList);
			}

			if(userGroupNameList.Count > 0) {
				using(UsergroupLPTableAdapter tableAdapter = AdapterManager.Create<UsergroupLPTableAdapter>()) {
					foreach(string usergroupName in userGroupNameList) {
						tableAdapter.InsertQuery(usergroupName, newLPName);
					}
				}
			}
			FixLPUserRights(userNameList);
		}
		public static void AddAccessRights(EPImportItem epImportItem, UserImportSettings userImportSettings, UserMapSettings userMapSettings) {
			List<XUserAccessRight_Import> userAccessRights = epImportItem.xepEPImport.xUserAccessRights;
			List<XUserGroupAccessRight_Import> userGroupAccessRights = epImportItem.xepEPImport.xUserGroupAccessRights;



			List<string> userNameList;
			List<string> userGroupNameList;
			AddAccessRights(userImportSettings, userMapSettings, userAccessRights, userGroupAccessRights, out userNameList, out userGroupNameList);

			if(!userNameList.Contains(GetCurrentUserName())) {
				userNameList.Add(GetCurrentUserName());
			}

			// Requires idReport to be set; .Value on a null int? throws InvalidOperationException.
			int currEPIDReport = epImportItem.idReport.Value;

			if(userNameList.Count > 0) {
				AssignEPsToUsers(new List<int>() { currEPIDReport }, userNameList);
			}

			if(userGroupNameList.Count > 0) {
				using(UsergroupEPTableAdapter tableAdapter = AdapterManager.Create<UsergroupEPTableAdapter>()) {
					foreach(string userGroupName in userGroupNameList) {
						// Group grants are keyed by the EP's report ID rather than by a name.
						tableAdapter.InsertQueryWithIDReport(userGroupName, currEPIDReport);
					}
				}
			}
			FixEPUserRights(userNameList);
		}
		/// <summary>
		/// Unlike the other overloads, no Fix* pass follows. When an existing dictionary is
		/// updated, its owner may be added, and users or groups that already hold the dictionary
		/// are skipped.
		/// </summary>
		public static void AddAccessRights(DictImportItem dictImportItem, UserImportSettings userImportSettings, UserMapSettings userMapSettings) {
			List<XUserAccessRight_Import> userAccessRights = dictImportItem.xdiDictImport.xUserAccessRights;
			List<XUserGroupAccessRight_Import> userGroupAccessRights = dictImportItem.xdiDictImport.xUserGroupAccessRights;




			List<string> userNameList;
			List<string> userGroupNameList;
			AddAccessRights(userImportSettings, userMapSettings, userAccessRights, userGroupAccessRights, out userNameList, out userGroupNameList);



			// When updating, the dictionary's stored owner is granted too, but only if the owner
			// is a selected user with a non-null mapping. Example: owner "U1" lower-cases to "u1",
			// and a map entry "u1" -> "u7" adds "u7".
			if(dictImportItem.updateExistingDict == true) {
				string ownerUser = dictImportItem.xdiDictImport.owner;
				foreach(UserImportItem userImportItem in userImportSettings.GetSelectedUsers()) {
					string userName = userImportItem.xusUserImport.userName;
					if(ownerUser == userName) {
						string locOwnerUser = userName.ToLower();
						string locOwnerUserMatch;
						if(userMapSettings.userMap.TryGetValue(locOwnerUser, out locOwnerUserMatch) && locOwnerUserMatch != null && !userNameList.Contains(locOwnerUserMatch)) {
							userNameList.Add(locOwnerUserMatch);
						}
						break;
					}
				}
			}

			if(!userNameList.Contains(GetCurrentUserName())) {
				userNameList.Add(GetCurrentUserName());
			}

			string newDictName = dictImportItem.newDictName;
			// An updated dictionary keeps the rights it had.
			if(dictImportItem.updateExistingDict == true) {
				// Drops users and groups that already hold the dictionary, so no duplicate rows
				// are inserted. This can empty the user list, in which case no user rows are
				// written.
				userNameList.RemoveAll(userName => CManagerDicts.GetDictsAssignedToUser(userName).Contains(newDictName));
				userGroupNameList.RemoveAll(userGroupName => CManagerDicts.GetDictNamesAssignedToGroup(userGroupName).Contains(newDictName));
			}
			if(userNameList.Count > 0) {
				AssignDictsToUsers(new List<string>() { newDictName }, userNameList);
			}
			if(userGroupNameList.Count > 0) {
				using(UsergroupDictTableAdapter userGroupDictTableAdapter = AdapterManager.Create<UsergroupDictTableAdapter>()) {
					foreach(string userGroupName in userGroupNameList) {
						userGroupDictTableAdapter.InsertQuery(userGroupName, newDictName);
					}
				}
			}
		}
		/// <summary>
		/// Inserts one row for each user and dictionary pair. Does nothing when either list is null
		/// or empty.
		/// </summary>
		// The Assign* methods clear the buffered lists of what users hold, which the Fix* methods read
		// again after each grant.
		private static void AssignDictsToUsers(List<string> dictNames, List<string> userNames) {
			if(dictNames != null && dictNames.Count > 0 && userNames != null && userNames.Count > 0) {
				using(UserDictTableAdapter tableAdapter = AdapterManager.Create<UserDictTableAdapter>()) {
					foreach(string userName in userNames) {
						foreach(string dictName in dictNames) {
							tableAdapter.InsertQuery(userName, dictName);
						}
					}
				}
				CManagerDicts.ClearViewDictByUserBuffer(true);
				CManagerDicts.ClearViewDictByUserNameOnlyBuffer(true);
			}
		}
		/// <summary>
		/// Inserts every user and report-ID pair, then clears the per-user EP list buffer. Does
		/// nothing when either list is null or empty.
		/// </summary>
		private static void AssignEPsToUsers(List<int> epIDs, List<string> userNames) {
			if(epIDs != null && epIDs.Count > 0 && userNames != null && userNames.Count > 0) {
				using(UserEPTableAdapter tableAdapter = AdapterManager.Create<UserEPTableAdapter>()) {
					foreach(string userName in userNames) {
						foreach(int idReport in epIDs) {
							tableAdapter.InsertQueryWithIDReport(userName, idReport);
						}
					}
				}
				CManagerReport.ClearEPListBuffer_byUser(true);
			}
		}
		/// <summary>
		/// Inserts every user and LP pair, then clears the LP list buffer. Does nothing when either
		/// list is null or empty.
		/// </summary>
		private static void AssignLPsToUsers(List<string> lpNames, List<string> userNames) {
			if(lpNames != null && lpNames.Count > 0 && userNames != null && userNames.Count > 0) {
				using(UserLPTableAdapter tableAdapter = AdapterManager.Create<UserLPTableAdapter>()) {
					foreach(string userName in userNames) {
						foreach(string lpName in lpNames) {
							tableAdapter.InsertQuery(userName, lpName);
						}
					}
				}
				CManagerLP.ClearLPListBuffer(true);
			}
		}

		/// <summary>
		/// Builds the target user and group lists from the exported rights. A user right counts
		/// only when its lower-cased name is in the user map with a non-null match. A group right
		/// is used only when its lower-cased name is in the group map. A non-null match grants the
		/// mapped group, and a null match grants each member user that maps. Group names absent
		/// from the map are dropped, members included.
		/// </summary>
		private static void AddAccessRights(UserImportSettings userImportSettings, UserMapSettings userMapSettings, List<XUserAccessRight_Import> userAccessRights, List<XUserGroupAccessRight_Import> userGroupAccessRights, out List<string> locUserNameList, out List<string> locUserGroupNameList) {
			DistinctListOfString userNameList = new DistinctListOfString();
			DistinctListOfString userGroupList = new DistinctListOfString();

			if(userAccessRights.Count > 0) {
				foreach(XUserAccessRight_Import xUserAccessRight in userAccessRights) {	//	for each user
					string userName = xUserAccessRight.userName;
					string locUserName = userName.ToLower();

					string locUserNameMatch;
					if(userMapSettings.userMap.TryGetValue(locUserName, out locUserNameMatch) && locUserNameMatch != null) {
						userNameList.Add(locUserNameMatch);
					}
				}
			}


			if(userGroupAccessRights.Count > 0) {
				foreach(XUserGroupAccessRight_Import xUserGroupAccessRight in userGroupAccessRights) {	//	for each usergroup
					string userGroupName = xUserGroupAccessRight.usergroupName;
					string locUserGroupName = userGroupName.ToLower();
					string usergroupNameMatch;
					if(userMapSettings.usergroupMap.TryGetValue(locUserGroupName, out usergroupNameMatch)) {
						//	is matched and has settings...
						if(usergroupNameMatch != null) {
							userGroupList.Add(usergroupNameMatch);
						} else {
							//	not matched
							//	add users contained in userGroup if set to be overwritten to user-level access rights
							foreach(UserImportItem userImportItem in userImportSettings.userItems) {
								// Membership compares the exported group name as is, not
								// lower-cased, so the case must match exactly.
								if(userImportItem.xusUserImport.usergroup == userGroupName) {
									string userName = userImportItem.xusUserImport.userName;
									string locUserName = userName.ToLower();
									string userNameMatch;
									if(userMapSettings.userMap.TryGetValue(locUserName, out userNameMatch) && userNameMatch != null) {
										userNameList.Add(userNameMatch);
									}
								}
							}
						}

						//	now selected users...
						foreach(UserImportItem userImportItem in userImportSettings.userItems) {
							if(userImportItem.xusUserImport.usergroup == userGroupName) {
								string userName = userImportItem.xusUserImport.userName;
								string locUserName = userName.ToLower();
								string userNameMatch;
								if(userMapSettings.userMap.TryGetValue(locUserName, out userNameMatch) && userNameMatch != null) {
									bool selectedForImport = userImportItem.selectedForImport;
									bool usergroupMatched = (usergroupNameMatch != null);
									bool usergroupNotMatchedOrUserNotSelectedForImport = false;
									if(usergroupMatched) {
										if(!selectedForImport) {
											// Only unselected members are looked up here, so users
											// being imported are never queried. The returned user
											// is used directly.
											string userNameMatchUpgName = CManagerUsers.GetUser(userNameMatch).UsergroupName;
											if(userNameMatchUpgName != usergroupNameMatch) {
												usergroupNotMatchedOrUserNotSelectedForImport = true;
											}
										}
									} else {
										usergroupNotMatchedOrUserNotSelectedForImport = true;
									}
									
									if(usergroupNotMatchedOrUserNotSelectedForImport) {
										userNameList.Add(userNameMatch);
									}
								}
							}
						}
					}
				}
			}
			// Hands out the underlying lists, which the public overloads then extend and filter.
			locUserNameList = userNameList.list;
			locUserGroupNameList = userGroupList.list;
		}
		/// <summary>
		/// For each user, collects the distinct dictionaries behind the EPs that user can see and
		/// grants the ones the user lacks, in one transaction per user.
		/// </summary>
		private static void FixEPUserRights(List<string> userList) {
			if(userList != null) {
				foreach(string userName in userList) {
					dsViewReport.ViewEPListDataTable epListTable = CManagerReport.GetEPList_byUser(userName);
					if(epListTable.Count > 0) {
						List<string> dictList = new List<string>();
						foreach(dsViewReport.ViewEPListRow epListRow in epListTable) {
							if(!dictList.Contains(epListRow.DictName)) {
								dictList.Add(epListRow.DictName);
							}
						}
						if(dictList != null) {
							// Read fresh for each user; AssignDictsToUsers clears the dictionary
							// buffers after each grant.
							List<string> dictsAssignedToUser = CManagerDicts.GetDictsAssignedToUser(userName);
							List<string> dictsToAssign = new List<string>();
							foreach(string dictName in dictList) {
								if(!dictsAssignedToUser.Contains(dictName)) {
									dictsToAssign.Add(dictName);
								}
							}
							if(dictsToAssign.Count > 0) {
								using(TransactionReference transactionReference = new TransactionReference()) {
									try {
										AssignDictsToUsers(dictsToAssign, new List<string>() { userName });
										//	commit/dispose transaction
										transactionReference.CommitIfOwner();
									} catch {
										// The rethrow after the rollback lets the failure reach
										// the importing caller.
										transactionReference.RollbackIfOwner();
										throw;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// For each LP a user can see, gathers the report IDs of its OpenEP lines and grants any EP
		/// the user cannot see yet. All of one user's LPs share one transaction. FixEPUserRights
		/// then runs over the same users, so the newly granted EPs also bring their dictionaries.
		/// </summary>
		private static void FixLPUserRights(List<string> userList) {
			if(userList != null) {
				foreach(string userName in userList) {
					dsViewLP.ViewLPListDataTable lpListTable = CManagerLP.GetLPList(userName);
					if(lpListTable.Count > 0) {
						using(TransactionReference transactionReference = new TransactionReference()) {
							try {
								foreach(dsViewLP.ViewLPListRow lpListRow in lpListTable) {
									string lpName = lpListRow.LPName;
									ds1.LPLineDataTable lpLines = CManagerLP.GetLPLines(lpName);
									List<int> idReports = new List<int>();
									foreach(ds1.LPLineRow lpLineRow in lpLines) {
										int lpLineType = lpLineRow.LPLineType;
										if(lpLineType == (int)ELPLineType.OpenEP) {
											ds1.LPLineParamEPRow lpLineParamEPRow = CManagerLP.GetLPLineParamEP(lpLineRow.IDLPLine);
											int idReport = lpLineParamEPRow.IDReport;
											if(!idReports.Contains(idReport)) {
												idReports.Add(idReport);
											}
										}
									}
									if(idReports != null) {
										// Re-read for each LP because AssignEPsToUsers clears the
										// EP buffer, so an ID granted for an earlier LP is not
										// inserted again.
										dsViewReport.ViewEPListDataTable epListTable = CManagerReport.GetEPList_byUser(userName);
										List<int> idReportsToAssign = new List<int>();
										foreach(int idReport in idReports) {
											// Builds a filter such as "<ID column>=42"; report IDs
											// are ints, so no quoting is needed.
											DataRow[] dra = epListTable.Select(String.Format("{0}={1}", epListTable.IDReportColumn.ColumnName, idReport));
											if(dra.Length == 0) {
												idReportsToAssign.Add(idReport);
											}
										}
										if(idReportsToAssign.Count > 0) {
											AssignEPsToUsers(idReportsToAssign, new List<string>() { userName });
										}
									}
								}
								//	commit/dispose transaction
								transactionReference.CommitIfOwner();
							} catch {
								transactionReference.RollbackIfOwner();
								throw;
							}
						}
					}
				}
				// Runs once for the whole list, after all LP passes and outside the per-user
				// transactions.
				FixEPUserRights(userList);
			}
		}
		/// <summary>
		/// For every user-defined dashboard a user holds, grants the related LPs the user lacks,
		/// then cascades to FixLPUserRights.
		/// </summary>
		private static void FixDashUserRights(List<string> userList) {
			if(userList != null) {
				foreach(string userName in userList) {
					dsViewDash.ViewDashboardDataTable dashboardsTable = CManagerDashboard.GetDashboardList(userName, EDemoInclude.UserDefinedOnly);
					if(dashboardsTable.Count > 0) {
						using(TransactionReference transactionReference = new TransactionReference()) {
							try {
								foreach(dsViewDash.ViewDashboardRow dashboardRow in dashboardsTable) {
									string dashName = dashboardRow.DashboardName;
									List<string> dashLPs = CManagerDashboard.GetRelatedLPs(dashName);
									if(dashLPs != null) {
										// Re-read for each dashboard because AssignLPsToUsers
										// clears the LP buffer, so an LP shared by two dashboards
										// is granted only once.
										dsViewLP.ViewLPListDataTable viewLpListTable = CManagerLP.GetLPList(userName);
										List<string> lpsToAssign = new List<string>();
										foreach(string dashLP in dashLPs) {
											// LP names are strings, so the value is quoted and
											// passed through Common.EscapeValueForSqlQuotes before
											// it goes into the filter literal.
											DataRow[] dra = viewLpListTable.Select(String.Format("{0}='{1}'", viewLpListTable.LPNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dashLP)));
											if(dra.Length == 0) {
												lpsToAssign.Add(dashLP);
											}
										}
										if(lpsToAssign.Count > 0) {
											AssignLPsToUsers(lpsToAssign, new List<string>() { userName });
										}
									}
								}
								//	commit/dispose transaction
								transactionReference.CommitIfOwner();
							} catch {
								transactionReference.RollbackIfOwner();
								throw;
							}
						}
					}
				}
				FixLPUserRights(userList);
			}
		}
		#endregion
	}
}
