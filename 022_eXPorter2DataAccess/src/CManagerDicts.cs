/*
 * Reads dictionary and view-dictionary data from the database through typed table adapters. Each
 * kind of result is cached in its own buffer on CAdminBuffer, keyed by user, group, dictionary
 * name or the fixed key 0. Every Get method follows one pattern: check the buffer without locking;
 * on a miss, take that buffer's public static mutex, check again, fetch and store. Each Clear
 * method drops a whole buffer, optionally under its mutex. The two Assign methods rewrite user or
 * group links as a diff against the current list, holding several mutexes while they write and
 * then clear every buffer the change affects.
 */
using System;
using System.Collections.Generic;
using eXPorter2DataSets;
using System.Data;
using System.Threading;
using ds1TableAdapters = eXPorter2DataSets.ds1TableAdapters;
using ds2TableAdapters = eXPorter2DataSets.ds2TableAdapters;
using dsViewDictTableAdapters = eXPorter2DataSets.dsViewDictTableAdapters;
using dsDependencyTableAdapters = eXPorter2DataSets.dsDependencyTableAdapters;

namespace eXPorter2DataAccess
{
    public class CManagerDicts
    {
        /// <summary>
        /// There is one mutex per buffer. It serializes refills of that buffer and is held by the
        /// Assign methods while they write and clear, so no refill of that buffer runs during an
        /// update.
        /// </summary>
        public static Mutex viewDictsMutex = new Mutex(); 
        /// <summary>
        /// Returns the full view-dictionary table, stored under the fixed key 0. The unlocked first
        /// read keeps cache hits cheap. The second read under the mutex stops two threads that both
        /// missed from each fetching and storing.
        /// </summary>
        public static dsViewDict.ViewDictionariesDataTable GetViewDictionaries()
        {
            dsViewDict.ViewDictionariesDataTable viewDictByUserTable = CAdminBuffer.ViewDicts.GetFromBuffer((int)0);   // Index 0 now gets all

            if (viewDictByUserTable == null)
            {
                viewDictsMutex.WaitOne();
                try
                {
                    viewDictByUserTable = CAdminBuffer.ViewDicts.GetFromBuffer((int)0);
                    if (viewDictByUserTable == null)
                    {
                        // The database query runs while the mutex is held, so other threads that
                        // miss the same buffer wait and then find the stored result on their
                        // re-check.
                        viewDictByUserTable = FetchViewDictionaries();
                        CAdminBuffer.ViewDicts.AddToBuffer(viewDictByUserTable, (int)0);
                    }
                }
                finally { viewDictsMutex.ReleaseMutex(); }
            }

            return viewDictByUserTable;
        }

        private static dsViewDict.ViewDictionariesDataTable FetchViewDictionaries()
        {

            // The adapter is disposed when the using block ends; the filled DataTable it returned
            // stays usable.
            using (dsViewDictTableAdapters.ViewDictionariesTableAdapter adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictionariesTableAdapter>())  
            {
                dsViewDict.ViewDictionariesDataTable viewDictByUserTable = adapter.GetData();
                return viewDictByUserTable;
            }
        }


        /// <summary>
        /// Finds one row by name in the cached full table with a DataTable.Select filter, so no
        /// database call is made when the cache is warm. Returns the first match, or null if there
        /// is none.
        /// </summary>
        public static dsViewDict.ViewDictionariesRow GetViewDictionary(string dictName)
        {
            dsViewDict.ViewDictionariesDataTable dictsTable = GetViewDictionaries();
            // Single quotes are doubled because the filter wraps the name in quotes. For example,
            // O'Neil becomes O''Neil, giving a filter of the form <column>='O''Neil'.
            string escapedDictName = dictName == null ? null : dictName.Replace("'", "''");
            dsViewDict.ViewDictionariesRow[] rowsInTable = (dsViewDict.ViewDictionariesRow[])dictsTable.Select(string.Format("{0}='{1}'", dictsTable.DictNameColumn.ColumnName, escapedDictName));
            if (rowsInTable.Length > 0)
            {
                return rowsInTable[0];
            }
            return null;
        }

