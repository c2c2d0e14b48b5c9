/*
 * Reads dashboards, their dashlets, related LPs and group assignments through typed table
 * adapters, and keeps each result in a shared static buffer keyed by user, dashboard or group
 * name. Each getter first checks its buffer without locking. On a miss it takes its own
 * process-wide mutex, checks again, and fetches and stores only on a second miss, so concurrent
 * callers trigger one query. UpdateDashboard, AssignDashToGroup and AssignDashToUser hold the
 * related mutexes across their database writes, including mutexes owned by CManagerLP,
 * CManagerDicts and CManagerReport. They clear the affected buffers with useMutex false and commit
 * before releasing. Clear methods take a useMutex flag so that a caller already holding the lock
 * can skip it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataSets.dsViewDashTableAdapters;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// All members are static, so the buffers and mutexes are shared by every caller in the
    /// process; the mutexes are unnamed, so they coordinate threads within one process only.
    /// </summary>
    public class CManagerDashboard
    {
        /// <summary>
        /// Each mutex guards one buffer's miss-and-fill and its clear. A System.Threading.Mutex is
        /// owned by a thread, so ReleaseMutex must run on the thread that called WaitOne, and a
        /// thread may re-enter a mutex it already holds.
        /// </summary>
        public static Mutex viewDashboardListMutex = new Mutex();
        public static Mutex viewWholeDashboardListMutex = new Mutex();
        public static Mutex dashletsMutex = new Mutex();
        public static Mutex relatedLPsMutex = new Mutex();
        /// <summary>
        /// This mutex and the next guard buffers kept in CDesignerBuffer rather than
        /// CDashboardBuffer.
        /// </summary>
        public static Mutex groupDashMutex = new Mutex();
        public static Mutex viewDashViaGroupMutex = new Mutex();

        /// <summary>
        /// Upper bound used by FetchDashboardList for the demo-only list; a demo-only result with
        /// more rows than this is replaced by an empty table.
        /// </summary>
        private static readonly int demoDashboardCount = 3;

        ////////////////////////////////////////////////////////////////////////////
        public static dsViewDash.ViewDashboardRow GetDashboard(string dashboardName)
        {
            // Searches the cached list of every dashboard rather than a per-user list, so this
            // lookup ignores assignment and demo filtering.
            dsViewDash.ViewDashboardDataTable dash = GetWholeDashboardList();
            // The name is passed through Common.EscapeValueForSqlQuotes before it is placed
            // between single quotes in the DataTable.Select filter; for a column named
            // DashboardName, 'Sales' gives the filter DashboardName='Sales'.
            dsViewDash.ViewDashboardRow[] arrDash = (dsViewDash.ViewDashboardRow[])dash.Select(
                string.Format("{0}='{1}'", dash.DashboardNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dashboardName)
                ));

            // Only the first match is returned; null means no dashboard of that name is in the
            // list.
            if(arrDash.Length > 0) return arrDash[0];
            return null;
        }

        public static dsViewDash.ViewDashboardRow GetDashboard(string dashboardName, string userName, EDemoInclude demoInclude)
        {
            // Unlike the one-argument overload, this searches only the list visible to userName
            // under the given demo setting, so a dashboard that exists outside that list yields
            // null.
            dsViewDash.ViewDashboardDataTable dash = GetDashboardList(userName, demoInclude);
            dsViewDash.ViewDashboardRow[] arrDash = (dsViewDash.ViewDashboardRow[])dash.Select(
                string.Format("{0}='{1}'", dash.DashboardNameColumn.ColumnName, Common.EscapeValueForSqlQuotes(dashboardName)
                ));

            if (arrDash.Length > 0) return arrDash[0];
            return null;
        }

        ////////////////////////////////////////////////////////////////////////////
        private static string GetDashboardListBufferKey(string userName, EDemoInclude demoInclude)
        {
            // For example, user alice and an enum value whose integer is 1 give "alice :: 1", so
            // each user and demo-setting pair has its own buffer entry.
            return string.Format("{0} :: {1}", userName, (int)demoInclude);
        }

        public static dsViewDash.ViewDashboardDataTable GetDashboardList(string userName, EDemoInclude demoInclude)
        {
            string key = GetDashboardListBufferKey(userName, demoInclude);

            // The first lookup is lock-free, so buffer hits never wait on the mutex.
            dsViewDash.ViewDashboardDataTable dbList = CDashboardBuffer.ViewDashboardList.GetFromBuffer(key);

            if (dbList == null)
            {
                viewDashboardListMutex.WaitOne();
                try
                {
                    // Checked again under the mutex because another thread may have filled the
                    // entry while this one waited; without the re-check both threads would query
                    // and add.
                    dbList = CDashboardBuffer.ViewDashboardList.GetFromBuffer(key);
                    if (dbList == null)
                    {
                        // If the fetch throws, nothing is added and the finally still releases the
                        // mutex, so the next caller retries the query.
                        dbList = FetchDashboardList(userName, demoInclude);
                        CDashboardBuffer.ViewDashboardList.AddToBuffer(dbList, key);
                    }
                }
                finally
                {
                    viewDashboardListMutex.ReleaseMutex();
                }
            }

            return dbList;
        }

        private static dsViewDash.ViewDashboardDataTable FetchDashboardList(string userName, EDemoInclude demoInclude)
        {
            // The adapter is disposed when the method leaves the using block, after the table has
            // been read.
            using (ViewDashboardTableAdapter adap = AdapterManager.Create<ViewDashboardTableAdapter>())
            {
                dsViewDash.ViewDashboardDataTable dbList;

                // The adapter query is chosen from demoInclude. Only ignores userName, and any
                // other enum value throws before a table is produced.
                if (demoInclude == EDemoInclude.Only)
                    dbList = adap.GetDataDemoOnly();
                else if (demoInclude == EDemoInclude.With)
                    dbList = adap.GetDataByUserNameWithDemo(userName);
                else if (demoInclude == EDemoInclude.Without)
                    dbList = adap.GetDataByUserNameWithoutDemo(userName);
                else
                    throw new Exception("Unknown EDemoDashInclude value.");

                // With demoDashboardCount 3, a demo-only query returning 3 rows is returned as is,
                // while one returning 4 rows is replaced by a new empty table, and that empty
                // table is what gets buffered.
                if(demoInclude == EDemoInclude.Only)
                {
                    int cnt = dbList.Rows.Count;
                    if(cnt > demoDashboardCount)
                    {
                        dbList = new dsViewDash.ViewDashboardDataTable();
                    }
                }

                return dbList;
            }
        }

        /// <summary>
        /// With useMutex true the clear waits for any fill in progress; pass false only when the
        /// calling thread already holds viewDashboardListMutex.
        /// </summary>
        public static void ClearDashboardListBuffer(bool useMutex)
        {
            if (useMutex) viewDashboardListMutex.WaitOne();
            // Clear() with no argument empties the entries for all users and demo settings at
            // once.
            CDashboardBuffer.ViewDashboardList.Clear();
            if (useMutex) viewDashboardListMutex.ReleaseMutex();
        }

        ////////////////////////////////////////////////////////////////////////////
        public static dsViewDash.ViewDashboardDataTable GetWholeDashboardList()
        {
            // The whole list is stored under the single key 0, so one entry is shared by all
            // callers.
            dsViewDash.ViewDashboardDataTable dbList = CDashboardBuffer.ViewWholeDashboardList.GetFromBuffer(0);

            if (dbList == null)
            {
                viewWholeDashboardListMutex.WaitOne();
                try
                {
                    dbList = CDashboardBuffer.ViewWholeDashboardList.GetFromBuffer(0);
                    if (dbList == null)
                    {
                        dbList = FetchWholeDashboardList();
                        CDashboardBuffer.ViewWholeDashboardList.AddToBuffer(dbList, 0);
                    }
                }
                finally
                {
                    viewWholeDashboardListMutex.ReleaseMutex();
                }
            }

            return dbList;
        }

        private static dsViewDash.ViewDashboardDataTable FetchWholeDashboardList()
        {
            using (ViewDashboardTableAdapter adap = AdapterManager.Create<ViewDashboardTableAdapter>())
            {
                // No user or demo filter is applied here; this table is the source searched by the
                // one-argument GetDashboard.
                return adap.GetAllDashboards();
            }
        }

        public static void ClearWholeDashboardListBuffer(bool useMutex)
        {
            if (useMutex) viewWholeDashboardListMutex.WaitOne();
            CDashboardBuffer.ViewWholeDashboardList.Clear();
            if (useMutex) viewWholeDashboardListMutex.ReleaseMutex();
        }

        ////////////////////////////////////////////////////////////////////////////
        public static ds1.DashletDataTable GetDashlets(string dashboardName)
        {
            // Dashlets are buffered per dashboard name, with the same check, lock, re-check and
            // fill sequence as GetDashboardList.
            ds1.DashletDataTable dashlets = CDashboardBuffer.Dashlets.GetFromBuffer(dashboardName);

            if (dashlets == null)
            {
                dashletsMutex.WaitOne();
                try
                {
                    dashlets = CDashboardBuffer.Dashlets.GetFromBuffer(dashboardName);
                    if (dashlets == null)
                    {
                        dashlets = FetchDashlets(dashboardName);
                        CDashboardBuffer.Dashlets.AddToBuffer(dashlets, dashboardName);
                    }
                }
                finally
                {
                    dashletsMutex.ReleaseMutex();
                }
            }

            return dashlets;
        }

        private static ds1.DashletDataTable FetchDashlets(string dashboardName)
        {
            using (DashletTableAdapter adap = AdapterManager.Create<DashletTableAdapter>())
            {
                return adap.GetDataByDashboardName(dashboardName);
            }
        }

        public static void ClearDashletsBuffer(bool useMutex, string dashboardName)
        {
            if (useMutex) dashletsMutex.WaitOne();
            // Only the entry for this one name is cleared, unlike the list buffers, which are
            // emptied whole.
            CDashboardBuffer.Dashlets.Clear(new[] { dashboardName });
            if (useMutex) dashletsMutex.ReleaseMutex();
        }

        ////////////////////////////////////////////////////////////////////////////
        public static List<string> GetRelatedLPs(string dashboardName)
        {
            List<string> relatedLPs = CDashboardBuffer.RelatedLPs.GetFromBuffer(dashboardName);

            if (relatedLPs == null)
            {
                relatedLPsMutex.WaitOne();
                try
                {
                    relatedLPs = CDashboardBuffer.RelatedLPs.GetFromBuffer(dashboardName);
                    if (relatedLPs == null)
                    {
                        relatedLPs = FetchRelatedLPs(dashboardName);
                        CDashboardBuffer.RelatedLPs.AddToBuffer(relatedLPs, dashboardName);
                    }
                }
                finally
                {
                    relatedLPsMutex.ReleaseMutex();
                }
            }

            return relatedLPs;
        }

        private static List<string> FetchRelatedLPs(string dashboardName)
        {
            using (DashLPTableAdapter adap = AdapterManager.Create<DashLPTableAdapter>())
            {
                ds1.DashLPDataTable dt = adap.GetDataByDashboardName(dashboardName);

                // Capacity is set to the row count. Names are added in the order the adapter
                // returns rows, with no de-duplication.
                List<string> relatedLPs = new List<string>(dt.Count);

                foreach (ds1.DashLPRow row in dt)
                {
                    relatedLPs.Add(row.LPName);
                }

                return relatedLPs;
            }
        }

        public static void ClearRelatedLPsBuffer(bool useMutex, string dashboardName)
        {
            if (useMutex) relatedLPsMutex.WaitOne();
            CDashboardBuffer.RelatedLPs.Clear(new[] { dashboardName });
            if (useMutex) relatedLPsMutex.ReleaseMutex();
        }

        ////////////////////////////////////////////////////////////////////////////
        public static void ClearBuffersAfterDashboardDeletion(string dashboardName, bool useMutexes)
        {
            // When useMutexes is true, each clear takes and releases its own mutex in turn, so no
            // two are held at once here; dashlet and LP entries are cleared only for
            // dashboardName.
            CManagerDashboard.ClearDashboardListBuffer(useMutexes);
            CManagerDashboard.ClearWholeDashboardListBuffer(useMutexes);
            CManagerDashboard.ClearGroupDashBuffer(useMutexes);
            CManagerDashboard.ClearViewDashViaGroupBuffer(useMutexes);
            CManagerDashboard.ClearDashletsBuffer(useMutexes, dashboardName);
            CManagerDashboard.ClearRelatedLPsBuffer(useMutexes, dashboardName);
        }

        private static void UserMutexesForDashboardDeletion(bool acquire)
        {
            // Acquire and release walk the same array in the same order, so every caller of this
            // method takes the six mutexes in one fixed sequence.
            Mutex[] mutexes = new Mutex[]{viewDashboardListMutex,
                                            viewWholeDashboardListMutex,
                                            dashletsMutex,
                                            relatedLPsMutex,
                                            groupDashMutex,
                                            viewDashViaGroupMutex
                                            };
            foreach (Mutex m in mutexes)
            {
                // WaitOne has no timeout, so acquiring blocks until each mutex is free.
                if (acquire) m.WaitOne();
                else m.ReleaseMutex();
            }
        }

        /// <summary>
        /// Rewrites a dashboard under all six dashboard mutexes. Its dashlet and related-LP rows
        /// are deleted and reinserted from dashboardOptions, the dashboard row is updated and
        /// possibly renamed, and users whose default was the old name are moved to the new name.
        /// Returns null on success; any exception, including the demo check, is caught, the
        /// transaction is rolled back, and a MyError is returned instead of thrown.
        /// </summary>
        public static MyError UpdateDashboard(string oldDashboardName, DashboardOptions dashboardOptions, string userName)
        {
            using(TransactionReference tr = new TransactionReference())
            {
                try
                {
                    try
                    {
                        // The mutexes are taken before any read, so no getter can refill a
                        // dashboard buffer until this method finishes; the outer finally releases
                        // them.
                        UserMutexesForDashboardDeletion(true);

                        using (DashboardTableAdapter dashAdap = AdapterManager.Create<DashboardTableAdapter>())
                        using (DashletTableAdapter dashletAdap = AdapterManager.Create<DashletTableAdapter>())
                        using (DashLPTableAdapter dashLPAdap = AdapterManager.Create<DashLPTableAdapter>())
                        {
                            //delete dashlets for editting:
                            ds1.DashboardDataTable dashDT = dashAdap.GetDataByDashboardName(oldDashboardName);

                            // If no row has the old name, the demo check is skipped and the
                            // deletes and update still run.
                            if (dashDT.Rows.Count > 0)
                            {
                                if(dashDT[0].IsDemo)
                                {
                                    throw new Exception("You cannot edit demo dashboards.");
                                }
                            }

                            // Old dashlet and LP rows are deleted by the old name; replacements
                            // are inserted later under the new name, so a rename carries them
                            // over.
                            dashletAdap.DeleteByDashboardName(oldDashboardName);

                            //delete dashLPs for editting:
                            dashLPAdap.DeleteByDashboardName(oldDashboardName);

                            // Colors are stored as ARGB ints, so opaque white becomes -1; an unset
                            // color stays null.
                            int? bgColorValue = dashboardOptions.bgColor.HasValue ? dashboardOptions.bgColor.Value.ToArgb() : (int?)null;
                            int? fgColorValue = dashboardOptions.fgColor.HasValue ? dashboardOptions.fgColor.Value.ToArgb() : (int?)null;
                            List<string> lstDefUsersNullify = new List<string>();

                            //tu bi odma trebala updejtat userquery:
                            // 1. sve one koji imaju oldName, a dalje koristiti newName
                            if (oldDashboardName != dashboardOptions.dashboardName)
                            {
                                // Runs only on a rename. Users whose default dashboard is the old
                                // name are recorded and their default is removed before the
                                // dashboard row is renamed, then set to the new name after
                                // UpdateQuery.
                                using(UserTableAdapter userAdap = AdapterManager.Create<UserTableAdapter>())
                                {
                                    ds1.UserDataTable opt = userAdap.GetDataByDefDashboardName(oldDashboardName);
                                    foreach (ds1.UserRow treeChartOptRow in opt)
                                    {
                                        lstDefUsersNullify.Add(treeChartOptRow.UserName);
                                        userAdap.RemoveDefDashboard(oldDashboardName);
                                    }
                                }
                            }
                            // The new name and options are written with oldDashboardName passed
                            // last as the row to update, and userName is passed along with them.
                            dashAdap.UpdateQuery(dashboardOptions.dashboardName, dashboardOptions.dashTypeName, dashboardOptions.numOfColumns, dashboardOptions.summary, bgColorValue, fgColorValue, userName, dashboardOptions.separateInstances, dashboardOptions.allowRefresh, oldDashboardName);

                            // 2. i one koji bi se trebali updejtat (trenutni + oldName) => newName
                            if(lstDefUsersNullify.Count > 0)
                            {
                                using (UserTableAdapter userAdap = AdapterManager.Create<UserTableAdapter>())
                                {
                                    foreach (string userName1 in lstDefUsersNullify)
                                    {
                                        // Restores each recorded user's default under the new
                                        // name; the list is empty when the name did not change.
                                        userAdap.ChangeDefDashboard(dashboardOptions.dashboardName, userName1);
                                    }
                                }
                            }

                            //insert dashlets for updatting:
                            if (dashboardOptions.dashletOptionsList != null && dashboardOptions.dashletOptionsList.Count > 0)
                            {
                                for (int i = 0; i < dashboardOptions.dashletOptionsList.Count; i++)
                                {
                                    DashletOptions dOpt = dashboardOptions.dashletOptionsList[i];

                                    //dashletOptions
                                    List<string> lstLP = new List<string>();
                                    foreach (string lpName in dOpt.levelPaths)
                                    {
                                        // Null level paths are dropped before serializing, so
                                        // levelPaths A, null, B store an XML value list of A and
                                        // B. The dashlet still keeps its list index i as its
                                        // position.
                                        if (lpName != null) lstLP.Add(lpName);
                                    }
                                    string serializedLPs = XmlManager.ValuesToXml(lstLP.ToArray()).OuterXml;

                                    //Make Insert in base
                                    dashletAdap.InsertQuery(dashboardOptions.dashboardName, dOpt.name, (short)i, dOpt.imageFilePath, serializedLPs, dOpt.summary);
                                }
                            }

                            //insert dashLPs for updatting:
                            if (dashboardOptions.relatedLPs != null && dashboardOptions.relatedLPs.Count > 0)
                            {
                                // Related LPs are inserted with their list index as position, 0
                                // for the first, cast to short.
                                for (int i = 0; i < dashboardOptions.relatedLPs.Count; i++)
                                {
                                    //Make Insert in base
                                    dashLPAdap.InsertQuery(dashboardOptions.dashboardName, dashboardOptions.relatedLPs[i], (short)i);
                                }
                            }
                        }

                        //clear buffers if any changes!:
                        CManagerDashboard.ClearDashboardListBuffer(false);
                        // Cleared with useMutex false because this thread already holds all six
                        // mutexes. Clearing comes before commit, and release only in the finally,
                        // so a reader that misses the emptied buffer waits at its re-check until
                        // the new rows are committed.
                        CManagerDashboard.ClearWholeDashboardListBuffer(false);
                        CManagerDashboard.ClearDashletsBuffer(false, oldDashboardName);
                        CManagerDashboard.ClearRelatedLPsBuffer(false, oldDashboardName);
                        CManagerDashboard.ClearGroupDashBuffer(false);
                        CManagerDashboard.ClearViewDashViaGroupBuffer(false);

                        tr.CommitIfOwner();
                    }
                    catch (Exception e)
                    {
                        tr.RollbackIfOwner();
                        // The error is returned, not rethrown, so callers must check for a
                        // non-null result.
                        return new MyError(e);
                    }
                }
                finally
                {
                    UserMutexesForDashboardDeletion(false);
                }
            }

            return null;
        }

        private static ds2.UsergroupDashDataTable GetGroupDash(string groupname)
        {
            // A null group name returns null without touching the buffer or the mutex.
            if(groupname != null)
            {
                // Group assignments are cached in CDesignerBuffer per group name, guarded by
                // groupDashMutex.
                ds2.UsergroupDashDataTable groupDash = CDesignerBuffer.GroupDash.GetFromBuffer(groupname);

                if (groupDash == null)
                {
                    groupDashMutex.WaitOne();
                    try
                    {
                        groupDash = CDesignerBuffer.GroupDash.GetFromBuffer(groupname);
                        if (groupDash == null)
                        {
                            groupDash = FetchGroupDash(groupname);
                            CDesignerBuffer.GroupDash.AddToBuffer(groupDash, groupname);
                        }
                    }
                    finally
                    {
                        groupDashMutex.ReleaseMutex();
                    }
                }

                return groupDash;
            }

            return null;
        }

        private static ds2.UsergroupDashDataTable FetchGroupDash(string groupname)
        {

            using (UsergroupDashTableAdapter adap
                = AdapterManager.Create<UsergroupDashTableAdapter>())
            {
                ds2.UsergroupDashDataTable groupDash = adap.GetDataByUsergroupName(groupname);
                return groupDash;
            }
        }

        public static void ClearGroupDashBuffer(bool useMutex)
        {
            if (useMutex) groupDashMutex.WaitOne();
            // Clear() empties every group's entry.
            CDesignerBuffer.GroupDash.Clear();
            if (useMutex) groupDashMutex.ReleaseMutex();
        }

        public static List<string> GetDashNamesAssignedToGroup(string groupname)
        {
            // Goes through the buffered lookup, so the names may come from the cache; a null group
            // gives an empty list.
            ds2.UsergroupDashDataTable ugDashs = GetGroupDash(groupname);

            List<string> dashNames = new List<string>();

            if(ugDashs != null)
            {
                foreach(ds2.UsergroupDashRow row in ugDashs)
                {
                    dashNames.Add(row.DashboardName);
                }
            }

            return dashNames;
        }

        public static dsViewDash.ViewDashAvailViaGroupDataTable GetViewDashAvailViaGroup(string username)
        {
            // Buffered per user name in CDesignerBuffer, with the same check, lock, re-check and
            // fill sequence as the other getters.
            dsViewDash.ViewDashAvailViaGroupDataTable viewDash = CDesignerBuffer.ViewDashViaGroup.GetFromBuffer(username);

            if (viewDash == null)
            {
                viewDashViaGroupMutex.WaitOne();
                try
                {
                    viewDash = CDesignerBuffer.ViewDashViaGroup.GetFromBuffer(username);
                    if (viewDash == null)
                    {
                        viewDash = FetchViewDashViaGroup(username);
                        CDesignerBuffer.ViewDashViaGroup.AddToBuffer(viewDash, username);
                    }
                }
                finally
                {
                    viewDashViaGroupMutex.ReleaseMutex();
                }
            }

            return viewDash;
        }

        private static dsViewDash.ViewDashAvailViaGroupDataTable FetchViewDashViaGroup(string username)
        {

            using (ViewDashAvailViaGroupTableAdapter adap
                = AdapterManager.Create<ViewDashAvailViaGroupTableAdapter>())
            {
                dsViewDash.ViewDashAvailViaGroupDataTable groupDash = adap.GetDataByUserName(username);
                return groupDash;
            }
        }

        ////////////////////////////////////////////////////////////////////////////
        public static void ClearViewDashViaGroupBuffer(bool useMutex)
        {
            if (useMutex) viewDashViaGroupMutex.WaitOne();
            CDesignerBuffer.ViewDashViaGroup.Clear();
            if (useMutex) viewDashViaGroupMutex.ReleaseMutex();
        }

        /// <summary>
        /// Makes the group's assigned dashboards equal newDashNames, adds the LP, EP and dictionary
        /// rows from userDashDep for that group, and clears the affected caches of four managers,
        /// all inside one transaction. Unlike UpdateDashboard, a failure is rethrown after
        /// rollback.
        /// </summary>
        public static void AssignDashToGroup(List<string> newDashNames, string groupname, UserDashDep userDashDep)
        {
            // The current assignment is read before the locks below are taken; GetGroupDash takes
            // and releases groupDashMutex on its own.
            List<string> existingDashNames = GetDashNamesAssignedToGroup(groupname);

            // Thirteen mutexes from four managers are taken with no timeout before the transaction
            // starts, and held until the finally, so none of their buffers can be refilled partway
            // through the update.
            viewDashboardListMutex.WaitOne();
            groupDashMutex.WaitOne();
            viewDashViaGroupMutex.WaitOne();

            CManagerLP.groupLPsMutex.WaitOne();
            CManagerLP.viewLPListMutex.WaitOne();
            CManagerLP.viewLPsViaGroupMutex.WaitOne();

            CManagerDicts.groupDictMutex.WaitOne();
            CManagerDicts.viewDictsByGroupMutex.WaitOne();
            CManagerDicts.viewDictsViaGroupMutex.WaitOne();

            CManagerReport.groupEPsMutex.WaitOne();
            CManagerReport.viewEPListMutex_byUser.WaitOne();
            CManagerReport.viewEPListMutex.WaitOne();
            CManagerReport.viewEPsViaGroupMutex.WaitOne();

            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    using (UsergroupDashTableAdapter adap
                        = AdapterManager.Create<UsergroupDashTableAdapter>())
                    {
                        //existingDashNames = dash koji su vec upisani za tog usergrupa
                        //newDashNames = dash koji se zele upisati za tog usergrupa

                        //delete first
                        foreach (string ex in existingDashNames)
                        {
                            // Diff by exact string match: with existing A, B and new B, C, A is
                            // deleted, C is inserted and B is left alone.
                            if (newDashNames.IndexOf(ex) < 0)
                            {
                                adap.DeleteQuery(groupname, ex);
                            }
                        }

                        //insert
                        foreach (string newD in newDashNames)
                        {
                            if (existingDashNames.IndexOf(newD) < 0)
                            {
                                adap.InsertQuery(groupname, newD);
                            }
                        }
                    }

                    //Dict
                    if (userDashDep != null)
                    {
                        using (UsergroupLPTableAdapter adapLP
                        = AdapterManager.Create<UsergroupLPTableAdapter>())
                        using (UsergroupEPTableAdapter adapEP
                        = AdapterManager.Create<UsergroupEPTableAdapter>())
                        using (UsergroupDictTableAdapter adapDict
                        = AdapterManager.Create<UsergroupDictTableAdapter>())
                        {
                            // Each pair adds a group EP row, but a dictionary row only when
                            // CheckIfExists returns no rows. Pairs E1-D and E2-D therefore add two
                            // EP rows and at most one D row.
                            if (userDashDep.epDictPairs != null)
                            {
                                foreach (EPDictPair pair in userDashDep.epDictPairs)
                                {
                                    adapEP.InsertQuery(groupname, pair.epName, pair.dictName);

                                    if (adapDict.CheckIfExists(groupname, pair.dictName).Count == 0)
                                    {
                                        adapDict.InsertQuery(groupname, pair.dictName);
                                    }
                                }
                            }

                            if (userDashDep.lpNames != null)
                            {
                                foreach (string lpName in userDashDep.lpNames)
                                {
                                    // LP names are inserted with no existence check.
                                    adapLP.InsertQuery(groupname, lpName);
                                }
                            }
                        }

                        // Cleared with useMutex false because the matching mutexes were taken
                        // above; these clears run only when userDashDep is given.
                        CManagerDicts.ClearGroupDictsBuffer(false);
                        CManagerDicts.ClearViewDictByGroupBuffer(false);
                        CManagerDicts.ClearViewDictsViaGroupBuffer(false);

                        CManagerReport.ClearGroupEPsBuffer(false);
                        CManagerReport.ClearEPListBuffer_byUser(false);
                        CManagerReport.ClearEPListBuffer(false);
                        CManagerReport.ClearViewEPsViaGroupBuffer(false);

                        CManagerLP.ClearGroupLPsBuffer(false);
                        CManagerLP.ClearLPListBuffer(false);
                        CManagerLP.ClearViewLPsViaGroupBuffer(false);
                    }

                    // The dashboard-side buffers are cleared in every case, before commit and
                    // while their mutexes are still held.
                    ClearGroupDashBuffer(false);
                    ClearDashboardListBuffer(false);
                    ClearViewDashViaGroupBuffer(false);

                    tr.CommitIfOwner();
                }
                catch
                {
                    // Rolls back and rethrows, so the caller sees the original exception; the
                    // finally still releases all thirteen mutexes.
                    tr.RollbackIfOwner();
                    throw;
                }
                finally
                {
                    // The release order differs from the acquire order, which Mutex allows; each
                    // mutex must be released by this thread, which took it above.
                    groupDashMutex.ReleaseMutex();
                    viewDashboardListMutex.ReleaseMutex();
                    viewDashViaGroupMutex.ReleaseMutex();

                    CManagerLP.groupLPsMutex.ReleaseMutex();
                    CManagerLP.viewLPListMutex.ReleaseMutex();
                    CManagerLP.viewLPsViaGroupMutex.ReleaseMutex();

                    CManagerDicts.groupDictMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByGroupMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();

                    CManagerReport.groupEPsMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPListMutex.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                }
            }
        }


        ////////////////////////////////////////////////////////////////////////////
        public static List<string> GetDashNamesAssignedToUserOnly(string username)
        {
            // Queried directly with no buffer, so the diff in AssignDashToUser starts from the
            // rows in the database at call time.
            using (ViewDashboardTableAdapter adap
                = AdapterManager.Create<ViewDashboardTableAdapter>())
            {
                dsViewDash.ViewDashboardDataTable dt = adap.GetDataByUserOnly(username);

                List<string> dbNames = new List<string>(dt.Count);

                foreach (dsViewDash.ViewDashboardRow row in dt)
                {
                    dbNames.Add(row.DashboardName);
                }

                return dbNames;
            }
        }

        /// <summary>
        /// User counterpart of AssignDashToGroup. It syncs user-dashboard rows to newDashNames,
        /// adds the user's LP, EP and dictionary rows from userDashDep, and clears the matching
        /// caches in one transaction, rethrowing on failure.
        /// </summary>
        public static void AssignDashToUser(List<string> newDashNames, string username, UserDashDep userDashDep)
        {
            // Read before locking, through the unbuffered query above.
            List<string> existingDashNames = GetDashNamesAssignedToUserOnly(username);

            // Ten mutexes are taken here, a different set from the group case. The user-level
            // dictionary mutexes replace the group ones, and groupDashMutex, groupLPsMutex,
            // groupDictMutex and groupEPsMutex are not taken.
            viewDashboardListMutex.WaitOne();
            viewDashViaGroupMutex.WaitOne();

            CManagerLP.viewLPListMutex.WaitOne();
            CManagerLP.viewLPsViaGroupMutex.WaitOne();

            CManagerDicts.viewDictsByUserMutex.WaitOne();
            CManagerDicts.viewDictsByUserNameOnlyMutex.WaitOne();
            CManagerDicts.viewDictsViaGroupMutex.WaitOne();

            CManagerReport.viewEPListMutex_byUser.WaitOne();
            CManagerReport.viewEPsViaGroupMutex.WaitOne();
            CManagerReport.viewEPListMutex.WaitOne();

            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    //user_dash
                    using (UserDashTableAdapter adap
                        = AdapterManager.Create<UserDashTableAdapter>())
                    {
                        //delete first
                        foreach (string postOldDashName in existingDashNames)
                        {
                            // Same diff as the group case: names only in the existing list are
                            // deleted, names only in the new list are inserted, and shared names
                            // are untouched.
                            if (newDashNames.IndexOf(postOldDashName) < 0)
                            {
                                adap.DeleteQuery(username, postOldDashName);
                            }
                        }

                        //insert
                        foreach (string newDashName in newDashNames)
                        {
                            if (existingDashNames.IndexOf(newDashName) < 0)
                            {
                                adap.InsertQuery(username, newDashName);
                            }
                        }
                    }



                    //Dict
                    if (userDashDep != null)
                    {
                        using (UserLPTableAdapter adapLP
                        = AdapterManager.Create<UserLPTableAdapter>())
                        using (UserEPTableAdapter adapEP
                        = AdapterManager.Create<UserEPTableAdapter>())
                        using (UserDictTableAdapter adapDict
                        = AdapterManager.Create<UserDictTableAdapter>())
                        {
                            if (userDashDep.epDictPairs != null)
                            {
                                foreach (EPDictPair pair in userDashDep.epDictPairs)
                                {
                                    adapEP.InsertQuery(username, pair.dictName, pair.epName);

                                    //insert only one instance per user and dictionary
                                    if (adapDict.CheckIfExists(username, pair.dictName).Count == 0)
                                    {
                                        adapDict.InsertQuery(username, pair.dictName);
                                    }
                                }
                            }

                            if (userDashDep.lpNames != null)
                            {
                                foreach (string lpName in userDashDep.lpNames)
                                {
                                    // LP rows are added unconditionally, as in the group case.
                                    adapLP.InsertQuery(username, lpName);
                                }
                            }
                        }

                        // Cleared without locking because this thread holds each matching mutex
                        // taken above.
                        CManagerDicts.ClearViewDictByUserBuffer(false);
                        CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                        CManagerDicts.ClearViewDictsViaGroupBuffer(false);

                        CManagerReport.ClearViewEPsViaGroupBuffer(false);
                        CManagerReport.ClearEPListBuffer_byUser(false);
                        CManagerReport.ClearEPListBuffer(false);

                        CManagerLP.ClearLPListBuffer(false);
                        CManagerLP.ClearViewLPsViaGroupBuffer(false);
                    }

                    // The dashboard list and via-group buffers are cleared whether or not
                    // userDashDep was given.
                    ClearDashboardListBuffer(false);
                    ClearViewDashViaGroupBuffer(false);

                    tr.CommitIfOwner();
                }
                catch
                {
                    // Rolls back and rethrows; the finally releases the ten mutexes in either
                    // outcome.
                    tr.RollbackIfOwner();
                    throw;
                }
                finally
                {
                    viewDashboardListMutex.ReleaseMutex();
                    viewDashViaGroupMutex.ReleaseMutex();

                    CManagerLP.viewLPListMutex.ReleaseMutex();
                    CManagerLP.viewLPsViaGroupMutex.ReleaseMutex();

                    CManagerDicts.viewDictsByUserMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();

                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPListMutex.ReleaseMutex();
                }
            }
        }
    }
}
