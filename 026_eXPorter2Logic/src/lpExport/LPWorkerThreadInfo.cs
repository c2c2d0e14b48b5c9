/*
 * Runs one linked-process export on its own background STA thread and queues JavaScript snippets
 * for a poller to fetch bit by bit. The constructor sets three callbacks on the shared params and
 * then builds the LPThreadExportManager with them. It copies the caller's culture and
 * session/context to the new thread and starts the manager's Work method there. The worker's
 * callbacks add to the actions list under a lock. GetNewActions hands out only the entries added
 * since its last call. Status, fatal error and result set are read from the manager or the params,
 * and Dispose aborts the thread.
 */
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web;

namespace eXPorter2Logic.lpExport
{
    public class LPWorkerThreadInfo : IDisposable
    {
        public Thread thread;
        public LPThreadExportManager threadExportManager;
        /// <summary>
        /// Entries are only ever appended, never removed; nextActionToFlushIndex marks how far they
        /// have been handed out.
        /// </summary>
        private List<String> actions = new List<String>();
        public LPWorkerThreadParams workerThreadParams;
        /// <summary>
        /// Filled by OnLPStepFinished as each step ends on the worker thread.
        /// </summary>
        public List<CLPStepExportResult> lpStepExportResultListSoFar = new List<CLPStepExportResult>();

        /// <summary>
        /// Stays between 0 and actions.Count, and only moves forward in GetNewActions.
        /// </summary>
        private int nextActionToFlushIndex = 0;

        public LPWorkerThreadInfo(LPWorkerThreadParams workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;
            // The callbacks are set before the params go to the manager and before the thread
            // starts.
            workerThreadParams.onLineExportedDelegate = OnLineExported;
            // When scripts are not allowed the delegate is left null, so OnScript is never wired
            // in.
            workerThreadParams.onScriptDelegate = workerThreadParams.canExecuteScripts ? (LPExportManager.OnScriptDelegate)OnScript : null;            
            workerThreadParams.onLPStepExportResult = OnLPStepFinished;
            threadExportManager = new LPThreadExportManager(workerThreadParams);

            ThreadStart threadStart = new ThreadStart(threadExportManager.Work);
            this.thread = new Thread(threadStart);
            this.thread.IsBackground = true;
            this.thread.Name = Containers.lpExportWorkerThreadName;

            //setup the culture
            this.thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            this.thread.SetApartmentState(ApartmentState.STA);
            // The copy is keyed by the new thread's managed id and made before Start, so it exists
            // by the time Work runs.
            Containers.MakeCopyOfSessionAndContextForThread(this.thread.ManagedThreadId);
            this.thread.Start();
        }


        private void OnLineExported(int lineIndex, int lineCount, String text, String jsObjectName)
        {
            // Progress is queued only when a JavaScript object name is given.
            if (jsObjectName != null && jsObjectName.Length > 0)
            {
                // Integer division truncates: lineIndex 2 of lineCount 4 gives 300/4 = 75, index 0
                // of 3 gives 33, and lineCount 0 gives null.
                int? progressBarPercent = (lineCount <= 0) ? null : (int?)(((lineIndex + 1) * 100) / lineCount);
                lock (this.actions)
                {
                    // The text is escaped before being placed inside the single-quoted JavaScript
                    // string.
                    this.actions.Add(String.Format("{0}AddLine('{1}. {2}');", jsObjectName, lineIndex + 1, Common.EscapeValueForJavascript(text)));
                    this.actions.Add(String.Format("{0}UpdatePercent({1});", jsObjectName, progressBarPercent.HasValue ? progressBarPercent.Value.ToString() : "null"));
                }
            }
        }

        private void OnScript(string javascript)
        {
            lock (this.actions)
            {
                this.actions.Add(javascript);
            }
        }

        private void OnLPStepFinished(CLPStepExportResult lpStepExportResult)
        {
            this.lpStepExportResultListSoFar.Add(lpStepExportResult);
        }

        public String GetNewActions()
        {
            lock (this.actions)
            {
                // Returns null rather than an empty string when nothing new has arrived.
                if (this.actions.Count > this.nextActionToFlushIndex)
                {
                    StringBuilder sb = new StringBuilder();
                    while (this.nextActionToFlushIndex < this.actions.Count)
                    {
                        sb.AppendLine(this.actions[this.nextActionToFlushIndex]);
                        this.nextActionToFlushIndex++;
                    }
                    return sb.ToString();
                }
            }

            return null;
        }

        public bool IsBusy()
        {
            // A fatal error ends the busy state even if the manager does not report being done.
            return (!this.threadExportManager.IsDone() && this.threadExportManager.GetFatalError() == null);
        }

        public MyError GetFatalError()
        {
            return this.threadExportManager.GetFatalError();
        }

        public bool IsAlive()
        {
            return this.thread.IsAlive;
        }

        public LPExportResultSet GetResultSet()
        {
            return this.workerThreadParams.lpExportResultSet;
        }

        /// <summary>
        /// Lets the manager react to being disposed before the thread is aborted.
        /// </summary>
        public void ForceDispose()
        {
            if (this.threadExportManager != null)
            {
                this.threadExportManager.OnForceDispose();
            }
            this.Dispose();
        }

        /// <summary>
        /// A second call does nothing, because both fields are already null.
        /// </summary>
        public void Dispose()
        {
            if (this.thread != null)
            {
                this.thread.Abort();
                this.thread = null;
            }
            this.threadExportManager = null;
        }
    }
}
