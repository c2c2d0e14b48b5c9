/*
 * Reads LP-related rows through typed table adapters from AdapterManager and caches several
 * results in the static CDesignerBuffer and CLPBuffer stores. Each cached area has its own static
 * Mutex, and its getter uses double-checked locking: an unlocked buffer read, then on a miss a
 * locked re-read, a database fetch and a store. Each Clear method takes a useMutex flag so a
 * caller that already holds the matching mutex can clear without taking it again. AssignLPsToGroup
 * and AssignLPsToUser change link tables inside one TransactionReference while holding mutexes
 * from this class, CManagerDicts and CManagerReport, and clear every buffer the change affects
 * before they release.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.ds2TableAdapters;
using eXPorter2DataSets.dsViewLPTableAdapters;
using System.Threading;
using eXPorter2Common;


namespace eXPorter2DataAccess
{
    public class CManagerLP
    {

        #region ServerAddress

        /// <summary>
        /// Serializes inserts into the ServerAddresses buffer with the fetch-and-store step of
        /// GetServerAddresses. It is an unnamed System.Threading.Mutex, so it only works within
        /// this process, and only the thread that acquired it may release it.
        /// </summary>
        public static Mutex serverAddressMutex = new Mutex();

        /// <summary>
        /// Inserts a row for the user, then drops the cached addresses so the next
        /// GetServerAddresses call reads the new row from the database.
        /// </summary>
        public static void AddServerAddresses(string username, string serverAddress)
        {
            // Holding the lock across both the insert and the clear stops a concurrent
            // GetServerAddresses from storing a list fetched before the insert after the buffer
            // has been cleared.
            serverAddressMutex.WaitOne();
            try
            {
                using (ServerAddressTableAdapter sa = AdapterManager.Create<ServerAddressTableAdapter>())
                {
                    sa.InsertQuery(username, serverAddress);
                }

                // The whole buffer is cleared, not only this user's entry, so every user's list is
                // fetched again on next use.
                CDesignerBuffer.ServerAddresses.Clear();
            }
            finally
            {
                serverAddressMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns the cached address list for the user, or on a miss fetches it from the database
        /// and caches it under the username.
        /// </summary>
        public static List<string> GetServerAddresses(string username)
        {
            // The first read is unlocked, so a cache hit costs no lock.
            List<string> path = CDesignerBuffer.ServerAddresses.GetFromBuffer(username);

            if (path == null)
            {
                serverAddressMutex.WaitOne();
                try
                {
                    // Another thread may have filled the entry while this one waited on the mutex.
                    // Re-reading avoids a second database fetch and a second AddToBuffer for the
                    // same key.
                    path = CDesignerBuffer.ServerAddresses.GetFromBuffer(username);

                    if (path == null)
                    {
                        // An empty result is still a non-null list, so it is cached just like a
                        // non-empty one.
                        path = FetchServerAddresses(username);
                        CDesignerBuffer.ServerAddresses.AddToBuffer(path, username);
                    }
                }
                finally
                {
                    serverAddressMutex.ReleaseMutex();
                }
            }

            return path;
        }

        /// <summary>
        /// Copies only the ServerAddress column of each matching row into a new list, in the order
        /// the adapter returns the rows.
        /// </summary>
        private static List<string> FetchServerAddresses(string username)
        {
            using (ServerAddressTableAdapter sa = AdapterManager.Create<ServerAddressTableAdapter>())
            {
                ds1.ServerAddressDataTable dt = sa.GetDataByUserName(username);

                // The capacity is set to the row count, so the list never has to grow while it is
                // filled.
                List<string> l = new List<string>(dt.Count);
                foreach (ds1.ServerAddressRow row in dt)
                {
                    l.Add(row.ServerAddress);
                }

                return l;
            }
        }

        #endregion ServerAddress

        #region LP Line

        /// <summary>
        /// LP lines are not buffered, so each call to either overload runs a fresh query.
        /// </summary>
        public static ds1.LPLineDataTable GetLPLines(string lpName)
        {
            using (LPLineTableAdapter la = AdapterManager.Create<LPLineTableAdapter>())
            {
                return la.GetDataByLPName(lpName);
            }
        }

        public static ds1.LPLineDataTable GetLPLines(int idScheduleInst)
        {
            using (LPLineTableAdapter la = AdapterManager.Create<LPLineTableAdapter>())
            {
                return la.GetDataByIdScheduleInst(idScheduleInst);
            }
        }

        #endregion

        #region LPLineParam GetMethods

        /// <summary>
        /// This method and the next three all return the first matching row, or null when the line
        /// has no row in that parameter table. The returned row stays attached to its DataTable
        /// after the adapter is disposed.
        /// </summary>
        public static ds1.LPLineParamEPRow GetLPLineParamEP(int idLPLine)
        {
            using (LPLineParamEPTableAdapter lepa = AdapterManager.Create<LPLineParamEPTableAdapter>())
            {
                ds1.LPLineParamEPDataTable tbl = lepa.GetDataByIDLPLine(idLPLine);
                // A line with several rows still yields only tbl[0]. Which row comes first depends
                // on the adapter's query order.
                if (tbl.Count > 0)
                    return tbl[0];
                else return null;
            }
        }

        public static ds1.LPLineParamMacroRow GetLPLineParamMacro(int idLPLine)
        {
            using (LPLineParamMacroTableAdapter lma = AdapterManager.Create<LPLineParamMacroTableAdapter>())
            {
                ds1.LPLineParamMacroDataTable tbl = lma.GetDataByIDLPLine(idLPLine);
                if (tbl.Count > 0)
                    return tbl[0];
                else return null;
            }
        }

        public static ds1.LPLineParamProcControlRow GetLPLineParamProcControl(int idLPLine)
        {
            using (LPLineParamProcControlTableAdapter lma = AdapterManager.Create<LPLineParamProcControlTableAdapter>())
            {
                ds1.LPLineParamProcControlDataTable tbl = lma.GetDataByIDLPLine(idLPLine);
                if (tbl.Count > 0)
                    return tbl[0];
                else return null;
            }
        }

        public static ds1.LPLineParamSystemProcRow GetLPLineParamSystemProc(int idLPLine)
        {
            using (LPLineParamSystemProcTableAdapter lspa = AdapterManager.Create<LPLineParamSystemProcTableAdapter>())
            {
                ds1.LPLineParamSystemProcDataTable tbl = lspa.GetDataByIDLPLine(idLPLine);
                if (tbl.Count > 0)
                    return tbl[0];
                else return null;
            }
        }

        /// <summary>
        /// Unlike the single-row getters, this returns the whole table, so a line without
        /// parameters gives an empty table rather than null.
        /// </summary>
        public static ds1.LPLineParamSystemProcParamsDataTable GetLPLineParamSystemProcParamValues(int idLPLine)
        {
            using (LPLineParamSystemProcParamsTableAdapter lspa = AdapterManager.Create<LPLineParamSystemProcParamsTableAdapter>())
            {
                ds1.LPLineParamSystemProcParamsDataTable tbl = lspa.GetDataByIDLPLine(idLPLine);
                return tbl;
            }
        }

        #endregion


        #region ViewLPList

        /// <summary>
        /// Guards the per-user ViewLPList buffer. The assign methods also take it while they clear
        /// that buffer.
        /// </summary>
        public static Mutex viewLPListMutex = new Mutex();

        /// <summary>
        /// returns LPs available for the given User
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static dsViewLP.ViewLPListDataTable GetLPList(string userName)
        {
            // Uses the same double-checked pattern as GetServerAddresses, keyed by userName.
            dsViewLP.ViewLPListDataTable tbl = CLPBuffer.ViewLPList.GetFromBuffer(userName);

            if (tbl == null)
            {
                viewLPListMutex.WaitOne();
                try
                {
                    tbl = CLPBuffer.ViewLPList.GetFromBuffer(userName);

                    if (tbl == null)
                    {
                        // A user with no visible LPs gets an empty table, and that table is cached
                        // like any other result.
                        tbl = FetchLPList(userName);
                        CLPBuffer.ViewLPList.AddToBuffer(tbl, userName);
                    }
                }
                finally
                {
                    viewLPListMutex.ReleaseMutex();
                }
            }
            return tbl;
        }


        private static dsViewLP.ViewLPListDataTable FetchLPList(string userName)
        {
            using (ViewLPListTableAdapter la = AdapterManager.Create<ViewLPListTableAdapter>())
            {
                dsViewLP.ViewLPListDataTable tbl = la.GetDataByUserName(userName);
                return tbl;
            }
        }

        /// <summary>
        /// clears the RAM-buffer of LPList
        /// </summary>
        public static void ClearLPListBuffer(bool useMutex)
        {
            // Pass false only when the calling thread already holds viewLPListMutex, as the assign
            // methods do. Otherwise the clear runs unguarded against a concurrent fetch-and-store.
            if (useMutex)
                viewLPListMutex.WaitOne();
            CLPBuffer.ViewLPList.Clear();
            if (useMutex)
                viewLPListMutex.ReleaseMutex();
        }

        #endregion ViewLPList

        #region ViewWholeLPList

        /// <summary>
        /// Guards the single-entry ViewWholeLPList buffer.
        /// </summary>
        public static Mutex viewWholeLPListMutex = new Mutex();


        /// <summary>
        /// returns the whole LP-List
        /// </summary>
        /// <returns></returns>
        public static dsViewLP.ViewLPListDataTable GetWholeLPList()
        {
            // The whole list has no natural key, so it is always stored and looked up under the
            // constant key 0.
            dsViewLP.ViewLPListDataTable tbl = CLPBuffer.ViewWholeLPList.GetFromBuffer(0);
            if (tbl == null)
            {
                viewWholeLPListMutex.WaitOne();
                try
                {
                    tbl = CLPBuffer.ViewWholeLPList.GetFromBuffer(0);
                    if (tbl == null)
                    {
                        tbl = FetchWholeLPList();
                        CLPBuffer.ViewWholeLPList.AddToBuffer(tbl, 0);
                    }
                }
                finally
                {
                    viewWholeLPListMutex.ReleaseMutex();
                }
            }
            return tbl;
        }

        /// <summary>
        /// Fetches every row the adapter's GetAllData query returns, with no user filter.
        /// </summary>
        private static dsViewLP.ViewLPListDataTable FetchWholeLPList()
        {
            using (ViewLPListTableAdapter la = AdapterManager.Create<ViewLPListTableAdapter>())
            {
                dsViewLP.ViewLPListDataTable tbl = la.GetAllData();
                return tbl;
            }
        }

        /// <summary>
        /// clears the RAM-buffer of WholeLPList
        /// </summary>
        public static void ClearWholeLPListBuffer(bool useMutex)
        {
            // The useMutex flag follows the same rule as in ClearLPListBuffer.
            if(useMutex)
                viewWholeLPListMutex.WaitOne();

            CLPBuffer.ViewWholeLPList.Clear();

            if(useMutex)
                viewWholeLPListMutex.ReleaseMutex();
        }

        /// <summary>
        /// returns the whole LP-List, including system LPs
        /// </summary>
        /// <returns></returns>
        public static dsViewLP.ViewLPListDataTable GetWholeLPListWithSysLPs()
        {
            // This list is never buffered, so each call queries the database directly.
            using (ViewLPListTableAdapter la = AdapterManager.Create<ViewLPListTableAdapter>())
            {
                dsViewLP.ViewLPListDataTable tbl = la.GetAllDataWithSysLPs();
                return tbl;
            }
        }

        #endregion ViewWholeLPList

        #region LP Data

        /// <summary>
        /// Guards the CLPBuffer.LP buffer, which holds one LPRow per LP name.
        /// </summary>
        public static Mutex lpMutex = new Mutex();

        public static ds1.LPRow GetLP(string lpName)
        {
            // Uses the same double-checked pattern, keyed by lpName.
            ds1.LPRow tbl = CLPBuffer.LP.GetFromBuffer(lpName);

            if (tbl == null)
            {
                lpMutex.WaitOne();
                try
                {
                    tbl = CLPBuffer.LP.GetFromBuffer(lpName);

                    if (tbl == null)
                    {
                        // For an unknown name, FetchLP returns null, and that null is still passed
                        // to AddToBuffer under lpName.
                        tbl = FetchLP(lpName);
                        CLPBuffer.LP.AddToBuffer(tbl, lpName);
                    }
                }
                finally
                {
                    lpMutex.ReleaseMutex();
                }
            }

            return tbl;
        }

        /// <summary>
        /// returns the first LPRow with the given lpName, or null
        /// </summary>
        /// <returns></returns>
        private static ds1.LPRow FetchLP(string lpName)
        {
            using (LPTableAdapter la = AdapterManager.Create<LPTableAdapter>())
            {
                ds1.LPDataTable tbl = la.GetDataByLPName(lpName);

                if (tbl.Count > 0)
                    return tbl[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// clears the RAM-buffer of LP
        /// </summary>
        public static void ClearLPBuffer(bool useMutex)
        {
            // Pass false only when the calling thread already holds lpMutex.
            if(useMutex) lpMutex.WaitOne();
            CLPBuffer.LP.Clear();
            if(useMutex) lpMutex.ReleaseMutex();
        }

        /// <summary>
        /// clears the RAM-buffer of LP-Entry with given lpName
        /// </summary>
        public static void ClearLPBuffer(bool useMutex, string lpName)
        {
            if (useMutex) lpMutex.WaitOne();
            // Only the entry for this lpName is removed, passed as a one-element key array. Other
            // LPs stay cached.
            CLPBuffer.LP.Clear(new string[1] { lpName });
            if (useMutex) lpMutex.ReleaseMutex();
        }

        #endregion LP Data


        #region GroupLP


        /// <summary>
        /// Returns the cached UsergroupLP table for a group, fetching and caching it on a miss. It
        /// is private and reached through GetLPNamesAssignedToGroup.
        /// </summary>
        private static ds2.UsergroupLPDataTable GetGroupLP(string groupname)
        {
            // A null group name returns null at once, without touching the buffer or taking the
            // mutex.
            if (groupname != null)
            {
                ds2.UsergroupLPDataTable tbl = CDesignerBuffer.GroupLPs.GetFromBuffer(groupname);

                if (tbl == null)
                {
                    groupLPsMutex.WaitOne();
                    try
                    {
                        // This is the locked re-read of the double-checked pattern, so only one
                        // thread fetches a given group.
                        tbl = CDesignerBuffer.GroupLPs.GetFromBuffer(groupname);
                        if (tbl == null)
                        {
                            tbl = FetchGroupLPs(groupname);
                            CDesignerBuffer.GroupLPs.AddToBuffer(tbl, groupname);
                        }
                    }
                    finally
                    {
                        groupLPsMutex.ReleaseMutex();
                    }
                }
                return tbl;
            }
            return null;
        }

        private static ds2.UsergroupLPDataTable FetchGroupLPs(string groupname)
        {
            using (UsergroupLPTableAdapter ela = AdapterManager.Create<UsergroupLPTableAdapter>())
            {
                ds2.UsergroupLPDataTable tbl = ela.GetDataByUsergroupName(groupname);
                return tbl;
            }
        }

        /// <summary>
        /// Guards CDesignerBuffer.GroupLPs. AssignLPsToGroup holds it for the whole write and
        /// buffer clear.
        /// </summary>
        public static Mutex groupLPsMutex = new Mutex();

        /// <summary>
        /// clears the RAM-buffer of GroupLPs
        /// </summary>
        public static void ClearGroupLPsBuffer(bool useMutex)
        {
            // Pass false only when the calling thread already holds groupLPsMutex.
            if (useMutex)
                groupLPsMutex.WaitOne();
            CDesignerBuffer.GroupLPs.Clear();
            if (useMutex)
                groupLPsMutex.ReleaseMutex();
        }


        /// <summary>
        /// Projects the group's LP rows to their LPName values. A null group or a missing table
        /// gives an empty list, never null.
        /// </summary>
        public static List<string> GetLPNamesAssignedToGroup(string groupname)
        {
            ds2.UsergroupLPDataTable dt = GetGroupLP(groupname);
            List<string> l = new List<string>();

            // dt is null only when groupname was null, because GetGroupLP returns whatever the
            // buffer or the fetch produced.
            if (dt != null)
            {
                foreach (ds2.UsergroupLPRow row in dt)
                {
                    l.Add(row.LPName);
                }
            }
            return l;
        }

        #endregion


        #region ViewLPsViaGroup

        /// <summary>
        /// Returns the LPs a user can reach through group membership, cached per username with the
        /// same double-checked pattern.
        /// </summary>
        public static dsViewLP.ViewLPsAvailViaGroupDataTable GetViewLPsAvailViaGroup(string username)
        {
            dsViewLP.ViewLPsAvailViaGroupDataTable tbl = CDesignerBuffer.ViewLPsViaGroup.GetFromBuffer(username);

            if (tbl == null)
            {
                viewLPsViaGroupMutex.WaitOne();
                try
                {
                    tbl = CDesignerBuffer.ViewLPsViaGroup.GetFromBuffer(username);

                    if (tbl == null)
                    {
                        tbl = FetchViewLPsViaGroup(username);
                        CDesignerBuffer.ViewLPsViaGroup.AddToBuffer(tbl, username);
                    }
                }
                finally
                {
                    viewLPsViaGroupMutex.ReleaseMutex();
                }
            }
            return tbl;
        }

        /// <summary>
        /// Runs the ViewLPsAvailViaGroup query for one user; GetViewLPsAvailViaGroup caches the
        /// result.
        /// </summary>
        private static dsViewLP.ViewLPsAvailViaGroupDataTable FetchViewLPsViaGroup(string username)
        {
            using (ViewLPsAvailViaGroupTableAdapter ela = AdapterManager.Create<ViewLPsAvailViaGroupTableAdapter>())
            {
                dsViewLP.ViewLPsAvailViaGroupDataTable tbl = ela.GetDataByUserName(username);
                return tbl;
            }
        }

        /// <summary>
        /// Guards CDesignerBuffer.ViewLPsViaGroup. Both assign methods hold it while they clear
        /// that buffer.
        /// </summary>
        public static Mutex viewLPsViaGroupMutex = new Mutex();

        /// <summary>
        /// clears the RAM-buffer of ViewLPsViaGroup
        /// </summary>
        public static void ClearViewLPsViaGroupBuffer( bool useMutex)
        {
            // Pass false only when the calling thread already holds viewLPsViaGroupMutex.
            if (useMutex)
                viewLPsViaGroupMutex.WaitOne();

            CDesignerBuffer.ViewLPsViaGroup.Clear();

            if (useMutex)
                viewLPsViaGroupMutex.ReleaseMutex();
        }

        #endregion

        #region ViewLPs & Dicts by Groups / Users

        /// <summary>
        /// Assigns new LPs to Group, removes old ones if requested,
        /// inserts and assigns dependent EPs
        /// </summary>
        /// <param name="newLPNames"></param>
        /// <param name="groupname"></param>
        /// <param name="dependentEPDictPairs">new EPDictPairs for further option - dependent EPs -> insert, assign & buffer.
        /// Pass null if feature is not needed.</param>
        /// <param name="removeOldLPRights"></param>
        public static void AssignLPsToGroup(List<string> newLPNames, string groupname, List<EPDictPair> dependentEPDictPairs, bool removeOldLPRights)
        {
            // The TransactionReference covers every adapter write below. It is disposed only after
            // the mutexes in the inner finally have been released.
            using (TransactionReference ta = new TransactionReference())
            {
                // The old names are read before any lock is taken. GetGroupLP takes and releases
                // groupLPsMutex briefly, and may serve the names from the buffer.
                List<string> oldLPNames = GetLPNamesAssignedToGroup(groupname);

                // make sure, that all dependencies are buffered already
                groupLPsMutex.WaitOne();
                // The ten mutexes are taken in a fixed order, and AssignLPsToUser takes the ones
                // they share in the same relative order. Callers that take several of these
                // mutexes should keep that order.
                viewLPListMutex.WaitOne();
                viewLPsViaGroupMutex.WaitOne();
                CManagerDicts.groupDictMutex.WaitOne();
                CManagerDicts.viewDictsByGroupMutex.WaitOne();
                CManagerDicts.viewDictsViaGroupMutex.WaitOne();
                CManagerReport.groupEPsMutex.WaitOne();
                CManagerReport.viewEPListMutex_byUser.WaitOne();
                CManagerReport.viewEPListMutex.WaitOne();
                CManagerReport.viewEPsViaGroupMutex.WaitOne();
                try
                {

                    // do it in a single transaction
                    #region Transaction

                    try
                    {
                        // LPs
                        using (UsergroupLPTableAdapter ela = AdapterManager.Create<UsergroupLPTableAdapter>())
                        {
                            // Removing old LPs
                            if (removeOldLPRights)
                            {
                                // This runs only when removeOldLPRights is true. Example: old
                                // [A,B] and new [B,C] deletes A, inserts C and leaves B as it is.
                                // With the flag false, A stays and only C is inserted.
                                foreach (string oldLPName in oldLPNames)
                                {
                                    // List.IndexOf compares strings ordinally and
                                    // case-sensitively, so "lp1" and "LP1" count as different
                                    // names.
                                    if (newLPNames.IndexOf(oldLPName) < 0)
                                        ela.DeleteQuery(groupname, oldLPName);
                                }
                            }

                            // Inserting new LPs for this Group
                            foreach (string newLPName in newLPNames)
                            {
                                // Only names absent from the old list are inserted. A name given
                                // twice in newLPNames and absent from the old list is inserted
                                // twice.
                                if (oldLPNames.IndexOf(newLPName) < 0)
                                    ela.InsertQuery(groupname, newLPName);
                            }
                        }


                        // Dependencies that need further handling
                        if (dependentEPDictPairs != null)
                        {
                            // Each pair always gets a group-EP insert. The group-dictionary link
                            // is inserted only when CheckIfExists finds no row, so a dictionary
                            // already linked to the group is not inserted again.
                            using (UsergroupEPTableAdapter iea = AdapterManager.Create<UsergroupEPTableAdapter>())
                            {
                                using (UsergroupDictTableAdapter opa = AdapterManager.Create<UsergroupDictTableAdapter>())
                                {
                                    // inserting dependent EPs
                                    foreach (EPDictPair epDictPair in dependentEPDictPairs)
                                    {
                                        // The group variant passes epName before dictName to
                                        // InsertQuery.
                                        iea.InsertQuery(groupname, epDictPair.epName, epDictPair.dictName);

                                        // inserting dependent member dictionaries

                                        if (opa.CheckIfExists(groupname, epDictPair.dictName).Count == 0)
                                            opa.InsertQuery(groupname, epDictPair.dictName);
                                    }
                                }

                                // clearing buffers of dependent designer views
                                CManagerDicts.ClearGroupDictsBuffer(false);
                                // Every Clear call in this method passes false because this thread
                                // already holds the matching mutex, taken above.
                                CManagerDicts.ClearViewDictByGroupBuffer(false);
                                CManagerDicts.ClearViewDictsViaGroupBuffer(false);

                                CManagerReport.ClearGroupEPsBuffer(false);
                                CManagerReport.ClearEPListBuffer_byUser(false);
                                CManagerReport.ClearEPListBuffer(false);
                                CManagerReport.ClearViewEPsViaGroupBuffer(false);
                            }
                        }


                        // clearing buffers
                        ClearGroupLPsBuffer(false);
                        // The buffers are cleared before commit while the locks are still held. A
                        // thread that misses a buffer then blocks on the mutex and fetches only
                        // after the commit or rollback has finished.
                        ClearLPListBuffer(false);
                        ClearViewLPsViaGroupBuffer(false);

                        // If this throws, the catch below rolls back and rethrows. The finally
                        // still releases all ten mutexes.
                        ta.CommitIfOwner();
                    }
                    catch
                    {
                        // The bare throw rethrows the original exception with its stack trace,
                        // after the rollback.
                        ta.RollbackIfOwner();
                        throw;
                    }

                    #endregion
                }
                finally
                {
                    // The release order does not matter for correctness. Each mutex must be
                    // released by this same thread, and exactly once per WaitOne.
                    groupLPsMutex.ReleaseMutex();
                    viewLPListMutex.ReleaseMutex();
                    viewLPsViaGroupMutex.ReleaseMutex();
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

        /// <summary>
        /// Reads the LPs linked to the user directly, bypassing group links and the buffers, and
        /// returns their names in the adapter's row order.
        /// </summary>
        public static List<string> GetLPNamesAssignedToUserOnly(string username)
        {
            using (ViewLPListTableAdapter vla = AdapterManager.Create<ViewLPListTableAdapter>())
            {
                dsViewLP.ViewLPListDataTable dt = vla.GetDataByUserOnly(username);
                List<string> l = new List<string>(dt.Count);

                foreach (dsViewLP.ViewLPListRow row in dt)
                {
                    l.Add(row.LPName);
                }
                return l;
            }
        }


        /// <summary>
        /// Assigns new LPs to User, removes old ones if requested,
        /// inserts and assigns dependent EPs
        /// </summary>
        /// <param name="newLPNames"></param>
        /// <param name="username"></param>
        /// <param name="dependentEPDictPairs">new EPDictPairs for further option - dependent EPs -> insert, assign & buffer.
        /// Pass null if feature is not needed.</param>
        /// <param name="removeOldLPRights"></param>
        public static void AssignLPsToUser(List<string> newLPNames, string username, List<EPDictPair> dependentEPDictPairs, bool removeOldLPRights)
        {
            // This does the same as AssignLPsToGroup, but on the UserLP, UserEP and UserDict
            // tables.
            using (TransactionReference ta = new TransactionReference())
            {
                // Only direct user links form the old list, so the removal step never deletes LP
                // rights the user has through a group.
                List<string> oldLPNames = GetLPNamesAssignedToUserOnly(username);
                // This takes the user-related subset of mutexes. groupLPsMutex and the group
                // dictionary and group EP mutexes are not taken, because their buffers are not
                // cleared here.
                viewLPListMutex.WaitOne();
                viewLPsViaGroupMutex.WaitOne();
                CManagerDicts.viewDictsByUserMutex.WaitOne();
                CManagerDicts.viewDictsByUserNameOnlyMutex.WaitOne();
                CManagerDicts.viewDictsViaGroupMutex.WaitOne();
                CManagerReport.viewEPListMutex_byUser.WaitOne();
                CManagerReport.viewEPsViaGroupMutex.WaitOne();
                CManagerReport.viewEPListMutex.WaitOne();
                try
                {
                    // do it in a single transaction
                    #region Transaction

                    try
                    {
                        // LPs
                        using (UserLPTableAdapter ela = AdapterManager.Create<UserLPTableAdapter>())
                        {
                            // Removing old LPs
                            if (removeOldLPRights)
                            {
                                // The diff works as in AssignLPsToGroup: with removeOldLPRights
                                // true, names missing from newLPNames lose their direct user link.
                                foreach (string oldLPName in oldLPNames)
                                {
                                    if (newLPNames.IndexOf(oldLPName) < 0)
                                        ela.DeleteQuery(username, oldLPName);
                                }
                            }

                            // Inserting new LPs for this User
                            foreach (string newLPName in newLPNames)
                            {
                                // Only names not already linked to the user are inserted, so a
                                // rerun with the same list inserts nothing.
                                if (oldLPNames.IndexOf(newLPName) < 0)
                                    ela.InsertQuery(username, newLPName);
                            }
                        }

                        // Dependencies that need further handling
                        if (dependentEPDictPairs != null)
                        {
                            using (UserEPTableAdapter iea = AdapterManager.Create<UserEPTableAdapter>())
                            {
                                using (UserDictTableAdapter opa = AdapterManager.Create<UserDictTableAdapter>())
                                {
                                    // inserting dependent EPs
                                    foreach (EPDictPair epDictPair in dependentEPDictPairs)
                                    {
                                        // The user variant passes dictName before epName to
                                        // InsertQuery.
                                        iea.InsertQuery(username, epDictPair.dictName, epDictPair.epName);

                                        // inserting dependent member dictionaries

                                        if (opa.CheckIfExists(username, epDictPair.dictName).Count == 0)
                                            opa.InsertQuery(username, epDictPair.dictName);
                                    }
                                }

                                // clearing buffers of dependent designer views
                                CManagerDicts.ClearViewDictByUserBuffer(false);
                                // These clears pass false for the same reason as in
                                // AssignLPsToGroup: this thread already holds each matching mutex.
                                CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                                CManagerDicts.ClearViewDictsViaGroupBuffer(false);

                                CManagerReport.ClearViewEPsViaGroupBuffer(false);
                                CManagerReport.ClearEPListBuffer_byUser(false);
                                CManagerReport.ClearEPListBuffer(false);
                            }
                        }


                        // clearing buffers
                        ClearLPListBuffer(false);
                        // After the clear, the next per-user LP list or via-group view is fetched
                        // fresh, at the earliest once the mutexes are released after commit or
                        // rollback.
                        ClearViewLPsViaGroupBuffer(false);

                        ta.CommitIfOwner();
                    }
                    catch
                    {
                        ta.RollbackIfOwner();
                        throw;
                    }

                    #endregion
                }
                finally
                {
                    // This releases the eight mutexes taken above, in the finally block, so they
                    // are freed on both the success path and the exception path.
                    viewLPListMutex.ReleaseMutex();
                    viewLPsViaGroupMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPListMutex.ReleaseMutex();
                }
            }
        }

        #endregion


        #region LPDetails

        /// <summary>
        /// Guards CDesignerBuffer.LPDetails, which holds one LPDetailsRow per LP name.
        /// </summary>
        public static Mutex lpDetailsMutex = new Mutex();

        /// <summary>
        /// Uses the same double-checked pattern as GetLP, keyed by lpName. An unknown name gives
        /// null, which is still passed to AddToBuffer.
        /// </summary>
        public static dsViewLP.LPDetailsRow GetLPDetails(string lpName)
        {
            dsViewLP.LPDetailsRow tbl = CDesignerBuffer.LPDetails.GetFromBuffer(lpName);

            if (tbl == null)
            {
                lpDetailsMutex.WaitOne();
                try
                {
                    tbl = CDesignerBuffer.LPDetails.GetFromBuffer(lpName);

                    if (tbl == null)
                    {
                        tbl = FetchLPDetails(lpName);
                        CDesignerBuffer.LPDetails.AddToBuffer(tbl, lpName);
                    }
                }
                finally
                {
                    lpDetailsMutex.ReleaseMutex();
                }
            }

            return tbl;
        }

        /// <summary>
        /// returns the first LPDetailsRow with the given lpName, or null
        /// </summary>
        /// <returns></returns>
        private static dsViewLP.LPDetailsRow FetchLPDetails(string lpName)
        {
            // Only the first row is returned, so any further rows for the same name are ignored.
            using (LPDetailsTableAdapter ela = AdapterManager.Create<LPDetailsTableAdapter>())
            {
                dsViewLP.LPDetailsDataTable tbl = ela.GetDataByLPName(lpName);
                if (tbl.Count > 0)
                    return tbl[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// clears the RAM-buffer of LP-Details
        /// </summary>
        public static void ClearLPDetailsBuffer(bool useMutex)
        {
            // Pass false only when the calling thread already holds lpDetailsMutex.
            if (useMutex)
                lpDetailsMutex.WaitOne();
            CDesignerBuffer.LPDetails.Clear();
            if (useMutex)
                lpDetailsMutex.ReleaseMutex();
        }

        /// <summary>
        /// clears the RAM-buffer of the LPDetailsRow with given lpName
        /// </summary>
        public static void ClearLPDetailsBuffer(bool useMutex, string lpName)
        {
            if (useMutex)
                lpDetailsMutex.WaitOne();
            // Removes only this LP's entry and leaves the other cached details in place.
            CDesignerBuffer.LPDetails.Clear(new string[1] { lpName });
            if (useMutex)
                lpDetailsMutex.ReleaseMutex();
        }


        #endregion LPDetails

    }
}
