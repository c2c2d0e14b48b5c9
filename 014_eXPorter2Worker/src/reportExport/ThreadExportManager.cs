/*
 * Runs one report export on its own background thread and lets the creating thread poll its
 * progress, result and fatal error. WorkerThreadInfo builds a ThreadExportManager from a
 * WorkerThreadParams and starts its Work method on a new STA thread. Work runs in stages: an
 * optional count query, then an ExportListener, then ExportManager.ActualExport and an optional
 * HTML preview. It writes the EPExportResultSet back into the shared WorkerThreadParams before
 * setting done. The status flags and rowsCount are written by the worker thread and read by the
 * polling thread with no locking. ForceDispose sets a flag that only changes the log wording and
 * then aborts the thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using eXPorter2Utils;
using eXPorter2Configuration;
using eXPorter2DataSources;
using eXPorter2Utils.exportWriter;
using eXPorter2Common;

namespace eXPorter2Worker.reportExport
{
    public class ThreadExportManager
    {
        private WorkerThreadParams workerThreadParams;
        /// <summary>
        /// Last row count pushed by ExportManager through OnRowExported; GetStatus shows it in the
        /// fetching and saving messages.
        /// </summary>
        private int rowsCountPriv;
        /// <summary>
        /// Set only after epExportResultSet has been stored, so a caller that sees true can read
        /// the result set.
        /// </summary>
        private Boolean done;
        /// <summary>
        /// Together with isPreparingActualExport, lets exportStatus report a stage while
        /// exportManager is null, before ActualExport has an ExportManager to ask.
        /// </summary>
        private Boolean isExecutingCountQuery;
        private Boolean isPreparingActualExport;
        private ExportManager exportManager;
        /// <summary>
        /// Non-null after any non-abort exception in Work; IsBusy then returns false even though
        /// done stays false.
        /// </summary>
        private MyError fatalError;
        /// <summary>
        /// Set from the controlling thread by OnForceDispose; it only selects the "forced to abort"
        /// log text in the catch blocks.
        /// </summary>
        private Boolean forceDisposeInProgress;

        public int rowsCount
        {
            get
            {
                return this.rowsCountPriv;
            }
            private set
            {
                this.rowsCountPriv = value;
            }
        }

        public ThreadExportManager(WorkerThreadParams workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;
            this.rowsCount = 0;
        }

        public bool IsDone()
        {
            return this.done;
        }

        public MyError GetFatalError()
        {
            return this.fatalError;
        }

        /// <summary>
        /// Each stage has its own catch pair. A ThreadAbortException is rethrown automatically at
        /// the end of its catch block, so after an abort the later stages do not run even where the
        /// catch has no return. Ordinary exceptions set fatalError, log, force-dispose any
        /// ExportManager and return.
        /// </summary>
        public void Work()
        {
            // The impersonation scope covers the count query, the listener and the export, so all
            // database and file work runs under it.
            using (Impersonator impersonator = new Impersonator())
            {
                AllRecordsCount allRecordsCount = null;
                try
                {
                    // With a null countSql no count query runs, and allRecordsCount stays null in
                    // the final result set.
                    if (workerThreadParams.countSql != null)
                    {
                        isExecutingCountQuery = true;
                        allRecordsCount = CountQuery.GetRecordCount(
                            workerThreadParams.dsnName,
                            workerThreadParams.username,
                            workerThreadParams.password,
                            workerThreadParams.countSql,
                            workerThreadParams.epExportConf.anyDB);
                        // The preparing flag is raised before the counting flag is cleared, so a
                        // poller never sees both false in between and falls back to
                        // "Initializing."
                        isPreparingActualExport = true;
                        isExecutingCountQuery = false;
                    }
                }
                catch (ThreadAbortException e)
                {
                    try
                    {
                        //here, count query was aborted - just log it
                        MyError mr = new MyError(e);
                        ErrorLog_Imp elog = new ErrorLog_Imp();

                        mr.Msg = "Report thread aborted: " + mr.Msg;
                        elog.AddMessage(mr);
                    }catch{}
                }
                catch (Exception e)
                {
                    try
                    {
                        // Setting fatalError makes IsBusy return false, so the owner stops waiting
                        // for done.
                        this.fatalError = new MyError(e);
                        MyError mr = new MyError(e);
                        ErrorLog_Imp elog = new ErrorLog_Imp();

                        mr.Msg = "Report thread error (if dispose completes, there should be another msg below): " + mr.Msg;
                        elog.AddMessage(mr);

                        if (this.exportManager != null)
                        {
                            this.exportManager.ForceDispose();
                            this.exportManager = null;
                        }
                        elog.AddMessage("Dispose completed.");
                    }catch{}
                    // Stops here so no listener or export is started after a failed count query.
                    return;
                }

                // Set again because the count-query branch that also sets it is skipped when
                // countSql is null.
                isPreparingActualExport = true;

                ExportListener exportListener = null;
                try
                {
                    exportListener = new ExportListener(
                        workerThreadParams.exportOptions,
                        workerThreadParams.useSubtotals,
                        workerThreadParams.userToRunAt,
                        null
                        );
                }
                catch (ThreadAbortException e)
                {
                    try
                    {
                        MyError mr = new MyError(e);
                        ErrorLog_Imp elog = new ErrorLog_Imp();

                        mr.Msg = "Report thread aborted [2] (if dispose completes, there should be another msg below): " + mr.Msg;
                        elog.AddMessage(mr);

                        if (exportListener != null)
                        {
                            exportListener.Dispose();
                            exportListener = null;
                        }
                        elog.AddMessage("Dispose completed.");
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    try
                    {
                        this.fatalError = new MyError(e);
                        MyError mr = new MyError(e);
                        ErrorLog_Imp elog = new ErrorLog_Imp();

                        // When the owner has called ForceDispose, the resulting exception is
                        // logged as a forced abort rather than as a report error.
                        if (forceDisposeInProgress)
                        {
                            mr.Msg = "Report thread forced to abort [2]";
                        }
                        else
                        {
                            mr.Msg = "Report thread error [2] (if dispose completes, there should be another msg below): " + mr.Msg;
                        }
                        elog.AddMessage(mr);

                        if (this.exportManager != null)
                        {
                            this.exportManager.ForceDispose();
                            this.exportManager = null;
                        }
                        elog.AddMessage("Dispose completed.");
                    }
                    catch { }
                    return;
                }

                try
                {
                    // OnRowExported is passed as the row callback, so rowsCount follows
                    // ExportManager's progress while ActualExport runs.
                    exportManager = new ExportManager(
                        workerThreadParams.dsnName,
                        workerThreadParams.username,
                        workerThreadParams.password,
                        workerThreadParams.columnDescriptions,
                        exportListener,
                        OnRowExported);

                    EPExportConf epExportConf = workerThreadParams.epExportConf;

                    CRowExportedCountSet rowExportedCountSet = exportManager.ActualExport(
                       epExportConf.anyDB,
                       epExportConf.subtotalInfoList,
                       workerThreadParams.idReport,
                       workerThreadParams.sql,
                       workerThreadParams.sqlForDrilldown,
                       workerThreadParams.groupIDReportColumnList
                       );

                    // Results are read before Dispose. Clearing the field makes exportStatus fall
                    // back to the flags; isPreparingActualExport is still true, so the HTML step
                    // below shows as "Preparing to export."
                    List<SingleExportResult> results = exportManager.GetResults();
                    exportManager.Dispose();
                    exportManager = null;

                    string html = null;
                    if (workerThreadParams.generateHtml)
                    {
                        // Only the first result is previewed. A failure result leaves html null.
                        // An empty list throws here and lands in the error [3] catch, which sets
                        // fatalError.
                        SingleExportResult_Success r0 = results[0] as SingleExportResult_Success;
                        if (r0 != null)
                        {
                            // With zero rows exported and headers suppressed, a blank one-row grid
                            // is built instead of reading the file.
                            if (rowExportedCountSet != null &&
                                rowExportedCountSet.rowExportedCount != null &&
                                rowExportedCountSet.rowExportedCount.count == 0 &&
                                workerThreadParams.exportOptions != null &&
                                workerThreadParams.exportOptions.excelOptions != null &&
                                workerThreadParams.exportOptions.excelOptions.suppressHeaders)
                            {
                                // A null column list counts as one column. For example, with
                                // column 2 and 3 columns, the first row spans columns 2 to 4,
                                // followed by 3 empty cells on the configured row.
                                int numColumns = workerThreadParams.columnDescriptions != null ? workerThreadParams.columnDescriptions.Count : 1;
                                int topLeftColumn = workerThreadParams.exportOptions.excelOptions.column;
                                int topLeftRow = workerThreadParams.exportOptions.excelOptions.row;

                                HtmlStringBuilder builder = new HtmlStringBuilder();
                                HtmlPreviewBuilder.AddHtmlStart(builder, "");
                                HtmlPreviewBuilder.AddFirstRow(builder, topLeftColumn, topLeftColumn + numColumns - 1);
                                HtmlPreviewBuilder.AddRowStart(builder, topLeftRow);
                                for (int i = 0; i < numColumns; ++i)
                                {
                                    HtmlPreviewBuilder.AddCell(builder, "", true, null);
                                }//for
                                HtmlPreviewBuilder.AddRowEnd(builder);
                                HtmlPreviewBuilder.AddHtmlEnd(builder);
                                html = builder.builder.ToString();
                            }
                            else
                            {
                                // Otherwise the preview is rendered from the exported file,
                                // located through its path relative to the application directory,
                                // with the configured row passed minus one.
                                string absFilePath = r0.GetAbsFilePath(FolderManager.GetAppDirectory());
                                EPExportOptions exportOptions = workerThreadParams.exportOptions;
                                html = ExcelUtils.ExportToHtmlPreview(
                                   FolderManager.GetRelativePath(absFilePath),
                                   null,
                                   exportOptions.excelOptions.column,
                                   exportOptions.excelOptions.row - 1, null, null, true, "");
                            }//if
                        }
                    }

                    // The result set is stored before done is set. IsBusy reads done, so the
                    // reverse order could let the owner read a null result set.
                    workerThreadParams.epExportResultSet =
                        new EPExportResultSet(
                            rowExportedCountSet,
                            results,
                            allRecordsCount,
                            html);
                    this.done = true;
                }
                catch (ThreadAbortException e)
                {
                    try
                    {
                        MyError mr = new MyError(e);
                        ErrorLog_Imp elog = new ErrorLog_Imp();

                        if (forceDisposeInProgress)
                        {
                            mr.Msg = "Report thread forced to abort [3]";
                        }
                        else
                        {
                            mr.Msg = "Report thread aborted [3] (if dispose completes, there should be another msg below): " + mr.Msg;
                        }
                        elog.AddMessage(mr);

                        if (this.exportManager != null)
                        {
                            this.exportManager.ForceDispose();
                            this.exportManager = null;
                        }
                        elog.AddMessage("Dispose completed.");
                    }
                    catch { }
                }
                catch (Exception e)
                {
                    try
                    {
                        this.fatalError = new MyError(e);
                        MyError mr = new MyError(e);
                        ErrorLog_Imp elog = new ErrorLog_Imp();

                        mr.Msg = "Report thread error [3] (if dispose completes, there should be another msg below): " + mr.Msg;
                        elog.AddMessage(mr);

                        if (this.exportManager != null)
                        {
                            this.exportManager.ForceDispose();
                            this.exportManager = null;
                        }
                        elog.AddMessage("Dispose completed.");
                    }
                    catch { }
                }
            }//imp
        }//Work

        /// <summary>
        /// Row callback invoked by ExportManager; the int write is atomic, and the polling thread
        /// may read a slightly stale count.
        /// </summary>
        private void OnRowExported(int rowCount)
        {
            this.rowsCount = rowCount;
        }//OnRowExported

        /// <summary>
        /// Uses the live ExportManager status when one exists. Otherwise it returns
        /// executingCountQuery, then preparingActualExport, then null, which GetStatus shows as
        /// "Initializing."
        /// </summary>
        public ExportManager.EExportStatus? exportStatus
        {
            get
            {
                if (exportManager != null)
                {
                    return exportManager.GetExportStatus();
                }
                else
                {
                    if (isExecutingCountQuery)
                    {
                        return ExportManager.EExportStatus.executingCountQuery;
                    }
                    else
                    {
                        if (isPreparingActualExport)
                        {
                            return ExportManager.EExportStatus.preparingActualExport;
                        }
                        else
                        {
                            return null;
                        }
                    }//if
                }//if
            }
        }//exportStatus

        /// <summary>
        /// Must be called before the thread is aborted so the catch blocks pick the forced-abort
        /// wording; WorkerThreadInfo.ForceDispose does this.
        /// </summary>
        public void OnForceDispose()
        {
            this.forceDisposeInProgress = true;
        }//OnForceDispose
    }//class ThreadExportManager

    /// <summary>
    /// Everything one finished export hands back: row counts, per-file results, the optional total
    /// count and the optional HTML preview.
    /// </summary>
    public class EPExportResultSet
    {
        public AllRecordsCount allRecordsCount;
        public CRowExportedCountSet result;
        public List<SingleExportResult> results;
        public string html;

        public EPExportResultSet(CRowExportedCountSet result, List<SingleExportResult> results, AllRecordsCount allRecordsCount, string html)
        {
            this.result = result;
            this.results = results;
            this.allRecordsCount = allRecordsCount;
            this.html = html;
        }
    }//class EPExportResultSet

    /// <summary>
    /// Holds the inputs for Work and also carries its output: epExportResultSet is filled in by the
    /// worker thread and read by WorkerThreadInfo.GetResultSet.
    /// </summary>
    public class WorkerThreadParams
    {
        public string dsnName;
        public string username;
        public string password;

        public string sql;
        public string sqlForDrilldown;
        /// <summary>
        /// Null skips the count query entirely.
        /// </summary>
        public string countSql;

        public List<string> columnDescriptions;
        public EPExportOptions exportOptions;
        public Boolean useSubtotals;
        public string userToRunAt;

        public int? idReport { get; private set; }
        public EPExportConf epExportConf;
        public GroupIDReportColumnList groupIDReportColumnList { get; private set; }

        /// <summary>
        /// When false, no preview is built and html in the result set stays null.
        /// </summary>
        public Boolean generateHtml;
        /// <summary>
        /// Null until the export finishes successfully.
        /// </summary>
        public EPExportResultSet epExportResultSet;

        public WorkerThreadParams(
            string dsnName,
            string username,
            string password,

            string sql,
            string sqlForDrilldown,
            string countSql,

            List<string> columnDescriptions,
            EPExportOptions exportOptions,
            Boolean useSubtotals,
            string userToRunAt,

            EPExportConf epExportConf,
            Boolean generateHtml,

            int? idReport,
            GroupIDReportColumnList groupIDReportColumnList
            )
        {
            this.dsnName = dsnName;
            this.username = username;
            this.password = password;

            this.sql = sql;
            this.sqlForDrilldown = sqlForDrilldown;
            this.countSql = countSql;

            this.columnDescriptions = columnDescriptions;
            this.exportOptions = exportOptions;
            this.useSubtotals = useSubtotals;
            this.userToRunAt = userToRunAt;

            this.epExportConf = epExportConf;
            this.generateHtml = generateHtml;

            this.idReport = idReport;
            this.groupIDReportColumnList = groupIDReportColumnList;
        }
    }//class WorkerThreadParams

    /// <summary>
    /// One instance per running export; the constructor starts the thread, so the instance is live
    /// from creation until Dispose.
    /// </summary>
    public class WorkerThreadInfo : IDisposable
    {
        public Thread thread;
        public ThreadExportManager threadExportManager;
        public WorkerThreadParams workerThreadParams;

        public WorkerThreadInfo(WorkerThreadParams workerThreadParams)
        {
            this.workerThreadParams = workerThreadParams;

            this.threadExportManager = new ThreadExportManager(workerThreadParams);
            ThreadStart start = new ThreadStart(this.threadExportManager.Work);
            this.thread = new Thread(start);

            // A background thread does not keep the process alive on shutdown.
            this.thread.IsBackground = true;
            this.thread.Name = Containers.epExportWorkerThreadName;
            // Copies the creator's cultures so number and date formatting on the worker match the
            // caller's.
            this.thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            this.thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;
            // Apartment state must be set before Start; it cannot be changed on a running thread.
            this.thread.SetApartmentState(System.Threading.ApartmentState.STA);
            // The copy is keyed by the new thread's id and made before Start, so it exists when
            // Work begins.
            Containers.MakeCopyOfSessionAndContextForThread(this.thread.ManagedThreadId);
            this.thread.Start();
        }

        /// <summary>
        /// Returns false both on success (done) and on error (fatalError). After an abort neither
        /// is set, so it stays true; IsAlive tells that case apart.
        /// </summary>
        public Boolean IsBusy()
        {
            return !this.threadExportManager.IsDone() && this.threadExportManager.GetFatalError() == null;
        }

        public MyError GetFatalError()
        {
            return this.threadExportManager.GetFatalError();
        }

        public Boolean IsAlive()
        {
            return this.thread.IsAlive;
        }

        /// <summary>
        /// Maps the stage to a message. For example, fetching with rowsCount 1200 gives "Fetching
        /// rows: 1200."; a null status gives "Initializing."
        /// </summary>
        public string GetStatus()
        {
            ExportManager.EExportStatus? exportStatus = this.threadExportManager.exportStatus;
            int rowsCount = this.threadExportManager.rowsCount;

            if (exportStatus != null)
            {
                switch (exportStatus)
                {
                    case ExportManager.EExportStatus.executingCountQuery:
                        return "Counting all rows.";
                    case ExportManager.EExportStatus.preparingActualExport:
                        return "Preparing to export.";
                    case ExportManager.EExportStatus.preparing:
                        return "Preparing to connect.";
                    case ExportManager.EExportStatus.connecting:
                        return "Connecting.";
                    case ExportManager.EExportStatus.executingQuery:
                        return "Executing query.";
                    case ExportManager.EExportStatus.fetching:
                        return string.Format("Fetching rows: {0}.", rowsCount);
                    case ExportManager.EExportStatus.finishing:
                        return string.Format("Saving data. Rows fetched: {0}.", rowsCount);
                }
            }
            return "Initializing.";
        }

        public EPExportResultSet GetResultSet()
        {
            return workerThreadParams.epExportResultSet;
        }

        /// <summary>
        /// The flag is raised before Dispose aborts the thread, so the worker's catch blocks
        /// already see it when the abort arrives.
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
        /// Abort raises ThreadAbortException inside Work, where the catch for the current stage
        /// logs and force-disposes the ExportManager. threadExportManager is null afterwards, so
        /// IsBusy, GetStatus and GetFatalError need a live instance.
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
    }//class WorkerThreadInfo

    /// <summary>
    /// Pairs the database handle with the subtotal definitions; Work uses anyDB for both the count
    /// query and the export.
    /// </summary>
    public class EPExportConf
    {
        public AnyDB anyDB;
        public List<SubtotalInfo> subtotalInfoList;

        public EPExportConf(AnyDB anyDB, List<SubtotalInfo> subtotalInfoList)
        {
            this.anyDB = anyDB;
            this.subtotalInfoList = subtotalInfoList;
        }
    }//class EPExportConf
}//eXPorter2Worker.reportExport
