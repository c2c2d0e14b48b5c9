/*
 * Runs one scheduled export job. SchedulerLib.Work takes a named global mutex so that runs started
 * through it do not overlap, then builds a ScheduleWorker and calls its Work. Work checks the
 * license, reads the LP name and user from the schedule row, and picks the schedule instance that
 * is due now. It then sets process-wide static state, runs the LP export through LPExportManager
 * and passes the step results to SaveResults, which inserts or updates one result row per schedule
 * instance. The shared context and session containers are cleared before and after a run, and
 * every message goes to both the console and a DetailedLog through SchedulerLog.
 */
using System;
using System.Collections.Generic;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2Configuration;
using eXPorter2Utils.exportWriter;

namespace eXPorter2Scheduler
{
    /// <summary>
    /// Does a single run for one schedule id; the constructor prepares shared state and Work
    /// performs the run, so each run creates a new instance.
    /// </summary>
    public class ScheduleWorker
    {
        private int idSchedule;
        /// <summary>
        /// Filled by OnLineExported as lines are exported; each entry is prefixed with a 1-based
        /// line number.
        /// </summary>
        private List<string> messages = new List<string>();

        /// <summary>
        /// A separate SchedulerLog from the one SchedulerLib.Work creates, so worker messages and
        /// start/stop messages go through different DetailedLog instances.
        /// </summary>
        private SchedulerLog log;

        public ScheduleWorker(int idSchedule)
        {
            this.log = new SchedulerLog();
            log.AddMessage("[Scheduler] Starting scheduled task. "
                + "(IDSchedule = " + idSchedule + ") "
                + log.PrintFullDateTime());

            this.idSchedule = idSchedule;

            // Clearing here means a run starts with empty containers even when an earlier run
            // returned early and skipped the ClearAll at the end of Work.
            this.ClearAll();
            eXPorter2Worker.reportExport.ExcelUtils.LoadExcelSettings();
        }

