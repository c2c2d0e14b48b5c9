/*
 * Caches the EP type table in CDesignerBuffer.EPTypes under key 0 and keeps that cache in step
 * with database edits. Reads use double-checked locking: a lookup without locking, then a second
 * lookup under epTypesMutex before loading from the database. Add, rename and delete run their
 * database call while holding the same mutex, then clear the EP type buffer so the next read
 * reloads it. Rename and delete also clear the EP export options buffer, and rename clears two
 * report EP list buffers as well.
 */
using eXPorter2DataSets.ds1TableAdapters;
using static eXPorter2DataSets.ds1;
using eXPorter2DataAccess;

using eXPorter2Common;

namespace eXPorter2Logic
{
    public class CManagerEPTypes
    {
        #region Class Members

        /// <summary>
        /// Mutex used to set reading-writing access to EP Types dictionary.
        /// </summary>
        public static System.Threading.Mutex epTypesMutex = new System.Threading.Mutex();

        #endregion Class Members

        #region Methods
        
        /// <summary>
        /// Returns the cached EP type table. On a miss it loads the table from the database once
        /// and stores it under key 0, so later callers skip both the mutex and the database.
        /// </summary>
        public static EPTypeDataTable GetEPTypes()
        {
            //always check for unassigned value in dictionaries
            EPTypeDataTable dict = CDesignerBuffer.EPTypes.GetFromBuffer(0);

            if (dict == null)
            {
                epTypesMutex.WaitOne();

                try
                {
                    // The buffer is checked again after the mutex is taken because another thread
                    // may have filled it in the meantime; without this check, two threads that
                    // both missed would each fetch and add the table.
                    if ((dict = CDesignerBuffer.EPTypes.GetFromBuffer(0)) == null)
                    {
                        dict = FetchEPTypes();
                        CDesignerBuffer.EPTypes.AddToBuffer(dict, 0);
                    }
                }
                finally
                {
                    // Released in finally so an exception from FetchEPTypes cannot leave the mutex
                    // held; that exception reaches the caller and nothing is added to the buffer.
                    epTypesMutex.ReleaseMutex();
                }
            }

            return dict;
        }

        /// <summary>
        /// Reads every EP type row through the adapter's GetData and disposes the adapter before
        /// returning the table.
        /// </summary>
        private static EPTypeDataTable FetchEPTypes()
        {
            using (EPTypeTableAdapter eps = AdapterManager.Create<EPTypeTableAdapter>())
            {
                EPTypeDataTable epTypes = eps.GetData();
                return epTypes;
            }
        }

        public static EUpdateEPTypeResult UpdateEPType(string oldName, string newName)
        {
            epTypesMutex.WaitOne();

            // Any exception from the update or from the buffer clearing is turned into FAILURE;
            // the buffers are cleared only after the update call returns without error.
            try
            {
                using (EPTypeTableAdapter eps = AdapterManager.Create<EPTypeTableAdapter>())
                {
                    // The adapter query takes the new name first and the old name second.
                    eps.UpdateQuery(newName, oldName);
                }

                // Passes false because this thread already holds epTypesMutex; the next GetEPTypes
                // call reloads the renamed types.
                ClearEPTypesBuffer(false);
                // Passes true, so epExportOptionsMutex is taken while epTypesMutex is still held.
                eXPorter2Logic.reportExport.CExportReportManager.ClearEPOptionsBuffer(true);

                CManagerReport.ClearEPListBuffer_byUser(true);
                CManagerReport.ClearEPListBuffer(true);

                return EUpdateEPTypeResult.SUCCESS;
            }
            catch
            {
                //exception maybe: duplicated in dictionary, or db mismatch
                return EUpdateEPTypeResult.FAILURE;
            }
            finally
            {
                epTypesMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns false for any exception, and true after the delete and both buffer clears
        /// succeed.
        /// </summary>
        public static bool DeleteEPType(string epType)
        {
            epTypesMutex.WaitOne();

            try
            {
                using (EPTypeTableAdapter eps = AdapterManager.Create<EPTypeTableAdapter>())
                {
                    eps.DeleteQuery(epType);
                }

                ClearEPTypesBuffer(false);
                eXPorter2Logic.reportExport.CExportReportManager.ClearEPOptionsBuffer(true);

                return true;
            }
            catch
            {
                //exception maybe: db error, or demo
                return false;
            }
            finally
            {
                epTypesMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Only the EP type buffer is cleared after an insert; no export options or report buffers
        /// are touched.
        /// </summary>
        public static EAddEPTypeResult AddEPType(string name)
        {
            epTypesMutex.WaitOne();
            
            try
            {
                using (EPTypeTableAdapter eps = AdapterManager.Create<EPTypeTableAdapter>())
                {
                    eps.InsertQuery(name);
                }

                ClearEPTypesBuffer(false);

                return EAddEPTypeResult.SUCCESS;
            }
            catch
            {
                //exception maybe: duplicated in dictionary, or db mismatch
                return EAddEPTypeResult.FAILURE;
            }
            finally
            {
                epTypesMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Callers that already hold epTypesMutex pass false; other callers pass true so the clear
        /// does not run during a load or update.
        /// </summary>
        public static void ClearEPTypesBuffer(bool useMutex)
        {
            if (useMutex) epTypesMutex.WaitOne();
            CDesignerBuffer.EPTypes.Clear();
            if (useMutex) epTypesMutex.ReleaseMutex();
        }

        #endregion Methods
    }
}