        public static Mutex viewDictsByUserMutex = new Mutex();
        /// <summary>
        /// Cached per user name and filled by the adapter's GetDataByUserNameAndGroup query.
        /// GetViewDictionariesByUserNameOnly uses GetDataByUserNameOnly instead, and the two
        /// results sit in separate buffers that must be cleared separately.
        /// </summary>
        public static dsViewDict.ViewDictionariesDataTable GetViewDictionariesByUserName(string userName)
        {
            dsViewDict.ViewDictionariesDataTable viewDictByUserTable = CAdminBuffer.ViewDictsByUser.GetFromBuffer(userName);

            if (viewDictByUserTable == null)
            {
                viewDictsByUserMutex.WaitOne();
                try
                {
                    viewDictByUserTable = CAdminBuffer.ViewDictsByUser.GetFromBuffer(userName);
                    if (viewDictByUserTable == null)
                    {
                        viewDictByUserTable = FetchViewDictionariesByUser(userName);
                        CAdminBuffer.ViewDictsByUser.AddToBuffer(viewDictByUserTable, userName);
                    }
                }
                finally { viewDictsByUserMutex.ReleaseMutex(); }
            }

            return viewDictByUserTable;
        }

        private static dsViewDict.ViewDictionariesDataTable FetchViewDictionariesByUser(string userName)
        {

            using (dsViewDictTableAdapters.ViewDictionariesTableAdapter adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictionariesTableAdapter>()) 
            {
                dsViewDict.ViewDictionariesDataTable viewDictByUserTable = adapter.GetDataByUserNameAndGroup(userName);
                return viewDictByUserTable;
            }
        }