        public void Work()
        {
            log.AddMessage("[Scheduler] Checking license.");
            LicenseManager lm = new LicenseManager();
            int? pos;
            eXPorter2Common.ELicenseStatus licStatus = lm.CheckLic(out pos);
            // Only Full and LimitedExport allow a run; any other license status ends Work before
            // the database is touched.
            if (licStatus != eXPorter2Common.ELicenseStatus.Full && licStatus != eXPorter2Common.ELicenseStatus.LimitedExport)
            {
                log.AddMessage("[Scheduler] License not valid. Aborting.");
                return;
            }

            string lpName;
            string userName;
            using (var adapterSchedule = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ScheduleTableAdapter>())
            {
                eXPorter2DataSets.ds1.ScheduleDataTable schedTable = adapterSchedule.GetDataByIDSchedule(this.idSchedule);
                // If several rows match, only the first one supplies the LP name and user; with no
                // rows the run stops.
                if (schedTable.Count > 0)
                {
                    eXPorter2DataSets.ds1.ScheduleRow rowSched = schedTable[0];
                    lpName = rowSched.LPName;
                    userName = rowSched.UserName;
                    log.AddMessage("[Scheduler] LPName: '" + lpName + "', UserName: '" + userName + "'.");
                }
                else
                {
                    log.AddMessage("[Scheduler] Schedule not found in the database. Aborting.");
                    return;
                }
            }

            eXPorter2Logic.lp.LPScheduleInstExpander scheduleInstExpander = new eXPorter2Logic.lp.LPScheduleInstExpander();

            // An expansion error is logged but does not stop the run; the instance lookup below
            // decides whether anything is due.
            eXPorter2Common.MyError err = scheduleInstExpander.Expand(this.idSchedule);
            if (err != null)
            {
                log.AddMessage(err.Print());
            }

            int idScheduleInst;

            using (var adapterScheduleInst = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ScheduleInstTableAdapter>())
            {
                var now = DateTime.Now;
                // The current local date and time is passed split into its parts, and the first
                // returned row is taken as the instance to run, so with no due instance the run
                // ends here.
                eXPorter2DataSets.ds1.ScheduleInstDataTable schedTable = adapterScheduleInst.GetScheduleInstanceToRun(this.idSchedule, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
                if (schedTable.Count > 0)
                {
                    eXPorter2DataSets.ds1.ScheduleInstRow rowSched = schedTable[0];
                    idScheduleInst = rowSched.IDScheduleInst;

                    log.AddMessage("[Scheduler] idSchedule : " + this.idSchedule + ".");
                    log.AddMessage("[Scheduler] idScheduleInst : " + idScheduleInst + ".");
                }
                else
                {
                    log.AddMessage("[Scheduler] Schedule Instance not found in the database. Aborting.");
                    return;
                }
            }


            // This static LP name is read again when LPExportManager is constructed below, so it
            // must be set before that call.
            eXPorter2Logic.DesignerParamsManager.lpName = lpName;

            eXPorter2Logic.Current.user = eXPorter2Logic.User.Construct(userName);
            // A null user is only logged; the run continues without a constructed user.
            if (eXPorter2Logic.Current.user != null)
            {
                log.AddMessage("[Scheduler] Constructed user '" + userName + "'.");
            }
            else
            {
                log.AddMessage("[Scheduler] Constructing user '" + userName + "' failed.");
            }

            eXPorter2Worker.reportExport.LPForKpiParam lpForKpi = null;

            using (var taLP = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.LPTableAdapter>())
            {
                eXPorter2DataSets.ds1.LPDataTable dtLP = taLP.GetDataByLPName(lpName);
                if (dtLP.Rows.Count > 0)
                {
                    // Only a system LP is opened here and gets a KPI parameter; for any other LP
                    // lpForKpi stays null.
                    if (dtLP[0].IsSystemLP)
                    {
                        lpForKpi = eXPorter2Worker.reportExport.LPForKpiParam.CreateForRegularKpiLPExecution();
                        // A KPI LP runs as SysAdmin, who holds no EP rights: it opens with all its EPs.
                        eXPorter2Logic.lp.LPManager.OpenLP(lpName, true, true);
                    }
                }
                else
                {
                    log.AddMessage("[Scheduler] LP not found in the database. Aborting.");
                    return;
                }
            }

            // Variable sets are loaded per schedule instance, so different instances of the same
            // LP can run with different values; the log line treats a null list as zero sets.
            List<eXPorter2Logic.lp.LPVariableSet> lpVarSets = eXPorter2Logic.lp.LPManager.LoadLPVariableSetList(lpName, idScheduleInst);

            log.AddMessage("[Scheduler] Loaded " + (lpVarSets == null ? 0 : lpVarSets.Count) + " LP Variable sets.");


            // The step list is the static LPManager.LPLines, and OnLineExported is passed as the
            // per-line callback.
            eXPorter2Logic.lpExport.LPExportManager lpExport = new eXPorter2Logic.lpExport.LPExportManager(
                eXPorter2Logic.lp.LPManager.LPLines, lpVarSets, OnLineExported, null, null,
                eXPorter2Logic.DesignerParamsManager.lpName, null, lpForKpi);

            log.AddMessage("[Scheduler] Running LP Steps (count="
                + (eXPorter2Logic.lp.LPManager.LPLines == null ? 0 : eXPorter2Logic.lp.LPManager.LPLines.Count)
                + "). "
                + this.log.PrintFullDateTime());

            List<eXPorter2Logic.lpExport.CLPStepExportResult> lpExportResults;
            try
            {
                // If the export throws, the exception is turned into a single failure result, so
                // SaveResults still writes a row and records success as false for this instance.
                lpExportResults = lpExport.ActualExport();
            }
            catch (Exception ex)
            {
                this.log.AddMessage(eXPorter2Common.MyError.Print(ex));
                lpExportResults = new List<eXPorter2Logic.lpExport.CLPStepExportResult>();
                lpExportResults.Add(new eXPorter2Logic.lpExport.CLPStepExportResult_Failure(null, null, eXPorter2Common.MyError.Print(ex)));
            }

            log.AddMessage("[Scheduler] Done Running LP Steps. " + this.log.PrintFullDateTime());

            try
            {
                // A save error is logged and not rethrown, so ClearAll below still runs.
                SaveResults(lpExportResults, idScheduleInst);
                log.AddMessage("[Scheduler] Results saved. " + this.log.PrintFullDateTime());
            }
            catch (Exception ex)
            {
                log.AddMessage("[Scheduler] Error saving results: " + ex.Message);
                log.AddMessage("[Scheduler] Stack Trace: " + ex.StackTrace);
            }

            // Early returns above skip this call; the containers are then left as they are until
            // the next worker's constructor clears them.
            this.ClearAll();
        }

        /// <summary>
        /// Example: lineIndex 0 with text "Done" is stored as "1. Done"; lineCount and jsObjectName
        /// are not used here.
        /// </summary>
        private void OnLineExported(int lineIndex, int lineCount, string text, string jsObjectName)
        {
            messages.Add((lineIndex + 1) + ". " + text);
        }

        /// <summary>
        /// Walks all step results to build three values: a success flag, the printed results joined
        /// by "&lt;br /&gt;", and an XML list of generated files. It then writes them to the result
        /// row for the instance. A null result list writes nothing.
        /// </summary>
        private void SaveResults(List<eXPorter2Logic.lpExport.CLPStepExportResult> lpExportResults, int idScheduleInst)
        {
            using (var adapterResults = eXPorter2DataAccess.AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ScheduleInstResultsTableAdapter>())
            {
                if (lpExportResults != null)
                {
                    bool success = true;
                    string results = string.Empty;

                    List<string> generatedFiles = new List<string>();
                    foreach (var result in lpExportResults)
                    {
                        if (result.results != null)
                        {
                            foreach (var singleResult in result.results)
                            {
                                SingleExportResult_Success singleResultSucc = singleResult as SingleExportResult_Success;
                                if (singleResultSucc != null)
                                {
                                    bool add = true;
                                    // A file is added once even when several successful results
                                    // point to the same absolute path, and only if it exists on
                                    // disk when results are saved.
                                    foreach (string fl in generatedFiles)
                                    {
                                        if (singleResultSucc.GetAbsFilePath(FolderManager.GetAppDirectory()) == fl)
                                        {
                                            add = false;
                                            break;
                                        }
                                    }
                                    if (add)
                                    {
                                        string path = singleResultSucc.GetAbsFilePath(FolderManager.GetAppDirectory());
                                        if (System.IO.File.Exists(path))
                                        {
                                            generatedFiles.Add(path);
                                        }
                                    }
                                }
                            }
                        }

                        results += result.Print() + "<br />";
                        // A single failure step marks the whole instance as failed, while its
                        // printed text is still added to the results.
                        if (result is eXPorter2Logic.lpExport.CLPStepExportResult_Failure)
                        {
                            success = false;
                        }
                    }

                    string valuesToXml = XmlManager.ValuesToXml(generatedFiles).OuterXml;

                    var dtEvent = adapterResults.GetDataByIDScheduleInst(idScheduleInst);
                    // An existing row for the instance is updated rather than duplicated, so a
                    // rerun of the same instance overwrites the earlier outcome.
                    if (dtEvent.Count > 0)
                    {
                        adapterResults.UpdateQuery(success, results, valuesToXml, idScheduleInst);
                        log.AddMessage("[Scheduler] Schedule instance result was already present and has been updated. (idScheduleInst=" + idScheduleInst + ")");
                    }
                    else
                    {
                        adapterResults.InsertQuery(idScheduleInst, success, results, valuesToXml);
                    }
                }
            }
        }

        private void ClearAll()
        {
            // Both containers are process-wide, and the export reads them, so stale values from a
            // previous run would otherwise carry over.
            eXPorter2Utils.Containers.ContextContainer.Clear();
            eXPorter2Utils.Containers.SessionContainer.Clear();
        }
    }

