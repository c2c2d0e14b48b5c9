/*
 * Caches per-dictionary data read from the database: the table list in CAdminBuffer, and report,
 * EP and view items in CDesignerBuffer. Each getter reads the buffer without a lock, takes its own
 * mutex on a miss, looks again, and only then fetches and stores the result, so concurrent misses
 * on one key cause one query. Each kind of data has its own mutex, so loading one kind does not
 * block the others. EP and view items are keyed by a composite string built from the dictionary
 * name and the second name, and the matching clear methods rebuild that same key to drop an entry.
 */
using System.Linq.Expressions;
using System.Transactions;
using System.Threading;
using eXPorter2DataSets;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2DataAccess
{
    public class CManagerDictTables
    {
        #region Tables
        /// <summary>
        /// Serialises loads into CAdminBuffer.DictTables; ClearDictTablesBuffer can take it too, to
        /// keep a clear from interleaving with a load.
        /// </summary>
        public static Mutex dictTablesMutex = new Mutex();

        /// <summary>
        /// Gets a datatable containing all tables that are in the buffer for dictName.
        /// </summary>
        /// <param name="dictName"></param>
        /// <returns></returns>
        public static ds1.DictTableDataTable GetTablesOnlyFromBuffer(string dictName)
        {
            return (CAdminBuffer.DictTables.GetFromBuffer(dictName));
        }

        public static ds1.DictTableDataTable GetTables(string dictName)
        {
            ds1.DictTableDataTable rv = CAdminBuffer.DictTables.GetFromBuffer(dictName);
            if (rv == null)
            {
                dictTablesMutex.WaitOne();
                try
                {
                    // Looked up again because another thread may have stored the entry while this
                    // one waited.
                    rv = CAdminBuffer.DictTables.GetFromBuffer(dictName);
                    if (rv == null)
                    {
                        rv = FetchTables(dictName);
                        CAdminBuffer.DictTables.AddToBuffer(rv, dictName);
                    }
                }
                finally
                {
                    dictTablesMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static eXPorter2DataSets.ds1.DictTableDataTable FetchTables(string dictName)
        {
            using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.DictTableTableAdapter>())
            {
                var rv = adapter.GetDataByDictionary(dictName);

                return rv;
            }
        }

        /// <summary>
        /// Pass false only when the caller already holds dictTablesMutex. Only the entry for
        /// dictName is dropped; others stay.
        /// </summary>
        public static void ClearDictTablesBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
            {
                dictTablesMutex.WaitOne();
            }

            CAdminBuffer.DictTables.Clear(new string[] { dictName });

            if (useMutex)
            {
                dictTablesMutex.ReleaseMutex();
            }
        }
        #endregion
    }

    public class CManagerReportItems
    {
        #region Report Items
        public static Mutex viewReportItemsMutex = new Mutex();

        public static eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetReportItemsByDictName(string dictName)
        {
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable rv = CDesignerBuffer.ViewReportItems.GetFromBuffer(dictName);
            if (rv == null)
            {
                viewReportItemsMutex.WaitOne();
                try
                {
                    rv = CDesignerBuffer.ViewReportItems.GetFromBuffer(dictName);
                    if (rv == null)
                    {
                        rv = FetchReportItems(dictName);
                        CDesignerBuffer.ViewReportItems.AddToBuffer(rv, dictName);
                    }
                }
                finally
                {
                    viewReportItemsMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static eXPorter2DataSets.dsViewReport.ViewReportItemDataTable FetchReportItems(string dictName)
        {
            using (var adapter = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewReportItemTableAdapter>())
            {
                var rv = adapter.GetDataByDictName(dictName);

                return rv;
            }
        }
        #endregion

        #region EPs Items
        public static System.Threading.Mutex viewEPItemsMutex = new System.Threading.Mutex();

        /// <summary>
        /// Dictionary name first: "D" and "E" give the key "D &amp;&amp; E". GetEPItems takes its
        /// names in the reverse order, so both clear and get must go through this method to match.
        /// </summary>
        private static string ViewEPItems_index(string dictName, string epName)
        {
            return string.Format("{0} && {1}", dictName, epName);
        }

        /// <summary>
        /// Same lock-and-recheck pattern as GetReportItemsByDictName, but under the composite key
        /// and its own mutex.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetEPItems(string epName, string dictName)
        {
            string index = ViewEPItems_index(dictName, epName);
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable rv = CDesignerBuffer.ViewEPItems.GetFromBuffer(index);
            if (rv == null)
            {
                viewEPItemsMutex.WaitOne();
                try
                {
                    rv = CDesignerBuffer.ViewEPItems.GetFromBuffer(index);
                    if (rv == null)
                    {
                        rv = FetchEPItems(epName, dictName);
                        CDesignerBuffer.ViewEPItems.AddToBuffer(rv, index);
                    }
                }
                finally
                {
                    viewEPItemsMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static eXPorter2DataSets.dsViewReport.ViewReportItemDataTable FetchEPItems(string epName, string dictName)
        {
            using (var adapter = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewReportItemTableAdapter>())
            {
                var rv = adapter.GetDataByEPName(epName, dictName);

                return rv;
            }
        }
        #endregion

        #region Views Items
        public static System.Threading.Mutex viewViewItemsMutex = new System.Threading.Mutex();

        /// <summary>
        /// Joins the names with a line break, so "D" and "V" give "D\r\nV"; this is a different
        /// buffer from the EP items, so the two key formats do not meet.
        /// </summary>
        private static string ViewViewItems_index(string dictName, string viewName)
        {
            return string.Format("{0}\r\n{1}", dictName, viewName);
        }

        public static eXPorter2DataSets.dsViewReport.ViewReportItemDataTable GetViewItems(string viewName, string dictName)
        {
            string index = ViewViewItems_index(dictName, viewName);
            eXPorter2DataSets.dsViewReport.ViewReportItemDataTable rv = CDesignerBuffer.ViewViewItems.GetFromBuffer(index);
            if (rv == null)
            {
                viewViewItemsMutex.WaitOne();
                try
                {
                    rv = CDesignerBuffer.ViewViewItems.GetFromBuffer(index);
                    if (rv == null)
                    {
                        rv = FetchViewItems(viewName, dictName);
                        CDesignerBuffer.ViewViewItems.AddToBuffer(rv, index);
                    }
                }
                finally
                {
                    viewViewItemsMutex.ReleaseMutex();
                }
            }
            return rv;
        }

        private static eXPorter2DataSets.dsViewReport.ViewReportItemDataTable FetchViewItems(string viewName, string dictName)
        {
            using (var adapter = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewReportItemTableAdapter>())
            {
                var rv = adapter.GetDataByViewName(viewName, dictName);

                return rv;
            }
        }
        #endregion

        /// <summary>
        /// Drops only the entry stored under dictName by GetReportItemsByDictName.
        /// </summary>
        public static void ClearViewReportItemsBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
            {
                viewReportItemsMutex.WaitOne();
            }

            CDesignerBuffer.ViewReportItems.Clear(new string[] { dictName });

            if (useMutex)
            {
                viewReportItemsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Without names, every cached EP item list is dropped.
        /// </summary>
        public static void ClearViewEPItemsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewEPItemsMutex.WaitOne();
            }

            CDesignerBuffer.ViewEPItems.Clear();

            if (useMutex)
            {
                viewEPItemsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Rebuilds the key the way GetEPItems does, so exactly that entry is removed.
        /// </summary>
        public static void ClearViewEPItemsBuffer(bool useMutex, string epName, string dictName)
        {
            if (useMutex)
            {
                viewEPItemsMutex.WaitOne();
            }

            string index = ViewEPItems_index(dictName, epName);
            CDesignerBuffer.ViewEPItems.Clear(new string[] { index });

            if (useMutex)
            {
                viewEPItemsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Without names, every cached view item list is dropped.
        /// </summary>
        public static void ClearViewViewItemsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewViewItemsMutex.WaitOne();
            }

            CDesignerBuffer.ViewViewItems.Clear();

            if (useMutex)
            {
                viewViewItemsMutex.ReleaseMutex();
            }
        }

        public static void ClearViewViewItemsBuffer(bool useMutex, string viewName, string dictName)
        {
            if (useMutex)
            {
                viewViewItemsMutex.WaitOne();
            }

            string index = ViewViewItems_index(dictName, viewName);
            CDesignerBuffer.ViewViewItems.Clear(new string[] { index });

            if (useMutex)
            {
                viewViewItemsMutex.ReleaseMutex();
            }
        }
    }
}
