/*
 * Runs the export of an LP conversion step for a preview on a background thread.
 * WorkerThreadInfo_Chart starts the thread as soon as it is constructed.
 * ThreadLPPreview_Chart.Work calls LPExportManager.ExportLineProcessConvert under an Impersonator
 * and writes the results into the shared WorkerThreadParams_Chart. The caller polls IsBusy and
 * GetFatalError, reads the results through GetChartInfo, and Dispose aborts the thread.
 */
using System;
using eXPorter2Utils;
using eXPorter2Common;
using System.Drawing.Imaging;
using System.Threading;
using eXPorter2Configuration;
using eXPorter2Logic.lp;

namespace eXPorter2Logic.lpExport
{
    /// <summary>
    /// Holds the worker's state: done is set after a successful export, and fatalError after any
    /// exception other than an abort. Both are written by the worker thread and read by the polling
    /// thread.
    /// </summary>
    class ThreadLPPreview_Chart
    {
        WorkerThreadParams_Chart workerThreadParams;

        bool done;
        MyError fatalError;

        public ThreadLPPreview_Chart(WorkerThreadParams_Chart workerThreadParams)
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

        /// <summary>
        /// Logging inside both catch blocks has its own empty catch, so Work never throws. An abort
        /// is only logged: done and fatalError stay unset.
        /// </summary>
        public void Work()
        {
            using (Impersonator imp = new Impersonator())
            {
                try
                {
                    // The out arguments are fields of the shared parameter object, so the results
                    // land where GetChartInfo reads them.
                    workerThreadParams.absFilePath = LPExportManager.ExportLineProcessConvert(workerThreadParams.lpLineProcessConvert,
                            out workerThreadParams.orgFileName,
                            out workerThreadParams.exportResult,
                            workerThreadParams.username);

                    done = true;
                }
                catch (ThreadAbortException threadEx)
                {
                    try
                    {
                        MyError myError = new MyError(threadEx);
                        ErrorLog_Imp errorLog = new ErrorLog_Imp();
                        myError.Msg = "LP Preview thread aborted: " + myError.Msg;
                        errorLog.AddMessage(myError);
                    }
                    catch
                    {
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The caller gets an unprefixed MyError, while a second copy with the "LP
                        // Preview thread error" prefix goes to the log.
                        this.fatalError = new MyError(ex);
                        MyError myError = new MyError(ex);
                        ErrorLog_Imp errorLog = new ErrorLog_Imp();
                        myError.Msg = "LP Preview thread error: " + myError.Msg;
                        errorLog.AddMessage(myError);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }

    /// <summary>
    /// Carries the inputs (conversion step and user name) to the worker thread and the outputs
    /// (file path, original name and result) back to the caller.
    /// </summary>
    public class WorkerThreadParams_Chart
    {
        public LPLineProcessConvert lpLineProcessConvert;
        public string username;

        public String absFilePath;
        public string orgFileName;
        public CLPStepExportResult exportResult;

        public WorkerThreadParams_Chart(LPLineProcessConvert lpLineProcessConvert, String username)
        {
            this.lpLineProcessConvert = lpLineProcessConvert;
            this.username = username;
        }
    }

    public class WorkerThreadInfo_Chart : IDisposable
    {
        public Thread thread;
        ThreadLPPreview_Chart threadManager;

        public WorkerThreadParams_Chart workerThreadParams;

        public WorkerThreadInfo_Chart(WorkerThreadParams_Chart workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;

            this.threadManager = new ThreadLPPreview_Chart(workerThreadParams);

            ThreadStart ts = new ThreadStart(threadManager.Work);
            this.thread = new Thread(ts);
            // A background thread does not keep the process alive. The creator's cultures are
            // copied so texts and formats match the caller, and the thread runs in an STA
            // apartment.
            this.thread.IsBackground = true;
            this.thread.Name = "Chart Preview Worker Thread";
            this.thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            this.thread.SetApartmentState(ApartmentState.STA);

            this.thread.Start();
        }

        /// <summary>
        /// Stays true until the export finishes or a fatal error is recorded. After an abort
        /// neither is set, so IsBusy stays true and only IsAlive shows that the thread has stopped.
        /// </summary>
        public bool IsBusy()
        {
            return !threadManager.IsDone() && threadManager.GetFatalError() == null;
        }

        public MyError GetFatalError()
        {
            return threadManager.GetFatalError();
        }

        public bool IsAlive()
        {
            return this.thread.IsAlive;
        }

        /// <summary>
        /// The values are meaningful only after IsBusy turns false with no fatal error; before that
        /// they can still be null.
        /// </summary>
        public void GetChartInfo(
            out String absFilePath,
            out string orgFileName,
            out CLPStepExportResult exportResult)
        {
            absFilePath = this.workerThreadParams.absFilePath;
            orgFileName = this.workerThreadParams.orgFileName;
            exportResult = this.workerThreadParams.exportResult;
        }

        /// <summary>
        /// Aborts the thread and clears the references. A second call does nothing, because thread
        /// is then null.
        /// </summary>
        public void Dispose()
        {
            if (this.thread != null)
            {
                this.thread.Abort();
                this.thread = null;
            }
            this.threadManager = null;
        }
    }
}