    public class SchedulerLib
    {
        /// <summary>
        /// The "Global\\" prefix added below places the mutex in the machine-wide namespace, so it
        /// is shared across sessions and processes, not just threads.
        /// </summary>
        private static readonly string mutexName = "eXPorter 2.0 Scheduler Mutex";

        /// <summary>
        /// Entry point: logs the start, runs the job under the mutex, and then logs the close; the
        /// inner Work catches the job's exceptions, so the close message is reached whenever the
        /// job itself throws.
        /// </summary>
        public static void Work(int idSchedule)
        {
            var log = new SchedulerLog();
            log.AddMessage("[Scheduler] Scheduler started. " + log.PrintFullDateTime());

            AcquireMutexAndWork(idSchedule, log);

            log.AddMessage("[Scheduler] Scheduler closed. " + log.PrintFullDateTime());
        }

        static void AcquireMutexAndWork(int idSchedule, SchedulerLog log)
        {
            using (var mutex = new System.Threading.Mutex(false, "Global\\" + mutexName))
            {
                bool acquired = false;
                try
                {
                    try
                    {
                        // A timeout of -1 waits with no limit, so a second caller blocks until the
                        // running job releases the mutex.
                        acquired = mutex.WaitOne(-1, false);
                        if (!acquired)
                        {
                            return;
                        }
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // An abandoned mutex is still handed to this thread, so the job runs and
                        // the mutex is later released normally.
                        acquired = true;
                        log.AddMessage("[Scheduler] Mutex was abandoned in another process. " + log.PrintFullDateTime());
                    }

                    log.AddMessage("[Scheduler] Mutex acquired. " + log.PrintFullDateTime());
                    Work(idSchedule, log);
                }
                finally
                {
                    // Only the owning thread may release a mutex, so release happens only when the
                    // wait gave this thread ownership.
                    if (acquired)
                    {
                        mutex.ReleaseMutex();
                        log.AddMessage("[Scheduler] Mutex released. " + log.PrintFullDateTime());
                    }
                }
            }
        }

        /// <summary>
        /// Catches every exception from constructing or running the worker and logs its message and
        /// stack trace, so nothing escapes to the caller.
        /// </summary>
        static void Work(int idSchedule, SchedulerLog log)
        {
            try
            {
                var worker = new ScheduleWorker(idSchedule);
                worker.Work();
            }
            catch (Exception ex)
            {
                log.AddMessage("[Scheduler] Exception occurred: " + ex.Message);
                log.AddMessage("[Scheduler] Stack Trace: " + ex.StackTrace);
            }
        }
    }

    /// <summary>
    /// Writes each message to the console and to a DetailedLog, so scheduler output can be seen
    /// live and is also kept in the detailed log.
    /// </summary>
    internal class SchedulerLog
    {
        eXPorter2Logic.lpExport.DetailedLog log = new eXPorter2Logic.lpExport.DetailedLog();

        public void AddMessage(string msg)
        {
            Console.WriteLine(msg);
            log.AddMessage(msg);
        }

        public string PrintFullDateTime()
        {
            // Uses the date-time formatting of the wrapped DetailedLog by viewing it as a
            // CLogWriter.
            return ((eXPorter2Utils.CLogWriter)log).PrintFullDateTime();
        }
    }
}
