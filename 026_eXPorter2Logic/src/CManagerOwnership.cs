/*
 * Reassigns ownership of dictionaries, EPs, LPs and dashboards to users and records the extra user
 * links the new owners depend on. Each of the four methods follows the same pattern. It opens a
 * TransactionReference, takes the mutexes guarding the shared caches in CManagerDicts,
 * CManagerReport, CManagerLP and CManagerDashboard, and replaces ownership rows one item at a
 * time. It then inserts dependent rows, clears the affected caches and commits. Any exception
 * rolls back and comes back to the caller as an error value rather than being thrown, and the
 * mutexes are released in finally. Across the four methods the locks are always taken in the order
 * dashboard, LP, dictionary, report, which keeps them from deadlocking against one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Configuration;
using System.DirectoryServices;
using eXPorter2Common;
using eXPorter2DataSets.ds2TableAdapters;
using OwnershipEPTableAdapter = eXPorter2DataSets.ds1TableAdapters.OwnershipEPTableAdapter;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic.lp;

namespace eXPorter2Logic
{
    /// <summary>
    /// Holds no state of its own; all members are static and share only the mutexes and caches
    /// declared on the other manager classes.
    /// </summary>
    public class CManagerOwnership
    {
        /// <summary>
        /// dictToUser maps each dictionary name to its new owner, and dependentData lists extra
        /// user/dictionary links to add. Returns null on success. Otherwise it returns a MyError
        /// wrapping the exception, after the transaction has gone through RollbackIfOwner.
        /// </summary>
        public static MyError SetOwnershipDicts(Dictionary<string, string> dictToUser, List<COwnershipDictionaryDataItem> dependentData)
        {
            MyError err = null;
            using (TransactionReference  tr = new TransactionReference())
            {
                try
                {
                    // Every dictionary lock plus all four report locks are taken because all of
                    // those caches are cleared further down. Any thread waiting on one of them
                    // blocks until the finally block runs, which is after commit or rollback.
                    CManagerDicts.viewDictsMutex.WaitOne();
                    CManagerDicts.dictsMutex.WaitOne();
                    CManagerDicts.viewDictsByUserMutex.WaitOne();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.WaitOne();
                    CManagerDicts.viewDictsByGroupMutex.WaitOne();
                    CManagerDicts.viewDictsViaGroupMutex.WaitOne();
                    CManagerDicts.userOwnedDictNamesMutex.WaitOne();

                    CManagerReport.viewEPListMutex.WaitOne();
                    CManagerReport.viewEPListMutex_byUser.WaitOne();
                    CManagerReport.viewEPsViaGroupMutex.WaitOne();
                    CManagerReport.epDetailsMutex.WaitOne();

                    // Each entry is handled on its own: the ownership rows for the name are
                    // deleted and one row for the new user is inserted. For example, {Sales:
                    // userA} removes whatever owner Sales had and writes Sales/userA.
                    Dictionary<string, string>.Enumerator iter = dictToUser.GetEnumerator();
                    using (OwnershipDictTableAdapter a = AdapterManager.Create<OwnershipDictTableAdapter>())
                    {
                        while (iter.MoveNext())
                        {
                            string dictName = iter.Current.Key;
                            string userName = iter.Current.Value;
                            //do individually rather than by queue since we need to take into account a possible one-to-one relationship check
                            //it's less than nice in this form, here, but we need to adhere to the business rules.
                            a.DeleteByDictName(dictName);
                            a.InsertQuery(dictName, userName);
                        }
                    }

                    //set dependents for each key
                    if (dependentData != null && dependentData.Count > 0)
                    {
                        // Skipped when the list is null or empty; the ownership changes above
                        // still apply in that case.
                        using (UserDictTableAdapter udAdapter = AdapterManager.Create<UserDictTableAdapter>())
                        {
                            foreach (var item in dependentData)
                            {
                                udAdapter.InsertQuery(item.userName, item.dictName);
                            }
                        }
                    }

                    //reset other depenedent caches owing to dependency changes incurred in ep and dict ownerships
                    CManagerDicts.ClearViewDictBuffer(false);
                    CManagerDicts.ClearDictsBuffer(false);
                    CManagerDicts.ClearViewDictByUserBuffer(false);
                    CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                    CManagerDicts.ClearViewDictByGroupBuffer(false);
                    CManagerDicts.ClearViewDictsViaGroupBuffer(false);
                    CManagerDicts.ClearUserOwnedDictNamesBuffer(true);

                    CManagerReport.ClearEPListBuffer(false);
                    CManagerReport.ClearEPListBuffer_byUser(false);
                    CManagerReport.ClearViewEPsViaGroupBuffer(false);
                    CManagerReport.ClearEPDetailsBuffer(false);

                    // Commit comes after the cache clears. The clears therefore happen while all
                    // the locks are held, and no other thread waiting on these mutexes can reload
                    // a cache before the commit.
                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    // The exception is converted to a MyError and returned, not rethrown, so the
                    // caller learns of the rollback only by inspecting the result.
                    tr.RollbackIfOwner();
                    err = new MyError(ex);
                }
                finally
                {
                    // Releases the eleven mutexes taken at the start of the try.
                    CManagerDicts.viewDictsMutex.ReleaseMutex();
                    CManagerDicts.dictsMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByGroupMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();
                    CManagerDicts.userOwnedDictNamesMutex.ReleaseMutex();

                    CManagerReport.viewEPListMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                    CManagerReport.epDetailsMutex.ReleaseMutex();
                }
            }
            return err;
        }

        /// <summary>
        /// epToUser maps report IDs to new owners, and dependentData maps user names to the
        /// dictionary names they must be linked to. Each item of dependentDataRemove is written
        /// through InsertQueryWithIDReport as a user/report pair. Only the user- and group-related
        /// dictionary locks are taken, plus all four report locks, matching the caches this method
        /// clears.
        /// </summary>
        public static MyError SetOwnershipEPs(Dictionary<int, string> epToUser, Dictionary<string, List<string>> dependentData, List<COwnershipEPDataItem> dependentDataRemove)
        {
            MyError err = null;
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    CManagerDicts.viewDictsByUserMutex.WaitOne();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.WaitOne();
                    CManagerDicts.viewDictsViaGroupMutex.WaitOne();
                    CManagerReport.viewEPListMutex.WaitOne();
                    CManagerReport.viewEPListMutex_byUser.WaitOne();
                    CManagerReport.viewEPsViaGroupMutex.WaitOne();
                    CManagerReport.epDetailsMutex.WaitOne();

                    Dictionary<int, string>.Enumerator iter = epToUser.GetEnumerator();
                    using (OwnershipEPTableAdapter a = AdapterManager.Create<OwnershipEPTableAdapter>())
                    {
                        while (iter.MoveNext())
                        {
                            int idEP = iter.Current.Key;
                            string userName = iter.Current.Value;
                            //do individually rather than by queue since we need to take into account a possible one-to-one relationship check
                            //it's less than nice in this form, here, but we need to adhere to the business rules.

                            //$ check if we are losing a specific detail while assigning the ownership information to another user?
                            //$this is done for the specific case in which a specialized EP, which must be seen only by its owner,  
                            //$is tried to be assigned to another user
                            ds2.OwnershipEPDataTable dt = a.GetDataByDetails(userName, idEP);
                            // GetDataByDetails looks up a row for this user and EP. If it returns
                            // any row, the entry is skipped entirely, with no report update and no
                            // ownership rewrite. The reassignment goes ahead only when nothing is
                            // found.
                            if (dt.Count == 0)
                            {
                                //$Before moving on, take the ownership of the report - and its linked resources - from the current user and assign it to the new user
                                string updateErr = ReportOperations.UpdateEPForTheNewOwner(idEP, userName);
                                // A non-null string from UpdateEPForTheNewOwner is turned into an
                                // exception. The catch then rolls back the whole batch, including
                                // entries already reassigned earlier in the loop.
                                if (updateErr != null)
                                {
                                    throw new Exception(updateErr);
                                }

                                // The report update runs before the ownership row is replaced, so
                                // a failure there never reaches the delete and insert for this EP.
                                a.DeleteByEPIDReport(idEP);
                                a.InsertQuery(idEP, userName);
                            }
                        }
                    }

                    //set dependents for each key - add more dictionaries to the user
                    if (dependentData != null && dependentData.Count > 0)
                    {
                        using (UserDictTableAdapter udAdapter = AdapterManager.Create<UserDictTableAdapter>())
                        {
                            foreach (var item in dependentData)
                            {
                                string userName = item.Key;

                                List<string> dictNameList = item.Value;

                                foreach (string dictName in dictNameList)
                                    udAdapter.InsertQuery(userName, dictName);
                            }
                        }
                        // These three dictionary caches are cleared only when dependent dictionary
                        // links were written; otherwise they are left as they are.
                        CManagerDicts.ClearViewDictByUserBuffer(false);
                        CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                        CManagerDicts.ClearViewDictsViaGroupBuffer(false);
                    }

                    if (dependentDataRemove != null && dependentDataRemove.Count > 0)
                    {
                        using (UserEPTableAdapter adapter = AdapterManager.Create<UserEPTableAdapter>())
                        {
                            foreach (var item in dependentDataRemove)
                            {
                                string userName = item.userName;
                                int idReport = item.idReport;

                                // Each item inserts one user/report row keyed by report ID;
                                // nothing is deleted in this branch.
                                adapter.InsertQueryWithIDReport(userName, idReport);
                            }
                        }
                    }
                    

                    // The report caches are cleared whether or not any entry was reassigned, even
                    // when every entry was skipped by the check above.
                    CManagerReport.ClearEPDetailsBuffer(false);
                    CManagerReport.ClearEPListBuffer(false);
                    CManagerReport.ClearEPListBuffer_byUser(false);
                    CManagerReport.ClearViewEPsViaGroupBuffer(false);

                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    err = new MyError(ex);
                }
                finally
                {
                    // Releases the seven mutexes taken at the start of the try.
                    CManagerReport.epDetailsMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();
                }
            }
            return err;
        }

        /// <summary>
        /// lpToUser maps LP names to new owners, and dependentData maps each user to the
        /// EP/dictionary pairs they must be linked to. lpToNewOwner reports the LPs actually
        /// reassigned. It can hold fewer entries than lpToUser, because entries that
        /// GetDataByDetails finds are skipped.
        /// </summary>
        public static MyError SetOwnershipLPs(Dictionary<string, string> lpToUser, Dictionary<string, List<EPDictPair>> dependentData, out Dictionary<string, string> lpToNewOwner)
        {
            // Created first so the out parameter is assigned on every path. Entries added before
            // an exception stay in it even though the transaction is rolled back, so its contents
            // match the database only when the returned error is null.
            lpToNewOwner = new Dictionary<string, string>();
            MyError err = null;
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    // All five LP locks are taken because all five LP caches are cleared below.
                    // The dictionary and report locks cover the caches cleared in the
                    // dependent-data branch.
                    CManagerLP.viewLPListMutex.WaitOne();
                    CManagerLP.viewWholeLPListMutex.WaitOne();
                    CManagerLP.viewLPsViaGroupMutex.WaitOne();
                    CManagerLP.lpMutex.WaitOne();
                    CManagerLP.lpDetailsMutex.WaitOne();

                    CManagerDicts.viewDictsByUserMutex.WaitOne();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.WaitOne();
                    CManagerDicts.viewDictsViaGroupMutex.WaitOne();

                    CManagerReport.viewEPListMutex_byUser.WaitOne();
                    CManagerReport.viewEPsViaGroupMutex.WaitOne();

                    Dictionary<string, string>.Enumerator iter = lpToUser.GetEnumerator();
                    using (OwnershipLPTableAdapter a = AdapterManager.Create<OwnershipLPTableAdapter>())
                    {
                        while (iter.MoveNext())
                        {
                            string LPName = iter.Current.Key;
                            string userName = iter.Current.Value;
                            //do individually rather than by queue since we need to take into account a possible one-to-one relationship check
                            //it's less than nice in this form, here, but we need to adhere to the business rules.

                            //$ check if we are losing a specific detail while assigning the ownership information to another user?
                            //$ this is done for the specific case in which a specialized LP, which must be seen only by its owner,  
                            //$ is tried to be assigned to another user
                            ds2.OwnershipLPDataTable dt = a.GetDataByDetails(userName, LPName);
                            // Uses the same skip rule as for EPs: a row already found for this
                            // user and LP leaves the entry untouched and out of lpToNewOwner. Here
                            // the ownership row is replaced before LPManager.UpdateLPStepPaths
                            // runs, and an exception from that call rolls back both.
                            if (dt.Count == 0)
                            {
                                lpToNewOwner[LPName] = userName;
                                a.DeleteByLPName(LPName);
                                a.InsertQuery(LPName, userName);
                                
                                //$Before moving on, take the ownership of the lps - and its linked resources - from the current user and assign it to the new user
                                LPManager.UpdateLPStepPaths(LPName, userName);
                            }
                        }
                    }

                    //set dependents for each key - add more dictionaries and eps to the user
                    if (dependentData != null && dependentData.Count > 0)
                    {
                        using (UserEPTableAdapter udAdapter = AdapterManager.Create<UserEPTableAdapter>())
                        {
                            using (UserDictTableAdapter dictAdapter = AdapterManager.Create<UserDictTableAdapter>())
                            {
                                foreach (var pair in dependentData)
                                {
                                    string userName = pair.Key;
                                    List<EPDictPair> epDictPairList = pair.Value;

                                    foreach (EPDictPair epDictPair in epDictPairList)
                                    {
                                        //deps are to ep_details via names
                                        udAdapter.InsertQuery(userName, epDictPair.dictName, epDictPair.epName);

                                        // The UserEP row above is inserted for every pair, but the
                                        // UserDict row is inserted only when CheckIfExists returns
                                        // no rows. A user/dictionary pair that CheckIfExists
                                        // already finds is therefore not written again.
                                        if (dictAdapter.CheckIfExists(userName, epDictPair.dictName).Count == 0)
                                        {
                                            //dep is to dicts
                                            dictAdapter.InsertQuery(userName, epDictPair.dictName);
                                        }
                                    }
                                }
                            }
                        }
                        // These dependent caches are cleared only when dependent rows were added.
                        CManagerDicts.ClearViewDictByUserBuffer(false);
                        CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                        CManagerDicts.ClearViewDictsViaGroupBuffer(false);
                        CManagerReport.ClearViewEPsViaGroupBuffer(false);
                        CManagerReport.ClearEPListBuffer_byUser(false);
                    }

                    // All five LP caches are cleared even when every entry was skipped.
                    CManagerLP.ClearLPListBuffer(false);
                    CManagerLP.ClearWholeLPListBuffer(false);
                    CManagerLP.ClearViewLPsViaGroupBuffer(false);
                    CManagerLP.ClearLPBuffer(false);
                    CManagerLP.ClearLPDetailsBuffer(false);

                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    err = new MyError(ex);
                }
                finally
                {
                    CManagerLP.viewLPListMutex.ReleaseMutex();
                    CManagerLP.viewWholeLPListMutex.ReleaseMutex();
                    CManagerLP.viewLPsViaGroupMutex.ReleaseMutex();
                    CManagerLP.lpMutex.ReleaseMutex();
                    CManagerLP.lpDetailsMutex.ReleaseMutex();

                    CManagerDicts.viewDictsByUserMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                }
            }
            return err;
        }

        /// <summary>
        /// Unlike the other three methods, this one returns the exception message as a string
        /// instead of a MyError, with null meaning success. dashToUser maps dashboard names to new
        /// owners. dependentData gives, per user, EP/dictionary pairs and LP names to link; either
        /// part of a UserDashDep may be null and is then skipped.
        /// </summary>
        public static string SetOwnershipDashboards(Dictionary<string, string> dashToUser, Dictionary<string, UserDashDep> dependentData)
        {
            string err = null;
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    // All three dashboard locks are taken because all three dashboard caches are
                    // cleared at the end. Only the list and group LP locks are taken, matching the
                    // two LP caches cleared in the dependent branch.
                    CManagerDashboard.viewDashboardListMutex.WaitOne();
                    CManagerDashboard.viewWholeDashboardListMutex.WaitOne();
                    CManagerDashboard.viewDashViaGroupMutex.WaitOne();

                    CManagerLP.viewLPListMutex.WaitOne();
                    CManagerLP.viewLPsViaGroupMutex.WaitOne();

                    CManagerDicts.viewDictsByUserMutex.WaitOne();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.WaitOne();
                    CManagerDicts.viewDictsViaGroupMutex.WaitOne();

                    CManagerReport.viewEPListMutex_byUser.WaitOne();
                    CManagerReport.viewEPsViaGroupMutex.WaitOne();

                    Dictionary<string, string>.Enumerator iter = dashToUser.GetEnumerator();
                    // Dashboards have no skip check: every entry in dashToUser has its ownership
                    // row deleted and rewritten.
                    using (OwnershipDashboardTableAdapter a = AdapterManager.Create<OwnershipDashboardTableAdapter>())
                    {
                        while (iter.MoveNext())
                        {
                            string dashboardName = iter.Current.Key;
                            string userName = iter.Current.Value;
                            //do individually rather than by queue since we need to take into account a possible one-to-one relationship check
                            //it's less than nice in this form, here, but we need to adhere to the business rules.
                            a.DeleteByDashboardName(dashboardName);
                            a.InsertQuery(dashboardName, userName);
                        }
                    }

                    //set dependents for each key - add more dictionaries, eps and lps to the user
                    if (dependentData != null && dependentData.Count > 0)
                    {
                        using (UserLPTableAdapter udAdapter = AdapterManager.Create<UserLPTableAdapter>())
                        {
                            using (UserEPTableAdapter eUdAdapter = AdapterManager.Create<UserEPTableAdapter>())
                            {
                                using (UserDictTableAdapter dictAdapter = AdapterManager.Create<UserDictTableAdapter>())
                                {
                                    foreach (var pair in dependentData)
                                    {
                                        string userName = pair.Key;
                                        UserDashDep dep = pair.Value;

                                        //deps are to eps
                                        if (dep.epDictPairs != null)
                                        {
                                            foreach (EPDictPair epDictPair in dep.epDictPairs)
                                            {
                                                //dep is to ep_details via names
                                                eUdAdapter.InsertQuery(userName, epDictPair.dictName, epDictPair.epName);

                                                // As in SetOwnershipLPs, the dictionary link is
                                                // added only if CheckIfExists returns no rows, while
                                                // the EP link is always inserted.
                                                if (dictAdapter.CheckIfExists(userName, epDictPair.dictName).Count == 0)
                                                {
                                                    //dep is to dicts
                                                    dictAdapter.InsertQuery(userName, epDictPair.dictName);
                                                }
                                            }
                                        }

                                        //deps are to lps
                                        if (dep.lpNames != null)
                                        {
                                            // One LP link is inserted per name as given, with no
                                            // existence check.
                                            foreach (string lpName in dep.lpNames)
                                                udAdapter.InsertQuery(userName, lpName);
                                        }
                                    }
                                }
                            }
                        }

                        // These seven caches depend on the user links written above and are
                        // cleared only when that branch ran.
                        CManagerDicts.ClearViewDictByUserBuffer(false);
                        CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                        CManagerDicts.ClearViewDictsViaGroupBuffer(false);
                        CManagerReport.ClearViewEPsViaGroupBuffer(false);
                        CManagerReport.ClearEPListBuffer_byUser(false);
                        CManagerLP.ClearLPListBuffer(false);
                        CManagerLP.ClearViewLPsViaGroupBuffer(false);
                    }

                    CManagerDashboard.ClearDashboardListBuffer(false);
                    CManagerDashboard.ClearWholeDashboardListBuffer(false);
                    CManagerDashboard.ClearViewDashViaGroupBuffer(false);

                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    // Only the message is kept; the exception object and its stack trace are not
                    // passed back.
                    err = ex.Message;
                }
                finally
                {
                    // Releases the ten mutexes taken at the start of the try.
                    CManagerDashboard.viewDashboardListMutex.ReleaseMutex();
                    CManagerDashboard.viewWholeDashboardListMutex.ReleaseMutex();
                    CManagerDashboard.viewDashViaGroupMutex.ReleaseMutex();

                    CManagerDicts.viewDictsByUserMutex.ReleaseMutex();
                    CManagerDicts.viewDictsByUserNameOnlyMutex.ReleaseMutex();
                    CManagerDicts.viewDictsViaGroupMutex.ReleaseMutex();
                    CManagerReport.viewEPListMutex_byUser.ReleaseMutex();
                    CManagerReport.viewEPsViaGroupMutex.ReleaseMutex();
                    CManagerLP.viewLPListMutex.ReleaseMutex();
                    CManagerLP.viewLPsViaGroupMutex.ReleaseMutex();
                }
            }
            return err;
        }
    }
}
