/*
 * Runs one LP export on a worker thread under an impersonated identity and exposes its outcome
 * through polling methods. Work builds an LPExportManager from the params, runs ActualExport,
 * stores the results back into the same params object and sets done. On failure it logs the error
 * and force-disposes the export manager instead. IsDone turns true only on success, and
 * GetFatalError is set only for ordinary exceptions. OnForceDispose just raises a flag that Work
 * reads when an abort arrives.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2Utils.exportWriter;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using System.Transactions;
using eXPorter2Configuration;
using eXPorter2Utils;
using eXPorter2Common;
using eXPorter2Logic.sql;

namespace eXPorter2Logic.lpExport
{
    public class LPThreadExportManager
    {
        LPWorkerThreadParams workerThreadParams;

        /// <summary>
        /// Set only at the end of a successful Work; it stays false after an abort or an error.
        /// </summary>
        private bool done = false;
        private LPExportManager lpExportManager;

        //if fatalError != null, export failed
        private MyError fatalError = null;
        /// <summary>
        /// Read only in the ThreadAbortException handler, to choose which message is logged.
        /// </summary>
        private bool forceDisposeInProgress = false;

        public LPThreadExportManager(LPWorkerThreadParams workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;
        }

        public bool IsDone()
        {
            return done;
        }

        public MyError GetFatalError()
        {
            return fatalError;
        }

        public void Work()
        {
            using (new Impersonator())
            {
                try
                {
                    
                    eXPorter2Worker.reportExport.LPForKpiParam lpForKpiParam = null;
                    if (workerThreadParams.kpiInitExportEPInfo != null)
                    {
                        // KPI parameters are built only when KPI init info was supplied; otherwise
                        // null is passed on.
                        lpForKpiParam = eXPorter2Worker.reportExport.LPForKpiParam.CreateForKpiInit(workerThreadParams.kpiInitExportEPInfo);
                    }
                    lpExportManager = new LPExportManager(
                        workerThreadParams.lpLineSet,
                        workerThreadParams.lpVariableSetList,
                        workerThreadParams.onLineExportedDelegate,
                        workerThreadParams.onScriptDelegate,
                        workerThreadParams.onLPStepExportResult,
                        workerThreadParams.lpName, 
                        workerThreadParams.jsObjectName,
                        lpForKpiParam);

                    
                    List<CLPStepExportResult> lpExportResults = lpExportManager.ActualExport();
                    // Results are handed back through the params object rather than a return
                    // value.
                    workerThreadParams.lpExportResultSet = new LPExportResultSet(lpExportResults);

                    lpExportManager.Dispose();
                    // Set to null after the normal Dispose, so the catch blocks cannot
                    // force-dispose it again. If Dispose itself throws, the field is still set and
                    // the handler calls ForceDispose.
                    lpExportManager = null;
                    done = true;
                }
                catch (ThreadAbortException threadAbortException)
                {
                    //thread aborted, for example row with SystemOperations type was detected, or thread forced to end
                    try
                    {
                        // The abort path leaves fatalError null, so afterwards IsDone is false and
                        // GetFatalError is null. The empty catch keeps a failure in logging or
                        // ForceDispose from escaping the handler.
                        MyError error = new MyError(threadAbortException);
                        ErrorLog_Imp errorLog_imp = new ErrorLog_Imp();
                        if (this.forceDisposeInProgress)
                        {
                            error.Msg = "Thread forced to abort";
                        }
                        else
                        {
                            error.Msg = "Thread aborted (if dispose completes, there should be another msg below): " + error.Msg;
                        }
                        errorLog_imp.AddMessage(error);
                        if (this.lpExportManager != null)
                        {
                            this.lpExportManager.ForceDispose();
                            this.lpExportManager = null;
                        }
                        errorLog_imp.AddMessage("Dispose completed.");
                    }
                    catch { }
                }
                catch (Exception exception)
                {
                    //other exceptions
                    try
                    {
                        // Only this path records fatalError. A separate MyError is prefixed and
                        // logged, so the stored error keeps its original message.
                        this.fatalError = new MyError(exception);
                        MyError error = new MyError(exception);
                        ErrorLog_Imp errorLog_imp = new ErrorLog_Imp();
                        error.Msg = "Thread error (if dispose completes, there should be another msg below): " + error.Msg;
                        errorLog_imp.AddMessage(error);
                        if (this.lpExportManager != null)
                        {
                            this.lpExportManager.ForceDispose();
                            this.lpExportManager = null;
                        }
                        errorLog_imp.AddMessage("Dispose completed.");
                    }
                    catch { }
                }
            }
        }

        public void OnForceDispose()
        {
            this.forceDisposeInProgress = true;
        }
    }
}