        /// <summary>
        /// Pass false only when the caller already holds viewDictsByUserMutex, as both Assign
        /// methods do; true takes and releases the mutex here.
        /// </summary>
        public static void ClearViewDictByUserBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewDictsByUserMutex.WaitOne();
            }
            CAdminBuffer.ViewDictsByUser.Clear();
            if (useMutex)
            {
                viewDictsByUserMutex.ReleaseMutex();
            }
        }

        public static Mutex viewDictsByUserNameOnlyMutex = new Mutex();
        /// <summary>
        /// This buffer's table is also the baseline that AssignDictionariesToUser diffs against,
        /// through GetDictsAssignedToUserNameOnly.
        /// </summary>
        public static dsViewDict.ViewDictionariesDataTable GetViewDictionariesByUserNameOnly(string userName)
        {
            dsViewDict.ViewDictionariesDataTable viewDictByUserTable = CAdminBuffer.ViewDictsByUserNameOnly.GetFromBuffer(userName);

            if (viewDictByUserTable == null)
            {
                viewDictsByUserNameOnlyMutex.WaitOne();
                try
                {
                    viewDictByUserTable = CAdminBuffer.ViewDictsByUserNameOnly.GetFromBuffer(userName);
                    if (viewDictByUserTable == null)
                    {
                        viewDictByUserTable = FetchViewDictionariesByUserNameOnly(userName);
                        CAdminBuffer.ViewDictsByUserNameOnly.AddToBuffer(viewDictByUserTable, userName);
                    }
                }
                finally { viewDictsByUserNameOnlyMutex.ReleaseMutex(); }
            }

            return viewDictByUserTable;
        }

        private static dsViewDict.ViewDictionariesDataTable FetchViewDictionariesByUserNameOnly(string userName)
        {

            using (dsViewDictTableAdapters.ViewDictionariesTableAdapter adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictionariesTableAdapter>()) 
            {
                dsViewDict.ViewDictionariesDataTable viewDictByUserTable = adapter.GetDataByUserNameOnly(userName);
                return viewDictByUserTable;
            }
        }

        /// <summary>
        /// Called with false by AssignDictionariesToUser, which already holds
        /// viewDictsByUserNameOnlyMutex.
        /// </summary>
        public static void ClearViewDictByUserNameOnlyBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewDictsByUserNameOnlyMutex.WaitOne();
            }
            CAdminBuffer.ViewDictsByUserNameOnly.Clear();
            if (useMutex)
            {
                viewDictsByUserNameOnlyMutex.ReleaseMutex();
            }
        }

        public static Mutex viewDictsByGroupMutex = new Mutex();
        /// <summary>
        /// Cached per group name. AssignDictionariesToGroup clears it after changing a group's
        /// links.
        /// </summary>
        public static dsViewDict.ViewDictionariesDataTable GetViewDictionariesByGroup(string usergroup)
        {
            dsViewDict.ViewDictionariesDataTable viewDictByGroupTable = CAdminBuffer.ViewDictsByGroup.GetFromBuffer((String)usergroup);
            if (viewDictByGroupTable == null)
            {
                viewDictsByGroupMutex.WaitOne();
                try
                {
                    viewDictByGroupTable = CAdminBuffer.ViewDictsByGroup.GetFromBuffer((String)usergroup);
                    if (viewDictByGroupTable == null)
                    {
                        viewDictByGroupTable = FetchViewDictionariesByGroup(usergroup);
                        CAdminBuffer.ViewDictsByGroup.AddToBuffer(viewDictByGroupTable, (String)usergroup);
                    }
                }
                finally { viewDictsByGroupMutex.ReleaseMutex(); }
            }

            return viewDictByGroupTable;
        }

        private static dsViewDict.ViewDictionariesDataTable FetchViewDictionariesByGroup(string groupName)
        {

            using (dsViewDictTableAdapters.ViewDictionariesTableAdapter adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictionariesTableAdapter>()) 
            {
                dsViewDict.ViewDictionariesDataTable dictsByTheGroup = adapter.GetDataByUsergroup(groupName);
                return dictsByTheGroup;
            }
        }

        public static void ClearViewDictByGroupBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewDictsByGroupMutex.WaitOne();
            }
            CAdminBuffer.ViewDictsByGroup.Clear();
            if (useMutex)
            {
                viewDictsByGroupMutex.ReleaseMutex();
            }
        }

        public static void ClearViewDictBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewDictsMutex.WaitOne();
            }
            CAdminBuffer.ViewDicts.Clear();
            if (useMutex)
            {
                viewDictsMutex.ReleaseMutex();
            }
        }

        public static Mutex userOwnedDictNamesMutex = new Mutex();
        /// <summary>
        /// Ownership is read from OwnershipDict rows, a different source from the assignment views.
        /// The result is cached per user name as a plain list of names.
        /// </summary>
        public static List<string> GetDictNamesOwnedByUser(string username)
        {
            List<string> dictNamesOwnedByUser = CAdminBuffer.UserOwnedDictNames.GetFromBuffer(username);

            if (dictNamesOwnedByUser == null)
            {
                userOwnedDictNamesMutex.WaitOne();
                try
                {
                    dictNamesOwnedByUser = CAdminBuffer.UserOwnedDictNames.GetFromBuffer(username);
                    if (dictNamesOwnedByUser == null)
                    {
                        dictNamesOwnedByUser = FetchUserOwnedDictNames(username);
                        CAdminBuffer.UserOwnedDictNames.AddToBuffer(dictNamesOwnedByUser, username);
                    }
                }
                finally { userOwnedDictNamesMutex.ReleaseMutex(); }
            }

            return dictNamesOwnedByUser;
        }

        private static List<string> FetchUserOwnedDictNames(string username)
        {

            using (ds2TableAdapters.OwnershipDictTableAdapter adapter = AdapterManager.Create<ds2TableAdapters.OwnershipDictTableAdapter>()) 
            {
                ds2.OwnershipDictDataTable ownDicts = adapter.GetDataByUserName(username);

                // Capacity is preset to the row count, and one name is added per row.
                List<string> dictsByUser = new List<string>(ownDicts.Count);
                foreach (ds2.OwnershipDictRow row in ownDicts)
                {
                    dictsByUser.Add(row.DictName);
                }
                return dictsByUser;
            }
        }

        public static void ClearUserOwnedDictNamesBuffer(bool useMutex)
        {
            if (useMutex)
            {
                userOwnedDictNamesMutex.WaitOne();
            }
            CAdminBuffer.UserOwnedDictNames.Clear();
            if (useMutex)
            {
                userOwnedDictNamesMutex.ReleaseMutex();
            }
        }



        /// <summary>
        /// Not cached: each call queries the dependency table for the dictionary, then looks up
        /// every user. Only users that CManagerUsers.GetUser resolves and that are Active are kept,
        /// and the name is taken from the user row. Returns an empty list when nothing matches.
        /// </summary>
        public static List<string> GetUsersAssignedToDict(string dictName)
        {
                using (dsDependencyTableAdapters.DEP_Dict_UserTableAdapter adapter = AdapterManager.Create<dsDependencyTableAdapters.DEP_Dict_UserTableAdapter>()) {
                    dsDependency.DEP_Dict_UserDataTable dictByUserTable = adapter.GetDataByDictName(dictName);

                    List<string> finalList = new List<string>();
                    foreach (dsDependency.DEP_Dict_UserRow row in dictByUserTable)
                    {
                        ds1.UserRow user = CManagerUsers.GetUser(row.UserName);
                        if (user != null && user.Active)
                        {
                            finalList.Add(user.UserName);
                        }
                    }
                    return finalList;
                }
        }

        /// <summary>
        /// Makes the stored set of dictionaries for username equal newDictNames by deleting and
        /// inserting only the differences. Example: stored {A, B} and new {B, C} deletes A, inserts
        /// C and leaves B alone. Names are compared with List.IndexOf, so they must match exactly,
        /// including case.
        /// </summary>
        public static void AssignDictionariesToUser(List<string> newDictNames, string username)
        {
            // The baseline is read before any mutex is taken and comes from the cached by-user
            // name-only view. It can therefore be as old as that cache entry.
            List<string> dictNames = CManagerDicts.GetDictsAssignedToUserNameOnly(username);

            // All five mutexes are held through the writes and the clears, so no refill of these
            // buffers can run mid-update and store rows read before the change.
            // viewDictsByUserMutex is taken before viewDictsViaGroupMutex, in the same order as
            // AssignDictionariesToGroup; keep that order in both methods so they cannot each hold
            // one and wait for the other.
            viewDictsByUserMutex.WaitOne();
            viewDictsByUserNameOnlyMutex.WaitOne();
            viewDictsViaGroupMutex.WaitOne();
            viewDictsMutex.WaitOne();
            dictsMutex.WaitOne();

            try
            {
                using (ds2TableAdapters.UserDictTableAdapter adapter = AdapterManager.Create<ds2TableAdapters.UserDictTableAdapter>()) 
                {
                    foreach (string dictName in dictNames)
                    {
                        // A stored name missing from the new list marks a link to delete.
                        if (newDictNames.IndexOf(dictName) < 0)
                        {
                            // delete user / dict pair
                            adapter.DeleteQuery(username, dictName);
                        }
                    }

                    // insert new entries
                    foreach (string dictName in newDictNames)
                    {
                        // A new name missing from the stored list marks a link to insert; names
                        // present in both lists cause no database call.
                        if (dictNames.IndexOf(dictName) < 0)
                        {
                            // insert a new user / dict pair
                            adapter.InsertQuery(username, dictName);
                        }
                    }
                }

                // Passes false because the matching mutexes are already held above. Clearing these
                // five buffers makes the next Get of each refetch from the database instead of
                // returning rows from before the change.
                ClearViewDictByUserBuffer(false);
                ClearViewDictByUserNameOnlyBuffer(false);
                ClearViewDictsViaGroupBuffer(false);
                ClearViewDictBuffer(false);
                ClearDictsBuffer(false);
            }
            finally
            {
                // Released in finally on this same thread, so an adapter error does not leave the
                // mutexes owned.
                viewDictsByUserMutex.ReleaseMutex();
                viewDictsByUserNameOnlyMutex.ReleaseMutex();
                viewDictsViaGroupMutex.ReleaseMutex();
                viewDictsMutex.ReleaseMutex();
                dictsMutex.ReleaseMutex();
            }

        }

        /// <summary>
        /// Projects DictName from the cached name-only view into a new list on every call, so
        /// callers can change the list without touching the cache.
        /// </summary>
        public static List<string> GetDictsAssignedToUserNameOnly(string username)
        {

            dsViewDict.ViewDictionariesDataTable userDictView = CManagerDicts.GetViewDictionariesByUserNameOnly(username);

            List<string> dictNames = new List<string>(userDictView.Count);
            foreach (dsViewDict.ViewDictionariesRow row in userDictView)
            {
                dictNames.Add(row.DictName);
            }

            return dictNames;
        }

        /// <summary>
        /// Same projection, but over the view filled by GetDataByUserNameAndGroup.
        /// </summary>
        public static List<string> GetDictsAssignedToUser(string username)
        {

            dsViewDict.ViewDictionariesDataTable userDictView = CManagerDicts.GetViewDictionariesByUserName(username);

            List<string> dictNames = new List<string>(userDictView.Count);
            foreach (dsViewDict.ViewDictionariesRow row in userDictView)
            {
                dictNames.Add(row.DictName);
            }

            return dictNames;
        }

        public static Mutex groupDictMutex = new Mutex();
        /// <summary>
        /// A null group name returns null without touching the buffer or the database.
        /// </summary>
        private static ds2.UsergroupDictDataTable GetGroupDict(string groupname)
        {
            if (groupname == null)
                return null;

            ds2.UsergroupDictDataTable groupDictTable = CAdminBuffer.GroupDicts.GetFromBuffer((String)groupname);

            if (groupDictTable == null)
            {
                groupDictMutex.WaitOne();
                try
                {
                    groupDictTable = CAdminBuffer.GroupDicts.GetFromBuffer((String)groupname);
                    if (groupDictTable == null)
                    {
                        groupDictTable = FetchGroupDict(groupname);
                        CAdminBuffer.GroupDicts.AddToBuffer(groupDictTable, (String)groupname);
                    }
                }
                finally { groupDictMutex.ReleaseMutex(); }
            }
            return groupDictTable;
        }

        private static ds2.UsergroupDictDataTable FetchGroupDict(string groupname)
        {

            using (ds2TableAdapters.UsergroupDictTableAdapter adapter = AdapterManager.Create<ds2TableAdapters.UsergroupDictTableAdapter>()) 
            {
                ds2.UsergroupDictDataTable groupDictTable = adapter.GetDataByUsergroupName(groupname);
                return groupDictTable;
            }
        }

        public static void ClearGroupDictsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                groupDictMutex.WaitOne();
            }
            CAdminBuffer.GroupDicts.Clear();
            if (useMutex)
            {
                groupDictMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Never returns null; a null group name or a missing table gives an empty list.
        /// </summary>
        public static List<string> GetDictNamesAssignedToGroup(string groupname)
        {
            ds2.UsergroupDictDataTable groupDictTable = GetGroupDict(groupname);
            List<string> dictNames = new List<string>();
            if (groupDictTable != null)
            {
                foreach (ds2.UsergroupDictRow gdRow in groupDictTable)
                {
                    dictNames.Add(gdRow.DictName);
                }
            }
            return dictNames;
        }

        /// <summary>
        /// Same diff as AssignDictionariesToUser, applied to group links, with the baseline read
        /// before any mutex is taken. A null groupname gives an empty baseline, so every name in
        /// newDictNames goes to InsertQuery.
        /// </summary>
        public static void AssignDictionariesToGroup(List<string> newDictNames, string groupname)
        {
            List<string> dictNames = GetDictNamesAssignedToGroup(groupname);
                
            // These four mutexes match the buffers cleared below and are held until the finally
            // block.
            groupDictMutex.WaitOne();
            viewDictsByGroupMutex.WaitOne();
            viewDictsByUserMutex.WaitOne();
            viewDictsViaGroupMutex.WaitOne();
            

            try
            {
                using (ds2TableAdapters.UsergroupDictTableAdapter adapter = AdapterManager.Create<ds2TableAdapters.UsergroupDictTableAdapter>()) 
                {
                    foreach (string dictName in dictNames)
                    {
                        if (newDictNames.IndexOf(dictName) < 0)
                        {
                            // delete group / dict pair
                            adapter.DeleteQuery(groupname, dictName);
                        }
                    }

                    // insert new entries
                    foreach (string dictName in newDictNames)
                    {
                        if (dictNames.IndexOf(dictName) < 0)
                        {
                            // insert a new group / dict pair
                            adapter.InsertQuery(groupname, dictName);
                        }
                    }
                }
                // Clears the group-dict, by-group, via-group and by-user buffers under the mutexes
                // already held, so their next reads refetch.
                ClearGroupDictsBuffer(false);
                ClearViewDictByGroupBuffer(false);
                ClearViewDictsViaGroupBuffer(false);
                ClearViewDictByUserBuffer(false);
            }
            finally
            {
                groupDictMutex.ReleaseMutex();
                viewDictsByGroupMutex.ReleaseMutex();
                viewDictsViaGroupMutex.ReleaseMutex();
                viewDictsByUserMutex.ReleaseMutex();
            }
            
        }

        public static Mutex viewDictsViaGroupMutex = new Mutex();

        /// <summary>
        /// Cached per user name and filled by the ViewDictsAvailViaGroup adapter. Both Assign
        /// methods clear it.
        /// </summary>
        public static dsViewDict.ViewDictsAvailViaGroupDataTable GetViewDictsAvailViaGroup(string username)
        {
            dsViewDict.ViewDictsAvailViaGroupDataTable viewDictsByGroupTable = CAdminBuffer.ViewDictsViaGroup.GetFromBuffer((String)username);

            if (viewDictsByGroupTable == null)
            {
                viewDictsViaGroupMutex.WaitOne();
                try
                {
                    viewDictsByGroupTable = CAdminBuffer.ViewDictsViaGroup.GetFromBuffer((String)username);
                    if (viewDictsByGroupTable == null)
                    {
                        viewDictsByGroupTable = FetchViewDictsViaGroup(username);
                        CAdminBuffer.ViewDictsViaGroup.AddToBuffer(viewDictsByGroupTable, (String)username);
                    }
                }
                finally { viewDictsViaGroupMutex.ReleaseMutex(); }
            }

            return viewDictsByGroupTable;
        }

        private static dsViewDict.ViewDictsAvailViaGroupDataTable FetchViewDictsViaGroup(string username)
        {

            using (dsViewDictTableAdapters.ViewDictsAvailViaGroupTableAdapter adapter = AdapterManager.Create<dsViewDictTableAdapters.ViewDictsAvailViaGroupTableAdapter>()) 
            {
                dsViewDict.ViewDictsAvailViaGroupDataTable viewDictsByGroupTable = adapter.GetDataByUsername(username);
                return viewDictsByGroupTable;
            }
        }

        public static void ClearViewDictsViaGroupBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewDictsViaGroupMutex.WaitOne();
            }
            CAdminBuffer.ViewDictsViaGroup.Clear();
            if (useMutex)
            {
                viewDictsViaGroupMutex.ReleaseMutex();
            }
        }


        public static Mutex dictsMutex = new Mutex();

        /// <summary>
        /// Returns one dictionary row by name. FetchDictionary returns null when the name has no
        /// row, so an unknown name gives null here.
        /// </summary>
        public static ds1.DictionaryRow GetDictionary(string dictName)
        {
            ds1.DictionaryRow dictonary = CAdminBuffer.Dictionaries.GetFromBuffer(dictName);

            if (dictonary == null)
            {
                dictsMutex.WaitOne();
                try
                {
                    dictonary = CAdminBuffer.Dictionaries.GetFromBuffer(dictName);
                    if (dictonary == null)
                    {
                        dictonary = FetchDictionary(dictName);
                        CAdminBuffer.Dictionaries.AddToBuffer(dictonary, dictName);
                    }
                }
                finally { dictsMutex.ReleaseMutex(); }
            }

            return dictonary;
        }

        private static ds1.DictionaryRow FetchDictionary(string dictName)
        {

            using (ds1TableAdapters.DictionaryTableAdapter adapter = AdapterManager.Create<ds1TableAdapters.DictionaryTableAdapter>()) 
            {
                ds1.DictionaryDataTable dictionarys = adapter.GetDataByDictName(dictName);
                // If several rows share the name, only the first one is returned.
                if (dictionarys.Count > 0)
                {
                    return dictionarys[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Called with false by AssignDictionariesToUser, which already holds dictsMutex.
        /// </summary>
        public static void ClearDictsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                dictsMutex.WaitOne();
            }
            CAdminBuffer.Dictionaries.Clear();
            if (useMutex)
            {
                dictsMutex.ReleaseMutex();
            }
        }



    }
}
