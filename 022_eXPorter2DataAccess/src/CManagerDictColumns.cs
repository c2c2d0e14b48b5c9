/*
 * Caches dictionary metadata that is read through table adapters in CAdminBuffer slots: CF and
 * criteria views per dictionary, column tables per dictionary, schema and table, and single column
 * rows by id. Each Get method first reads its slot without locking. On a miss it takes that
 * group's static mutex, reads again, and only then fetches from the database and stores the
 * result. A thread that waited on the mutex therefore finds a non-null value stored by the first
 * thread instead of querying again. Each Clear method removes entries from the same slot, under
 * the same mutex only if the caller asks.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using eXPorter2DataSets;
using eXPorter2DataSets.dsViewDictTableAdapters;
using eXPorter2DataSets.ds1TableAdapters;

namespace eXPorter2DataAccess
{
    /// <summary>
    /// Holds only static members in four groups: view CFs, view criteria, column tables and single
    /// columns. Each group pairs a Get, a private Fetch and a Clear with its own mutex, so a slow
    /// fetch in one group does not hold up misses in another.
    /// </summary>
    public class CManagerDictColumns
    {
        // View CFs
        public static Mutex viewCFsMutex = new Mutex();

        /// <summary>
        /// Returns the buffered CF view table for dictName and fills the buffer on a miss. The
        /// first read takes no lock, so a hit never waits. The second read under viewCFsMutex picks
        /// up a table that another thread stored while this one waited.
        /// </summary>
        public static dsViewDict.ViewCFsDataTable GetViewDictCFs(string dictName)
        {
            dsViewDict.ViewCFsDataTable value = CAdminBuffer.ViewCFs.GetFromBuffer(dictName);

            if (value == null)
            {
                viewCFsMutex.WaitOne();
                try
                {
                    value = CAdminBuffer.ViewCFs.GetFromBuffer(dictName);

                    if (value == null)
                    {
                        value = CManagerDictColumns.FetchViewDictCFs(dictName);
                        CAdminBuffer.ViewCFs.AddToBuffer(value, dictName);
                    }
                }
                finally
                {
                    // Released in finally so a throwing fetch or AddToBuffer does not leave this
                    // thread owning the mutex, which would block every other thread's miss.
                    viewCFsMutex.ReleaseMutex();
                }
            }

            return value;
        }

        private static dsViewDict.ViewCFsDataTable FetchViewDictCFs(string dictName)
        {
            // A new adapter is created for each fetch and disposed after the query, while the
            // returned table is still used afterwards.
            using (ViewCFsTableAdapter adapter = AdapterManager.Create<ViewCFsTableAdapter>())
            {
                dsViewDict.ViewCFsDataTable result = adapter.GetDataByDictName(dictName);
                return result;
            }
        }

        /// <summary>
        /// Removes only the dictName entry. With useMutex false the removal does not wait for
        /// viewCFsMutex, so it can run during another thread's fetch of the same key, and that
        /// fetch may then store the table again.
        /// </summary>
        public static void ClearViewCFsBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
                viewCFsMutex.WaitOne();
            CAdminBuffer.ViewCFs.Clear(new string[] { dictName });
            if (useMutex)
                viewCFsMutex.ReleaseMutex();
        }

        // View Criteria
        public static Mutex viewCriteriasMutex = new Mutex();

        /// <summary>
        /// Follows the same two-read pattern as GetViewDictCFs, but with its own buffer slot and
        /// mutex, so CF and criteria misses do not block each other.
        /// </summary>
        public static dsViewDict.ViewCriteriasDataTable GetViewDictColumnCriterias(string dictName)
        {
            dsViewDict.ViewCriteriasDataTable value = CAdminBuffer.ViewCriterias.GetFromBuffer(dictName);

            if (value == null)
            {
                viewCriteriasMutex.WaitOne();
                try
                {
                    value = CAdminBuffer.ViewCriterias.GetFromBuffer(dictName);

                    if (value == null)
                    {
                        value = CManagerDictColumns.FetchViewDictColumnCriterias(dictName);
                        CAdminBuffer.ViewCriterias.AddToBuffer(value, dictName);
                    }
                }
                finally
                {
                    viewCriteriasMutex.ReleaseMutex();
                }
            }

            return value;
        }

        private static dsViewDict.ViewCriteriasDataTable FetchViewDictColumnCriterias(string dictName)
        {
            using (ViewCriteriasTableAdapter adapter = AdapterManager.Create<ViewCriteriasTableAdapter>())
            {
                dsViewDict.ViewCriteriasDataTable result = adapter.GetDataByDictName(dictName);
                return result;
            }
        }

        public static void ClearViewCriteriasBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
                viewCriteriasMutex.WaitOne();
            CAdminBuffer.ViewCriterias.Clear(new string[] { dictName });
            if (useMutex)
                viewCriteriasMutex.ReleaseMutex();
        }

        //
        // Get the columns given a dictionary and table.
        //
        public static Mutex dictColumnsMutex = new Mutex();

        /// <summary>
        /// Joins the parts in the order name, table, schema, which is not the parameter order. For
        /// example, dict "D", schema "dbo" and table "T" give "D::T::dbo". A null schema
        /// concatenates as empty, giving "D::T::".
        /// </summary>
        public static string GetDictColumnBufferIndex(string dictName, string dictTableSchema, string dictTableName)
        {
            return dictName + "::" + dictTableName + "::" + dictTableSchema;
        }

        /// <summary>
        /// The key comes from GetDictColumnBufferIndex, so ClearDictColumnsBuffer must be given the
        /// same three values to reach this entry.
        /// </summary>
        public static ds1.DictColumnDataTable GetColumns(string dictName, string dictTableSchema, string dictTableName)
        {
            string index = CManagerDictColumns.GetDictColumnBufferIndex(dictName, dictTableSchema, dictTableName);

            ds1.DictColumnDataTable value = CAdminBuffer.DictColumns.GetFromBuffer(index);

            if (value == null)
            {
                dictColumnsMutex.WaitOne();
                try
                {
                    value = CAdminBuffer.DictColumns.GetFromBuffer(index);

                    if (value == null)
                    {
                        // FetchColumns gives null for a table with no rows, and that null is
                        // passed to AddToBuffer and returned. Because a null from GetFromBuffer
                        // counts as a miss, such a table is queried again on each call.
                        value = CManagerDictColumns.FetchColumns(dictName, dictTableSchema, dictTableName);
                        CAdminBuffer.DictColumns.AddToBuffer(value, index);
                    }
                }
                finally
                {
                    dictColumnsMutex.ReleaseMutex();
                }
            }
            return value;
        }

        private static ds1.DictColumnDataTable FetchColumns(string dictName, string dictTableSchema, string dictTableName)
        {
            using (DictColumnTableAdapter adapter = AdapterManager.Create<DictColumnTableAdapter>())
            {
                // Null and empty schema both query with an empty string, which matches the buffer
                // key, since both produce the same index.
                if (dictTableSchema == null)
                    dictTableSchema = String.Empty;
                ds1.DictColumnDataTable result = adapter.GetDataByTable(dictName, dictTableSchema, dictTableName);
                if (result.Count > 0)
                    return result;
                else
                    return null;
            }
        }

        public static void ClearDictColumnsBuffer(bool useMutex, string dictName, string tableSchema, string tableName)
        {
            if (useMutex)
                dictColumnsMutex.WaitOne();

            string index = CManagerDictColumns.GetDictColumnBufferIndex(dictName, tableSchema, tableName);
            CAdminBuffer.DictColumns.Clear(new string[] { index });

            if (useMutex)
                dictColumnsMutex.ReleaseMutex();
        }

        // If this function is entered by two or more threads at the same time
        // then all, but one need to wait.
        public static Mutex dictColumnMutex = new Mutex();

        /// <summary>
        /// Columns are cached as one id-to-row map per dictionary name. The read locks the map
        /// itself because SaveColumnToBuffer writes into the same instance.
        /// </summary>
        private static ds1.DictColumnRow GetColumnFromBuffer(string dictName, int idDictColumn)
        {
            Dictionary<int, ds1.DictColumnRow> drDictColumn = CAdminBuffer.DictColumn.GetFromBuffer(dictName);
            if (drDictColumn != null)
            {
                lock (drDictColumn)
                {
                    if (drDictColumn.ContainsKey(idDictColumn))
                        return drDictColumn[idDictColumn];
                }
            }
            return null;
        }

        private static void SaveColumnToBuffer(ds1.DictColumnRow drColumn, string dictName, int idDictColumn)
        {
            // The map taken from the buffer is updated in place; callers of GetColumnFromBuffer
            // read it under a lock on the map itself.
            Dictionary<int, ds1.DictColumnRow> drDictColumn = CAdminBuffer.DictColumn.GetFromBuffer(dictName);
            // A map created here reaches the buffer only through the AddToBuffer call below.
            // GetColumn calls this method only while holding dictColumnMutex.
            if (drDictColumn == null)
                drDictColumn = new Dictionary<int, ds1.DictColumnRow>();

            lock (drDictColumn)
            {
                drDictColumn[idDictColumn] = drColumn;
            }
            // Runs even when the map came from the buffer, adding the same instance again under
            // dictName.
            CAdminBuffer.DictColumn.AddToBuffer(drDictColumn, dictName);
        }

        /// <summary>
        /// Looks up one row by id inside the dictName map, and fetches and saves it on a miss under
        /// dictColumnMutex.
        /// </summary>
        public static ds1.DictColumnRow GetColumn(string dictName, int idDictColumn)
        {
            ds1.DictColumnRow column = CManagerDictColumns.GetColumnFromBuffer(dictName, idDictColumn);

            if (column == null)
            {
                dictColumnMutex.WaitOne();
                try
                {
                    column = CManagerDictColumns.GetColumnFromBuffer(dictName, idDictColumn);

                    if (column == null)
                    {
                        column = CManagerDictColumns.FetchColumn(idDictColumn);
                        // When the id is not found, a null row is saved under it.
                        // GetColumnFromBuffer returns that null, so the next GetColumn call
                        // fetches again.
                        CManagerDictColumns.SaveColumnToBuffer(column, dictName, idDictColumn);
                    }
                }
                finally
                {
                    dictColumnMutex.ReleaseMutex();
                }
            }
            return column;
        }

        /// <summary>
        /// The query uses only the id, and dictName only chooses which map caches the row. If
        /// several rows come back, the first is returned.
        /// </summary>
        private static ds1.DictColumnRow FetchColumn(int idDictColumn)
        {
            using (DictColumnTableAdapter adapter = AdapterManager.Create<DictColumnTableAdapter>())
            {
                ds1.DictColumnDataTable drDictColumn = adapter.GetDataByIdColumn(idDictColumn);
                if (drDictColumn.Count > 0)
                    return drDictColumn[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Drops the whole map for dictName, so every column of that dictionary is fetched again on
        /// its next use.
        /// </summary>
        public static void ClearDictColumnBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
                dictColumnMutex.WaitOne();

            CAdminBuffer.DictColumn.Clear(new string[] { dictName });

            if (useMutex)
                dictColumnMutex.ReleaseMutex();
        }
    }
}
