/*
 * Reads and edits user process definitions, which are either DLL or EXE entries, together with
 * their ordered parameters. Reads go through CDesignerBuffer caches with a check, lock, check
 * pattern: the whole process list is stored under key 0 and parameter tables are stored per
 * process id. Each write holds processesMutex inside a TransactionReference, and the update
 * methods also hold lpProcessParamsMutex. Every write clears the affected caches before it
 * commits. Write methods return null on success and a MyError that wraps any exception on failure,
 * after rolling back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Data;
using System.Data.SqlClient;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Utils;
using eXPorter2Common;

namespace eXPorter2DataAccess
{
    public class CManagerProcesses
    {

        /// <summary>
        /// Guards the cached process list and serializes all process writes in this class.
        /// </summary>
        private static Mutex processesMutex = new Mutex();
        /// <summary>
        /// Guards the per-process parameter cache. Update methods always take it after
        /// processesMutex, in that order.
        /// </summary>
        public static Mutex lpProcessParamsMutex = new Mutex();

        public static ds1.ProcessDataTable GetProcesses()
        {
            // The whole process list lives under the single key 0.
            ds1.ProcessDataTable tProcesses = CDesignerBuffer.Processes.GetFromBuffer(0);
            if (tProcesses == null)
            {
                processesMutex.WaitOne();
                try
                {
                    // Checked again under the lock because another thread may have loaded the list
                    // while this one waited.
                    tProcesses = CDesignerBuffer.Processes.GetFromBuffer(0);
                    if (tProcesses == null)
                    {
                        tProcesses = FetchProcesses();
                        CDesignerBuffer.Processes.AddToBuffer(tProcesses, 0);
                    }
                }
                finally
                {
                    processesMutex.ReleaseMutex();
                }
            }
            return tProcesses;
        }

        private static ds1.ProcessDataTable FetchProcesses()
        {
            using (ProcessTableAdapter ad = AdapterManager.Create<ProcessTableAdapter>())
            {
                ds1.ProcessDataTable td = ad.GetData();
                return td;
            }

        }

        /// <summary>
        /// Callers that already hold processesMutex pass false; DeleteProcess and the add and
        /// update methods all do.
        /// </summary>
        private static void ClearProcessesBuffer(bool useMutex)
        {
            if (useMutex) processesMutex.WaitOne();
            CDesignerBuffer.Processes.Clear();
            if (useMutex) processesMutex.ReleaseMutex();
        }

        /// <summary>
        /// Runs without a TransactionReference. The list cache is cleared only if the delete query
        /// succeeds, and the finally block releases the mutex on both paths. The parameter cache
        /// for idProcess is left untouched.
        /// </summary>
        public static MyError DeleteProcess(int idProcess)
        {
            processesMutex.WaitOne();
            try
            {
                using (ProcessTableAdapter ad = AdapterManager.Create<ProcessTableAdapter>())
                {
                    ad.DeleteQuery(idProcess);
                }

                ClearProcessesBuffer(false);
            }
            catch (Exception ex)
            {
                return new MyError(ex);
            }
            finally
            {
                processesMutex.ReleaseMutex();
            }

            return null;
        }

        /// <summary>
        /// Inserts the process row, then one parameter row per list entry. Everything runs in one
        /// transaction, so a failing parameter insert rolls back the process row as well.
        /// </summary>
        public static MyError AddProcessDll(string name, string programName, string className, string functionName, bool createsFile, List<CProcessParam> paramList, string userName)
        {

            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    // WaitOne sits inside the try, so the finally block releases the mutex
                    // whichever way the block exits.
                    processesMutex.WaitOne();
                    int idProcess;
                    using (ProcessTableAdapter ad = AdapterManager.Create<ProcessTableAdapter>())
                    {
                        // A name that already returns rows is rejected before anything is
                        // inserted; the exception ends up as the returned MyError.
                        if (ad.GetDataByName(name).Count > 0) throw new Exception("The specified User Process name is already taken.");
                        object o = ad.ScalarInsertQueryForDll(name, programName, className, functionName, userName, createsFile);
                        // The scalar insert returns the new id as an object; going through
                        // ToString lets int.Parse accept whatever numeric type the query yields.
                        idProcess = int.Parse(o.ToString());
                    }

                    if (paramList != null && paramList.Count > 0)
                    {
                        using (ProcessParamTableAdapter ad = AdapterManager.Create<ProcessParamTableAdapter>())
                        {
                            // The loop index becomes the stored parameter position, so a list of
                            // three entries is written as positions 0, 1 and 2 in list order.
                            for (short i = 0; i < paramList.Count; i++)
                            {
                                CProcessParam pParam = paramList[i];
                                string defValue = pParam.DefaultValue;
                                if (defValue != null)
                                {
                                    defValue = defValue.Trim();
                                    // Trimming turns a whitespace-only default into an empty
                                    // string, which is stored as null; for example, "  " becomes
                                    // null and " x " becomes "x".
                                    if (defValue.Length == 0) defValue = null;
                                }
                                string fileFilter = null;
                                // A file filter is stored only for parameters with Find set; all
                                // others get null.
                                if (pParam.Find) fileFilter = pParam.FileFilter.Trim();

                                ad.InsertQuery(idProcess, i, pParam.ParamName, pParam.Required, defValue, fileFilter);
                            }
                        }
                    }



                    // The cache is cleared while the mutex is still held, so the next GetProcesses
                    // reloads the list with the new process included.
                    ClearProcessesBuffer(false);


                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    processesMutex.ReleaseMutex();
                }
            }
            return null;
        }

        /// <summary>
        /// Same steps as AddProcessDll, but only the name, program and user are stored for the
        /// process row.
        /// </summary>
        public static MyError AddProcessExe(string name, string programName, List<CProcessParam> paramList, string userName)
        {

            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    processesMutex.WaitOne();
                    int idProcess;
                    using (ProcessTableAdapter ad = AdapterManager.Create<ProcessTableAdapter>())
                    {
                        if (ad.GetDataByName(name).Count > 0) throw new Exception("The specified User Process name is already taken.");
                        object o = ad.ScalarInsertQueryForExe(name, programName, userName);
                        idProcess = int.Parse(o.ToString());
                    }

                    if (paramList != null && paramList.Count > 0)
                    {
                        using (ProcessParamTableAdapter ad = AdapterManager.Create<ProcessParamTableAdapter>())
                        {
                            for (short i = 0; i < paramList.Count; i++)
                            {
                                CProcessParam pParam = paramList[i];
                                string defValue = pParam.DefaultValue;
                                if (defValue != null)
                                {
                                    defValue = defValue.Trim();
                                    if (defValue.Length == 0) defValue = null;
                                }
                                string fileFilter = null;
                                if (pParam.Find) fileFilter = pParam.FileFilter.Trim();

                                ad.InsertQuery(idProcess, i, pParam.ParamName, pParam.Required, defValue, fileFilter);
                            }
                        }
                    }

                    // Clears the same process list cache as the DLL path; this wrapper only
                    // forwards to ClearProcessesBuffer.
                    ClearBuffersAfterProcessDeletion(false);                    

                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    processesMutex.ReleaseMutex();
                }
            }
            return null;
        }



        /// <summary>
        /// Public entry for clearing the process list; pass true when the caller does not already
        /// hold processesMutex.
        /// </summary>
        public static void ClearBuffersAfterProcessDeletion(bool useMutexes)
        {
            ClearProcessesBuffer(useMutexes);
        }

        /// <summary>
        /// Updates the process row and, when a non-empty list is given, replaces all of its
        /// parameters. A null or empty list leaves the existing parameters unchanged.
        /// </summary>
        public static MyError UpdateProcessDll(int idProcess, string name, string programName, string className, string functionName, bool createsFile, List<CProcessParam> paramList)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    processesMutex.WaitOne();
                    lpProcessParamsMutex.WaitOne();
                    using (ProcessTableAdapter ad = AdapterManager.Create<ProcessTableAdapter>())
                    {
                        // The name is rejected only if some row already has it and the process's
                        // current name differs ignoring case. Example: renaming process 5 from
                        // "Export" to "export" passes; renaming it to "Import" while another
                        // process is called "Import" throws. If idProcess has no row, the [0]
                        // indexer throws and the call returns a MyError.
                        if (ad.GetDataByName(name).Count > 0 && ad.GetDataByIDProcess(idProcess)[0].Name.ToLower() != name.ToLower()) throw new Exception("The specified User Process name is already taken.");
                        ad.UpdateQueryForDll(name, programName, className, functionName, createsFile, idProcess);
                    }

                    if (paramList != null && paramList.Count > 0)
                    {
                        using (ProcessParamTableAdapter ad = AdapterManager.Create<ProcessParamTableAdapter>())
                        {
                            // Existing parameters are deleted first, then the list is reinserted
                            // with positions starting again at 0.
                            ad.DeleteQuery(idProcess);
                            for (short i = 0; i < paramList.Count; i++)
                            {
                                CProcessParam pParam = paramList[i];
                                string defValue = pParam.DefaultValue;
                                if (defValue != null)
                                {
                                    defValue = defValue.Trim();
                                    if (defValue.Length == 0) defValue = null;
                                }
                                string fileFilter = null;
                                if (pParam.Find) fileFilter = pParam.FileFilter.Trim();
                                ad.InsertQuery(idProcess, i, pParam.ParamName, pParam.Required, defValue, fileFilter);
                            }
                        }
                    }

                    // Both caches are cleared because the name and the parameters may both have
                    // changed.
                    ClearProcessesBuffer(false);
                    ClearLPProcessParamsBuffer(false, idProcess);

                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    // Releases both mutexes taken at the start of the try.
                    processesMutex.ReleaseMutex();
                    lpProcessParamsMutex.ReleaseMutex();
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike UpdateProcessDll, the parameter delete runs on every call, so a null or empty
        /// list leaves the process with no parameters.
        /// </summary>
        public static MyError UpdateProcessExe(int idProcess, string name, string programName, List<CProcessParam> paramList)
        {
            using (TransactionReference tr = new TransactionReference())
            {
                try
                {
                    processesMutex.WaitOne();
                    lpProcessParamsMutex.WaitOne();
                    using (ProcessTableAdapter ad = AdapterManager.Create<ProcessTableAdapter>())
                    {
                        if (ad.GetDataByName(name).Count > 0 && ad.GetDataByIDProcess(idProcess)[0].Name.ToLower() != name.ToLower()) throw new Exception("The specified User Process name is already taken.");
                        ad.UpdateQueryForExe(name, programName, idProcess);
                    }

                    using (ProcessParamTableAdapter ad = AdapterManager.Create<ProcessParamTableAdapter>())
                    {
                        ad.DeleteQuery(idProcess);
                        if (paramList != null && paramList.Count > 0)
                            for (short i = 0; i < paramList.Count; i++)
                            {
                                CProcessParam pParam = paramList[i];
                                string defValue = pParam.DefaultValue;
                                if (defValue != null)
                                {
                                    defValue = defValue.Trim();
                                    if (defValue.Length == 0) defValue = null;
                                }
                                string fileFilter = null;
                                if (pParam.Find) fileFilter = pParam.FileFilter.Trim();

                                ad.InsertQuery(idProcess, i, pParam.ParamName, pParam.Required, defValue, fileFilter);
                            }
                    }

                    ClearProcessesBuffer(false);
                    ClearLPProcessParamsBuffer(false, idProcess);

                    tr.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    tr.RollbackIfOwner();
                    return new MyError(ex);
                }
                finally
                {
                    processesMutex.ReleaseMutex();
                    lpProcessParamsMutex.ReleaseMutex();
                }
            }
            return null;
        }

        /// <summary>
        /// Per-process parameter cache using the same check, lock, check pattern as GetProcesses,
        /// but under lpProcessParamsMutex only.
        /// </summary>
        public static ds1.ProcessParamDataTable GetLPProcessParams(int idProcess)
        {
            ds1.ProcessParamDataTable tProcessParams = CDesignerBuffer.ProcessParams.GetFromBuffer(idProcess);
            if (tProcessParams == null)
            {
                lpProcessParamsMutex.WaitOne();
                try
                {
                    tProcessParams = CDesignerBuffer.ProcessParams.GetFromBuffer(idProcess);
                    if (tProcessParams == null)
                    {
                        tProcessParams = FetchLPProcessParams(idProcess);
                        CDesignerBuffer.ProcessParams.AddToBuffer(tProcessParams, idProcess);
                    }
                }
                finally
                {
                    lpProcessParamsMutex.ReleaseMutex();
                }
            }
            return tProcessParams;
        }

        private static ds1.ProcessParamDataTable FetchLPProcessParams(int idProcess)
        {
            using (ProcessParamTableAdapter ad = AdapterManager.Create<ProcessParamTableAdapter>())
            {
                ds1.ProcessParamDataTable td = ad.GetDataByIDProcess(idProcess);
                return td;
            }
        }

        /// <summary>
        /// Removes only the entry for idProcess; other processes stay cached.
        /// </summary>
        public static void ClearLPProcessParamsBuffer(bool useMutex, int idProcess)
        {
            if (useMutex) lpProcessParamsMutex.WaitOne();
            CDesignerBuffer.ProcessParams.Clear(new[] { idProcess });
            if (useMutex) lpProcessParamsMutex.ReleaseMutex();
        }

        /// <summary>
        /// Queried on every call, with no caching; returns the LP list rows that reference
        /// idProcess.
        /// </summary>
        public static dsViewLP.ViewLPListDataTable GetLPsUsingProcess(int idProcess)
        {
            using (eXPorter2DataSets.dsViewLPTableAdapters.ViewLPListTableAdapter ad = AdapterManager.Create<eXPorter2DataSets.dsViewLPTableAdapters.ViewLPListTableAdapter>())
            {
                return ad.GetDataByByIDProcess(idProcess);
            }
        }

    }
}
