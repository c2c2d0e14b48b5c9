/*
 * Caches the LP type table in CDesignerBuffer.LPTypes under key 0, and uses one static mutex to
 * serialize loading it and changing it. GetLPTypes reads the buffer without locking. If the buffer
 * is empty, it checks again under the mutex and goes to the database only if it is still empty.
 * Add, update and delete each run their query under the mutex and then clear the LP type buffer;
 * update also clears the LP buffers in CManagerLP, and delete clears the export options buffer. An
 * exception inside any of the three becomes a failure result instead of propagating.
 */
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic.reportExport;
using System.Threading;

namespace eXPorter2Logic
{
    public class CManagerLPTypes
    {
        /// <summary>
        /// This static, unnamed mutex is shared by every method here. A Mutex belongs to the thread
        /// that waited on it, so each WaitOne is paired with a ReleaseMutex in a finally block on
        /// the same thread.
        /// </summary>
        public static Mutex lpTypesMutex = new Mutex();

        public static ds1.LPTypeDataTable GetLPTypes()
        {
            ds1.LPTypeDataTable lpType = CDesignerBuffer.LPTypes.GetFromBuffer(0);
            if (lpType == null)
            {
                // Another thread may have filled the buffer while this one waited, so the buffer
                // is read again before fetching. This keeps the database read to once per empty
                // buffer.
                lpTypesMutex.WaitOne();
                try
                {
                    lpType = CDesignerBuffer.LPTypes.GetFromBuffer(0);
                    if (lpType == null)
                    {
                        lpType = FetchLPTypes();
                        CDesignerBuffer.LPTypes.AddToBuffer(lpType, 0);
                    }
                }
                finally
                {
                    lpTypesMutex.ReleaseMutex();
                }
            }
            return lpType;
        }
        
        private static ds1.LPTypeDataTable FetchLPTypes()
        {
            // The adapter is disposed when the using block ends, but the filled table it returned
            // stays usable.
            using (LPTypeTableAdapter adapter = AdapterManager.Create<LPTypeTableAdapter>())
            {
                ds1.LPTypeDataTable table = adapter.GetData();
                return table;
            }
        }

        public static EUpdateLPTypeResult UpdateLPType(string oldName, string newName)
        {
            lpTypesMutex.WaitOne();
            try
            {
                using (LPTypeTableAdapter adapter = AdapterManager.Create<LPTypeTableAdapter>())
                {
                    adapter.UpdateQuery(newName, oldName);
                }
                // The flag is false because this thread already holds lpTypesMutex.
                ClearLPTypesBuffer(false);
                // The LP buffers are cleared after the rename query has already run. If one of
                // these clears throws, the caller gets Other even though the rename was executed.
                CManagerLP.ClearLPBuffer(true);
                CManagerLP.ClearLPListBuffer(true);
                CManagerLP.ClearWholeLPListBuffer(true);
                return EUpdateLPTypeResult.Success;
            }
            catch
            {
                return EUpdateLPTypeResult.Other;
            }
            finally
            {
                lpTypesMutex.ReleaseMutex();
            }
        }

        public static bool DeleteLPType(string lpType)
        {
            lpTypesMutex.WaitOne();
            try
            {
                using (LPTypeTableAdapter adapter = AdapterManager.Create<LPTypeTableAdapter>())
                {
                    adapter.DeleteQuery(lpType);
                }
                ClearLPTypesBuffer(false);
                // Deleting a type also clears the export options buffer. True is passed here,
                // unlike the false used for this class's own buffer.
                CExportReportManager.ClearEPOptionsBuffer(true);
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                lpTypesMutex.ReleaseMutex();
            }
        }

        public static EAddLPTypeResult AddLPType(string name)
        {
            lpTypesMutex.WaitOne();
            try
            {
                using (LPTypeTableAdapter adapter = AdapterManager.Create<LPTypeTableAdapter>())
                {
                    adapter.InsertQuery(name);
                }
                ClearLPTypesBuffer(false);
                return EAddLPTypeResult.Success;
            }
            catch
            {
                return EAddLPTypeResult.Other;
            }
            finally
            {
                lpTypesMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// The useMutex flag lets a caller that does not hold lpTypesMutex take it around the
        /// clear. Every caller in this class passes false because it is already inside the lock.
        /// </summary>
        private static void ClearLPTypesBuffer(bool useMutex)
        {
            if (useMutex)
                lpTypesMutex.WaitOne();
            CDesignerBuffer.LPTypes.Clear();
            if (useMutex)
                lpTypesMutex.ReleaseMutex();
        }
    }
}
