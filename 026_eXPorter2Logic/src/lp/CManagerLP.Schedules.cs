/*
 * Keeps LP schedules in step across the database and the Windows Task Scheduler: each schedule is
 * a Schedule row, an expand row, per-line variable rows and a registered task that runs the loader
 * exe with the schedule id as its argument. CreateSchedule and UpdateSchedule write the rows
 * inside a TransactionReference under an Impersonator, and register the task through the trigger
 * builder and SaveTask; a failed create removes the task it had registered. The daily, weekly and
 * monthly KPI LPs get their start dates from their definition rows, then go through
 * ActualCreateUpdateSysLPSchedule, which updates an existing schedule or creates a new one.
 * Deletion reads the stored task name before removing the row, then unregisters the task. Task
 * lookup and registration try a named sub-folder of the scheduler root first and fall back to the
 * root folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataRepo.models;
using Microsoft.Win32.TaskScheduler;
using eXPorter2DataAccess;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2DataSets.dsViewLPTableAdapters;
using eXPorter2DataSets;
using eXPorter2Logic.lpExport;
using System.Management;

namespace eXPorter2Logic.lp
{
    /// <summary>
    /// Holds only static members; the one shared value is folderName, which SaveTask and FindTask
    /// use, and through FindTask so do RemoveFromWindowsScheduler, GetWindowsSchedulerTaskDetails
    /// and the task-name generator.
    /// </summary>
    public class CManagerLPSchedules
    {
        /// <summary>
        /// Name of the Task Scheduler sub-folder under the root; lookups apply ToLower to both
        /// sides, so a folder that differs only in case is reused rather than created again.
        /// </summary>
        static readonly string folderName = "veldaRia";

        /// <summary>
        /// Maps a day to a Monday-based index from 0 to 6, unlike System.DayOfWeek, where Sunday is
        /// 0. Example: Wednesday gives 2, and Sunday falls to the default and gives 6; any value
        /// that matches no case also gives 6.
        /// </summary>
        private static int GetDayOfTheWeekIdx(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday: { return 0; }
                case DayOfWeek.Tuesday: { return 1; }
                case DayOfWeek.Wednesday: { return 2; }
                case DayOfWeek.Thursday: { return 3; }
                case DayOfWeek.Friday: { return 4; }
                case DayOfWeek.Saturday: { return 5; }

                default: { return 6; /*DayOfWeek.Sunday*/}
            }
        }

        /// <summary>
        /// Handles the daily, weekly and monthly KPI LPs in that order, each from the first row of
        /// its definition table. A missing definition row throws, while an error string from a step
        /// is returned at once and the later steps do not run; null means all three succeeded.
        /// </summary>
        public static string CreateUpdateSysLPsSchedule()
        {
            RepoBasic repo = new RepoBasic();
            KpiLPDailyDef kpiLPDailyDef = repo.db.KpiLPDailyDefs.FirstOrDefault();
            if (kpiLPDailyDef == null)
                throw new Exception("No KpiLPDailyDef found.");
            string errorMsg = CreateUpdateSysLPScheduleDaily(kpiLPDailyDef);
            if (!String.IsNullOrEmpty(errorMsg))
                return errorMsg;

            KpiLPWeeklyDef kpiLPWeeklyDef = repo.db.KpiLPWeeklyDefs.FirstOrDefault();
            if (kpiLPWeeklyDef == null)
                throw new Exception("No KpiLPWeeklyDef found.");
            errorMsg = CreateUpdateSysLPScheduleWeekly(kpiLPWeeklyDef);
            if (!String.IsNullOrEmpty(errorMsg))
                return errorMsg;

            KpiLPMonthlyDef kpiLPMonthlyDef = repo.db.KpiLPMonthlyDefs.FirstOrDefault();
            if (kpiLPMonthlyDef == null)
                throw new Exception("No KpiLPMonthlyDef found.");
            errorMsg = CreateUpdateSysLPScheduleMonthly(kpiLPMonthlyDef);
            if (!String.IsNullOrEmpty(errorMsg))
                return errorMsg;

            return null;
        }

        /// <summary>
        /// Builds weekly details that fire on each ticked day of the week at Hour24:Minute,
        /// starting at the next such time of day and ending ten years later. Example: at 14:30 with
        /// Hour24 = 9 and Minute = 0, today's 09:00 has already passed, so startDate becomes
        /// tomorrow at 09:00.
        /// </summary>
        public static string CreateUpdateSysLPScheduleDaily(KpiLPDailyDef kpiLPDailyDef)
        {
            string lpName = kpiLPDailyDef.LPName;

            /* Creating a schedule triggered to run on each day at the defined time and days of week. 
               The task end date is set to be in 10 years. */
            DateTime dtNow = DateTime.Now;
            // Hour24 must be 0 to 23 and Minute 0 to 59, or the DateTime constructor throws;
            // seconds are always 0.
            DateTime startDate = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, kpiLPDailyDef.Hour24, kpiLPDailyDef.Minute, 0);
            // Only a time strictly earlier than now moves to the next day; a time equal to now
            // stays on today.
            if (startDate < dtNow)
                startDate = startDate.AddDays(1);
            // Starts from no days and ORs in one flag for each ticked day; if no day is ticked,
            // the value stays 0 and is passed on as it is.
            DaysOfTheWeek_common daysOfTheWeek = (DaysOfTheWeek_common)0;
            if (kpiLPDailyDef.Monday)
                daysOfTheWeek |= DaysOfTheWeek_common.Monday;
            if (kpiLPDailyDef.Tuesday)
                daysOfTheWeek |= DaysOfTheWeek_common.Tuesday;
            if (kpiLPDailyDef.Wednesday)
                daysOfTheWeek |= DaysOfTheWeek_common.Wednesday;
            if (kpiLPDailyDef.Thursday)
                daysOfTheWeek |= DaysOfTheWeek_common.Thursday;
            if (kpiLPDailyDef.Friday)
                daysOfTheWeek |= DaysOfTheWeek_common.Friday;
            if (kpiLPDailyDef.Saturday)
                daysOfTheWeek |= DaysOfTheWeek_common.Saturday;
            if (kpiLPDailyDef.Sunday)
                daysOfTheWeek |= DaysOfTheWeek_common.Sunday;
            // No repeat values are set here, so whether the trigger gets a repetition depends on
            // the defaults of LPSchedulerRepeatOpt (see the repeatTaskEvery check in the trigger
            // builder).
            LPSchedulerRepeatOpt repeatOpt = new LPSchedulerRepeatOpt();
            // The daily LP uses weekly details with one flag per ticked day, so it runs only on
            // those days.
            CSchedulerDetails schedulerDetails = new CSchedulerDetailsWeek(startDate, startDate.AddYears(10), daysOfTheWeek, repeatOpt);

            return ActualCreateUpdateSysLPSchedule(lpName, schedulerDetails);
        }

        /// <summary>
        /// Builds weekly details for a single day of the week at Hour24:Minute, starting on the
        /// first such day from now and ending ten years later. Example: on a Monday at 10:00 with
        /// Hour24 = 9 and DayOfWeek = 3 (Wednesday), today's 09:00 has passed, so the start moves
        /// to Tuesday 09:00, and the loop then moves it on to Wednesday 09:00.
        /// </summary>
        public static string CreateUpdateSysLPScheduleWeekly(KpiLPWeeklyDef kpiLPWeeklyDef)
        {
            string lpName = kpiLPWeeklyDef.LPName;

            /* Creating a schedule triggered to run on the defined day of the week at the defined time. 
               The task end date is set to be in 10 years. */
            DateTime dtNow = DateTime.Now;
            DateTime startDate = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, kpiLPWeeklyDef.Hour24, kpiLPWeeklyDef.Minute, 0);
            if (startDate < dtNow)
                startDate = startDate.AddDays(1);
            // DayOfWeek in the weekly definition is a System.DayOfWeek value (0 = Sunday), as the
            // trigger below reads it. A value outside 0 to 6 never matches, and the loop never ends.
            while (startDate.DayOfWeek != (DayOfWeek)kpiLPWeeklyDef.DayOfWeek)
            {
                startDate = startDate.AddDays(1);
            }
            LPSchedulerRepeatOpt repeatOpt = new LPSchedulerRepeatOpt();
            // LPSchedulerDayUtil.GetDayOfTheWeek turns the single day into a one-flag value, so
            // the weekly LP is stored and triggered through the same weekly path as the daily LP.
            CSchedulerDetails schedulerDetails = new CSchedulerDetailsWeek(startDate, startDate.AddYears(10), LPSchedulerDayUtil.GetDayOfTheWeek((DayOfWeek)kpiLPWeeklyDef.DayOfWeek), repeatOpt);

            return ActualCreateUpdateSysLPSchedule(lpName, schedulerDetails);
        }

        /// <summary>
        /// Builds monthly details on DayOfMonth at Hour24:Minute, starting at the first date from
        /// now whose day number matches and ending ten years later. Example: on the 20th with
        /// DayOfMonth = 5, the loop walks one day at a time to the 5th of the next month.
        /// </summary>
        public static string CreateUpdateSysLPScheduleMonthly(KpiLPMonthlyDef kpiLPMonthlyDef)
        {
            string lpName = kpiLPMonthlyDef.LPName;

            /* Creating a schedule triggered to run on the defined day of month at the defined time. 
               The task end date is set to be in 10 years. */
            DateTime dtNow = DateTime.Now;
            DateTime startDate = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day, kpiLPMonthlyDef.Hour24, kpiLPMonthlyDef.Minute, 0);
            if (startDate < dtNow)
                startDate = startDate.AddDays(1);
            // The loop steps through the calendar one day at a time, so a DayOfMonth such as 31 is
            // reached in the next month that has a 31st.
            while (startDate.Day != kpiLPMonthlyDef.DayOfMonth)
            {
                startDate = startDate.AddDays(1);
            }
            LPSchedulerRepeatOpt repeatOpt = new LPSchedulerRepeatOpt();
            // The details hold a zero-based day index: DayOfMonth 15 is stored as 14, and the
            // trigger builder adds 1 back to get day 15.
            CSchedulerDetails schedulerDetails = new CSchedulerDetailsMonth(startDate, startDate.AddYears(10), (short)(kpiLPMonthlyDef.DayOfMonth - 1), repeatOpt);

            return ActualCreateUpdateSysLPSchedule(lpName, schedulerDetails);
        }

        /// <summary>
        /// Chooses between update and create for a KPI LP, based on the first Schedule row with
        /// this LP name. If such a row exists, it reloads the variable values already stored for
        /// that schedule and passes them, with the new timing, to UpdateSchedule. Otherwise it
        /// creates a schedule owned by the SysAdmin user name, with no variables.
        /// </summary>
        private static string ActualCreateUpdateSysLPSchedule(string lpName, CSchedulerDetails schedulerDetails)
        {
            RepoBasic repo = new RepoBasic();
            Schedule schedule = repo.db.Schedules.Where(s => s.LPName == lpName).FirstOrDefault();
            // Null when the LP has no schedule yet; this value picks the branch below.
            int? idSchedule = schedule == null ? null : (int?)schedule.IDSchedule;
            // A KPI LP holds the EPs of every KPI designer and runs as SysAdmin, who holds no EP rights (the
            // start-up task calls this with no user signed in): it opens with all its EPs.
            LPLineSet lpLines = LPManager.OpenLP(lpName, false, true);
            // A null from OpenLP is treated as an LP with no lines, which lets the create path
            // below go ahead.
            if (lpLines == null)
                lpLines = new LPLineSet();

            if (idSchedule != null)
            {
                ds1.ScheduleDefLPVarDataTable scheduleDefLPVarDataTable;
                using (ScheduleDefLPVarTableAdapter adapter = AdapterManager.Create<ScheduleDefLPVarTableAdapter>())
                {
                    // The stored variable rows are read here, before UpdateSchedule runs, because
                    // UpdateSchedule deletes all of them and writes back only the list it is
                    // given.
                    scheduleDefLPVarDataTable = adapter.GetDataByIDSchedule((int)idSchedule);
                }
                List<LPVariableSet> lpVariableSetList = LPManager.LoadLPVariableSetList(lpName, lpLines, scheduleDefLPVarDataTable);

                return UpdateSchedule(schedulerDetails, lpVariableSetList, (int)idSchedule, lpName, lpLines);
            }

            // Before this creation the LP must contain no lines.
            if (lpLines.Count != 0)
                return String.Format("No schedule found for KPI LP '{0}', and the LP already contains lines.", lpName);

            // Create the schedule
            List<LPVariableSet> emptyList = new List<LPVariableSet>();
            // Passes on CreateSchedule's result: null on success, otherwise the error message.
            return CreateSchedule(schedulerDetails, emptyList, lpName, lpLines, Constants.sysAdminUserName);
        }

        /// <summary>
        /// Inserts the Schedule row for the concrete type of the details, then an expand row,
        /// registers a Windows task under a generated name, stores that name, and finally writes
        /// one row for each LP variable; all the database steps share one transaction. Returns null
        /// on success. On failure it removes the registered task, if there is one, rolls back and
        /// returns the exception message. A details type other than the four handled here throws
        /// before any insert.
        /// </summary>
        public static string CreateSchedule(CSchedulerDetails schedulerDetails, List<LPVariableSet> lpVariableSetList, string lpName, LPLineSet lpLines, string username)
        {
            /** NOTE: Must open the transaction before creating the Windows Scheduler task.
              If the transaction fails, it will remove any Registered Task.**/

            /* NOTE: because we are dealing with files access, we need to put ourselves into
               an impersonation space. */
            using (new Impersonator())
            {

                DetailedLog log = new DetailedLog();

                using (TransactionReference trans = new TransactionReference())
                {
                    // Stays null until the task is registered, so the catch block unregisters only
                    // a task that this call created.
                    string generatedWindowsSchedulerTaskname = null;

                    try
                    {
                        log.AddMessage(String.Format("Creating schedule for LP '{0}': started.", lpName));

                        int idSchedule;

                        // Save the schedule info in the db.
                        using (ScheduleExpandTableAdapter scheduleExpandTableAdapter = AdapterManager.Create<ScheduleExpandTableAdapter>())
                        using (ScheduleTableAdapter adapter = AdapterManager.Create<ScheduleTableAdapter>())
                        {
                            // The scalar insert returns the new schedule id as an object; it is
                            // parsed from its string form below rather than cast.
                            object idScheduleObj;
                            if (schedulerDetails is CSchedulerDetailsDay)
                            {
                                CSchedulerDetailsDay cSchedulerDetailsDay = (CSchedulerDetailsDay)schedulerDetails;

                                // Daily details store the start, the end and the repeat options;
                                // only the weekly and monthly inserts carry a day value.
                                idScheduleObj = adapter.ScalarInsertDaily(lpName, username,
                                    cSchedulerDetailsDay.startDate, cSchedulerDetailsDay.endDate,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever
                                    );
                            }
                            else if (schedulerDetails is CSchedulerDetailsWeek)
                            {
                                CSchedulerDetailsWeek cSchedulerDetailsWeek = (CSchedulerDetailsWeek)schedulerDetails;
                                // ListOfDaysToBits packs the day flags into a byte for the weekly
                                // insert.
                                byte days = CSchedulerDetails.ListOfDaysToBits(cSchedulerDetailsWeek.days);

                                idScheduleObj = adapter.ScalarInsertWeekly(lpName, username,
                                    cSchedulerDetailsWeek.startDate, cSchedulerDetailsWeek.endDate, days,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever
                                    );
                            }
                            else if (schedulerDetails is CSchedulerDetailsMonth)
                            {
                                CSchedulerDetailsMonth cSchedulerDetailsMonth = (CSchedulerDetailsMonth)schedulerDetails;

                                idScheduleObj = adapter.ScalarInsertMonthly(lpName, username,
                                    cSchedulerDetailsMonth.startDate, cSchedulerDetailsMonth.endDate, cSchedulerDetailsMonth.dayIndex,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever
                                    );
                            }
                            else if (schedulerDetails is CSchedulerDetailsOneTimeOnly)
                            {
                                CSchedulerDetailsOneTimeOnly cSchedulerDetailsOneTimeOnly = (CSchedulerDetailsOneTimeOnly)schedulerDetails;

                                // A one-time schedule stores only its start date; no end date is
                                // written.
                                idScheduleObj = adapter.ScalarInsertOneTimeOnly(lpName, username,
                                    cSchedulerDetailsOneTimeOnly.startDate,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever
                                    );
                            }
                            else
                                throw new Exception("Wrong scheduler details type.");

                            log.AddMessage(String.Format("Creating schedule for LP '{0}' (idSchedule={1}). Creating expand info.", lpName, idScheduleObj));

                            idSchedule = int.Parse(idScheduleObj.ToString());
                            // Every schedule gets a companion expand row whose two values start as
                            // null; UpdateSchedule resets the same two values to null.
                            scheduleExpandTableAdapter.InsertQuery(idSchedule, null, null);

                            log.AddMessage(String.Format("Creating schedule for LP '{0}'. Creating windows scheduler task.", lpName));

                            // Add this Task to the windows scheduler
                            generatedWindowsSchedulerTaskname = AddToWindowsScheduler(schedulerDetails, lpName, username, idSchedule);

                            // From here on, generatedWindowsSchedulerTaskname holds the registered
                            // task, so any failure before the commit unregisters it in the catch
                            // block.
                            log.AddMessage(String.Format("Creating schedule for LP '{0}': Windows scheduler task = '{1}'. Writing task name to the db.", lpName, generatedWindowsSchedulerTaskname));

                            // The task name is known only after registration, so the row is
                            // updated a second time, and the repeat options are written again
                            // along with the name.
                            adapter.UpdateTaskName(generatedWindowsSchedulerTaskname,
                                schedulerDetails.repeatOpt.repeatTaskEvery,
                                (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                schedulerDetails.repeatOpt.repeatForADurationOf,
                                (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                schedulerDetails.repeatOpt.repeatForever,
                                idSchedule);
                        }

                        log.AddMessage(String.Format("Creating schedule for LP '{0}': saving LP variables.", lpName));

                        // Save the LP variables data-set.
                        using (ScheduleDefLPVarTableAdapter adapter = AdapterManager.Create<ScheduleDefLPVarTableAdapter>())
                        {
                            // A null or empty list writes no variable rows.
                            if (lpVariableSetList != null && lpVariableSetList.Count > 0)
                                foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                                {
                                    // stepIndex finds the LP line, and that line's database id
                                    // keys each variable row.
                                    LPLine lpLineCurrLine = lpLines.GetLine(lpVariableSet.stepIndex);
                                    int idLPLineCurrLine = (int)lpLineCurrLine.idLPLine;

                                    foreach (LPVariable lpVariable in lpVariableSet.list)
                                    {
                                        int? copyFromIdLPLine = null;
                                        int? copyFromIdRuntimeVariable = null;

                                        // For a variable copied from another one, every set in the
                                        // list is searched with Contains, and the first set that
                                        // holds the source gives the source line. If no set holds
                                        // it, both copy-from ids stay null and the row is written
                                        // without a link.
                                        if (lpVariable.copyFromLPVariable != null)
                                        {
                                            int? copyFromLineIdx = null;
                                            foreach (LPVariableSet variableSet in lpVariableSetList)
                                            {
                                                if (variableSet.list.Contains(lpVariable.copyFromLPVariable))
                                                {
                                                    copyFromLineIdx = variableSet.stepIndex;
                                                    break;
                                                }
                                            }

                                            if (copyFromLineIdx != null)
                                            {
                                                copyFromIdLPLine = lpLines.GetLine((int)copyFromLineIdx).idLPLine;
                                                copyFromIdRuntimeVariable = lpVariable.copyFromLPVariable.idRuntimeVariable;
                                            }
                                        }
                                        // SaveValueToXml serialises the variable's value for
                                        // storage; either copy-from id may be null.
                                        adapter.InsertQuery(idSchedule, idLPLineCurrLine, lpVariable.idRuntimeVariable,
                                            lpVariable.SaveValueToXml(), copyFromIdLPLine, copyFromIdRuntimeVariable);
                                    }
                                }
                        }

                        log.AddMessage(String.Format("Creating schedule for LP '{0}': committing.", lpName));
                        trans.CommitIfOwner();
                    }
                    catch (Exception ex)
                    {
                        // The full error from MyError(ex).Print() goes only to the log; the caller
                        // gets just ex.Message.
                        log.AddMessage(String.Format("Creating schedule for LP '{0}': error: {1}", lpName, new MyError(ex).Print()));

                        if (generatedWindowsSchedulerTaskname != null)
                            RemoveFromWindowsScheduler(generatedWindowsSchedulerTaskname);

                        trans.RollbackIfOwner();
                        return ex.Message;
                    }
                }

                log.AddMessage(String.Format("Creating schedule for LP '{0}': done.", lpName));
            }

            return null;
        }

        /// <summary>
        /// Rewrites an existing schedule. It first runs the instance expander for the schedule,
        /// then, in one transaction, updates the Schedule row by type, clears the expand values,
        /// replaces the Windows task under its old name, deletes instances through
        /// DeleteCascadeNotRunYet and replaces every variable row with the given list. Returns null
        /// on success, or the exception message after a rollback.
        /// </summary>
        public static string UpdateSchedule(CSchedulerDetails schedulerDetails, List<LPVariableSet> lpVariableSetList, int idSchedule, string lpName, LPLineSet lpLines)
        {
            LPScheduleInstExpander instExpander = new LPScheduleInstExpander();
            // Expand runs before the impersonation and before the transaction is opened, so its
            // work is not part of that transaction.
            instExpander.Expand(idSchedule);

            /* NOTE: because we are dealing with files access, we need to put ourselves into
               an impersonation space. */
            using (new Impersonator())
            {
                string oldWindowsSchedulerTaskName = null;

                using (TransactionReference trans = new TransactionReference())
                {
                    try
                    {
                        // Update the schedule info in the db.
                        using (ScheduleExpandTableAdapter scheduleExpandTableAdapter = AdapterManager.Create<ScheduleExpandTableAdapter>())
                        using (ScheduleTableAdapter adapter = AdapterManager.Create<ScheduleTableAdapter>())
                        {
                            // The old task name is read first: it names the task to remove, and
                            // the replacement task is registered under the same name.
                            ds1.ScheduleDataTable dt = adapter.GetDataByIDSchedule(idSchedule);
                            if (dt.Count > 0)
                                oldWindowsSchedulerTaskName = dt[0].TaskName;

                            // There is no else branch here: details of any other type leave the
                            // row unchanged. The failure comes later, when the trigger builder
                            // throws inside the bool-returning AddToWindowsScheduler, which turns
                            // the exception into false and so into the exception thrown below.
                            if (schedulerDetails is CSchedulerDetailsDay)
                            {
                                CSchedulerDetailsDay cSchedulerDetailsDay = (CSchedulerDetailsDay)schedulerDetails;

                                adapter.UpdateDaily(cSchedulerDetailsDay.startDate, cSchedulerDetailsDay.endDate,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever,
                                    idSchedule);

                            }
                            else if (schedulerDetails is CSchedulerDetailsWeek)
                            {
                                CSchedulerDetailsWeek cSchedulerDetailsWeek = (CSchedulerDetailsWeek)schedulerDetails;
                                byte days = CSchedulerDetails.ListOfDaysToBits(cSchedulerDetailsWeek.days);

                                adapter.UpdateWeekly(cSchedulerDetailsWeek.startDate, cSchedulerDetailsWeek.endDate, days,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever,
                                    idSchedule);

                            }
                            else if (schedulerDetails is CSchedulerDetailsMonth)
                            {
                                CSchedulerDetailsMonth cSchedulerDetailsMonth = (CSchedulerDetailsMonth)schedulerDetails;

                                adapter.UpdateMonthly(cSchedulerDetailsMonth.startDate, cSchedulerDetailsMonth.endDate, cSchedulerDetailsMonth.dayIndex,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever,
                                    idSchedule);
                            }
                            else if (schedulerDetails is CSchedulerDetailsOneTimeOnly)
                            {
                                CSchedulerDetailsOneTimeOnly cSchedulerDetailsOneTimeOnly = (CSchedulerDetailsOneTimeOnly)schedulerDetails;

                                adapter.UpdateOneTimeOnly(cSchedulerDetailsOneTimeOnly.startDate,
                                    schedulerDetails.repeatOpt.repeatTaskEvery,
                                    (int?)schedulerDetails.repeatOpt.repeatTaskEveryUnit,
                                    schedulerDetails.repeatOpt.repeatForADurationOf,
                                    (int?)schedulerDetails.repeatOpt.repeatForADurationOfUnit,
                                    schedulerDetails.repeatOpt.repeatForever,
                                    idSchedule);
                            }

                            // The expand values are reset to null on every update, the same values
                            // CreateSchedule inserts.
                            scheduleExpandTableAdapter.UpdateQuery(null, null, idSchedule);
                        }

                        // Remove the Task from the windows scheduler
                        RemoveFromWindowsScheduler(oldWindowsSchedulerTaskName);
                        // Add the updated Task to the windows scheduler
                        if (!AddToWindowsScheduler(schedulerDetails, lpName, idSchedule, oldWindowsSchedulerTaskName))
                            throw new Exception("Failed to register the Windows scheduler task.");

                        // By this point the old task has been removed and the new one registered
                        // under the same name. RemoveFromWindowsScheduler ignores every failure,
                        // so a missing old task does not stop the update.
                        using (ScheduleInstTableAdapter scheduleInstTableAdapter = AdapterManager.Create<ScheduleInstTableAdapter>())
                            scheduleInstTableAdapter.DeleteCascadeNotRunYet(idSchedule);

                        // Save the LP variables data-set.
                        using (ScheduleDefLPVarTableAdapter adapter = AdapterManager.Create<ScheduleDefLPVarTableAdapter>())
                        {
                            // All existing variable rows are deleted first, so the list passed in
                            // becomes the complete set; a null or empty list leaves the schedule
                            // with none.
                            adapter.DeleteByIDSchedule(idSchedule);

                            if (lpVariableSetList != null && lpVariableSetList.Count > 0)
                                foreach (LPVariableSet lpVariableSet in lpVariableSetList)
                                {
                                    LPLine lpLineCurrLine = lpLines.GetLine(lpVariableSet.stepIndex);
                                    int idLPLineCurrLine = (int)lpLineCurrLine.idLPLine;

                                    foreach (LPVariable lpVariable in lpVariableSet.list)
                                    {
                                        int? copyFromIdLPLine = null;
                                        int? copyFromIdRuntimeVariable = null;

                                        // Copy sources are resolved as in CreateSchedule: the
                                        // first set whose list contains the source variable gives
                                        // the line, and if no set does, no link is stored.
                                        if (lpVariable.copyFromLPVariable != null)
                                        {
                                            int? copyFromLineIdx = null;
                                            foreach (LPVariableSet variableSet in lpVariableSetList)
                                            {
                                                if (variableSet.list.Contains(lpVariable.copyFromLPVariable))
                                                {
                                                    copyFromLineIdx = variableSet.stepIndex;
                                                    break;
                                                }
                                            }

                                            if (copyFromLineIdx != null)
                                            {
                                                copyFromIdLPLine = lpLines.GetLine((int)copyFromLineIdx).idLPLine;
                                                copyFromIdRuntimeVariable = lpVariable.copyFromLPVariable.idRuntimeVariable;
                                            }
                                        }
                                        adapter.InsertQuery(idSchedule, idLPLineCurrLine, lpVariable.idRuntimeVariable,
                                            lpVariable.SaveValueToXml(), copyFromIdLPLine, copyFromIdRuntimeVariable);
                                    }
                                }
                        }

                        trans.CommitIfOwner();
                    }
                    catch (Exception ex)
                    {
                        trans.RollbackIfOwner();
                        return ex.Message;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes every schedule with this LP name, one at a time, with no transaction or error
        /// handling of its own; the first exception reaches the caller, and the remaining rows are
        /// not processed.
        /// </summary>
        public static void DeleteSchedulesByLPName(string lpName)
        {
            ds1.ScheduleDataTable dt;

            using (ScheduleTableAdapter adapter = AdapterManager.Create<ScheduleTableAdapter>())
            {
                // The rows are read in full and the adapter is disposed before the deletions, each
                // of which opens its own adapter.
                dt = adapter.GetDataByLPName(lpName);
            }

            foreach (ds1.ScheduleRow scheduleRow in dt)
                ActualDeleteSchedule(scheduleRow.IDSchedule);
        }

        /// <summary>
        /// Runs a single deletion inside a transaction; returns null on success, or the caught
        /// exception wrapped as MyError after a rollback. The Windows task is removed inside
        /// ActualDeleteSchedule, before the commit.
        /// </summary>
        public static MyError DeleteSchedule(int idSchedule)
        {
            using (TransactionReference trans = new TransactionReference())
            {
                try
                {
                    ActualDeleteSchedule(idSchedule);

                    trans.CommitIfOwner();
                }
                catch (Exception ex)
                {
                    trans.RollbackIfOwner();
                    return new MyError(ex);
                }
            }

            return null;
        }

        /// <summary>
        /// Reads the stored task name, deletes the Schedule row, then unregisters the task. The
        /// name has to be read first because it is gone once the row is deleted. An id with no row
        /// deletes nothing and skips the task removal, and a failure to remove the task is ignored.
        /// </summary>
        private static void ActualDeleteSchedule(int idSchedule)
        {
            using (new Impersonator())
            {
                string oldWindowsSchedulerTaskName = null;

                using (ScheduleTableAdapter adapter = AdapterManager.Create<ScheduleTableAdapter>())
                {
                    ds1.ScheduleDataTable dt = adapter.GetDataByIDSchedule(idSchedule);
                    if (dt.Count > 0)
                        oldWindowsSchedulerTaskName = dt[0].TaskName;

                    adapter.DeleteByIDSchedule(idSchedule);
                }

                if (oldWindowsSchedulerTaskName != null)
                    RemoveFromWindowsScheduler(oldWindowsSchedulerTaskName);
            }
        }

        /// <summary>
        /// Both AddToWindowsScheduler overloads that register tasks start from this definition, so
        /// the battery setting applies to every task this class saves.
        /// </summary>
        private static TaskDefinition CreateNewTaskDefinition(TaskService ts)
        {
            TaskDefinition td = ts.NewTask();
            // Definit ce task peut s'executer independement de la source d'energie (AC/DC)
            td.Settings.DisallowStartIfOnBatteries = false;
            return td;
        }

        /// <summary>
        /// Builds a fresh definition with the action and trigger and registers it under the name
        /// given; UpdateSchedule calls it after removing the old task. Any exception, including one
        /// for an unknown details type, gives false instead of propagating.
        /// </summary>
        private static bool AddToWindowsScheduler(CSchedulerDetails schedulerDetails, string lpName, int idSchedule, string taskName)
        {
            try
            {
                using (TaskService ts = new TaskService())
                {
                    TaskDefinition td = CreateNewTaskDefinition(ts);

                    AddToWindowsScheduler(schedulerDetails, idSchedule, td);

                    SaveTask(ts, lpName, taskName, td);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// If the ts hints that it supports Vista (v1.2), then it'll save the Task
        /// into a sub-folder (while making sure to first create this folder).
        /// Otherwise, it'll save it into the root folder.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="taskName"></param>
        /// <param name="taskDef"></param>
        private static void SaveTask(TaskService ts, string lpName, string taskName, TaskDefinition taskDef)
        {
            string username = String.Format(@"{0}\{1}", AppConfiguration.ImpersonateDomainName, AppConfiguration.ImpersonateUserName);
            string password = AppConfiguration.ImpersonatePassword;
            string description = String.Format("LP '{0}'", lpName);

            Version taskSchedulerVersion = ts.HighestSupportedVersion;
            // Task Scheduler versions 1.2 and later get the Highest run level; older versions keep
            // the default level.
            bool displays_vistaComplientness = taskSchedulerVersion >= new Version(1, 2);
            if (displays_vistaComplientness)
                taskDef.Principal.RunLevel = TaskRunLevel.Highest; // vista elevated security level               

            /* Save this task, with the user impersonated. */
            taskDef.RegistrationInfo.Description = description;

            /* If the sub-folder can be accessed or created, then save the into the sub-folder.
               Otherwise into the root directory. */
            TaskFolder rootTaskFolder = ts.RootFolder;
            try
            {
                // SingleOrDefault throws if two sub-folders match without regard to case; that
                // failure, or any failure to create the folder or register in it, drops to the
                // catch, which registers the same definition in the root folder.
                TaskFolder subfolder = rootTaskFolder.SubFolders.Where(f => f.Name.ToLower() == folderName.ToLower()).SingleOrDefault();

                if (subfolder == null)
                    subfolder = rootTaskFolder.CreateFolder(folderName);

                // TaskCreation.Create registers a new task; UpdateSchedule removes the old task
                // before it calls here with the same name.
                subfolder.RegisterTaskDefinition(taskName, taskDef, TaskCreation.Create, username, password, TaskLogonType.Password, string.Empty);
            }
            catch
            {
                rootTaskFolder.RegisterTaskDefinition(taskName, taskDef, TaskCreation.Create, username, password, TaskLogonType.Password, string.Empty);
            }
        }

        /// <summary>
        /// If the input can looked into a sub-folder (with support for Vista) then it'll first peek
        /// into that sub folder. If it is not found, then it'll do it on the root folder.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="taskName"></param>
        private static Task FindTask(TaskService ts, string taskName)
        {
            // Delegates to the three-argument overload and drops the folder that overload reports.
            TaskFolder subfolder;
            return FindTask(ts, taskName, out subfolder);
        }

        /// <summary>
        /// If the input can looked into a sub-folder (with support for Vista) then it'll first peek
        /// into that sub folder. If it is not found, then it'll do it on the root folder.
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="taskName"></param>
        /// <param name="taskFolder"></param>
        private static Task FindTask(TaskService ts, string taskName, out TaskFolder taskFolder)
        {
            // Matches names exactly, with case. When neither folder holds the task, taskFolder is
            // still set to the root and null is returned. If anything throws, taskFolder becomes
            // null and the library's ts.FindTask searches all folders, so a caller can get back a
            // found task together with a null folder.
            TaskFolder rootFolder = ts.RootFolder;
            try
            {
                TaskFolder subfolder = rootFolder.SubFolders.Where(f => f.Name.ToLower() == folderName.ToLower()).SingleOrDefault();

                /* First find into the sub folder. */
                Task task = (subfolder != null) ?
                    subfolder.Tasks.Where(t => t.Name == taskName).SingleOrDefault() :
                    null;

                /* Then find into the root task folder. */
                if (task == null)
                {
                    task = rootFolder.Tasks.Where(t => t.Name == taskName).SingleOrDefault();
                    taskFolder = rootFolder;
                }
                else
                    taskFolder = subfolder;

                return task;
            }
            catch
            {
                taskFolder = null;
                return ts.FindTask(taskName, true);
            }
        }

        /// <summary>
        /// Generate a unique Task name, and specify the exe to be executed as the defined user.
        /// </summary>
        /// <param name="schedulerDetails"></param>
        /// <param name="lpName"></param>
        /// <param name="username"></param>
        /// <param name="idSchedule"></param>
        /// <returns></returns>
        private static string AddToWindowsScheduler(CSchedulerDetails schedulerDetails, string lpName, string username, int idSchedule)
        {
            // Builds the definition first, then tries the names "LP" + lpName + username + i for i
            // from 1 to 1000 and saves under the first one that FindTask does not find. Example:
            // with lpName "Sales" and username "admin", if LPSalesadmin1 exists, the task is saved
            // as LPSalesadmin2.
            using (TaskService ts = new TaskService())
            {
                TaskDefinition td = CreateNewTaskDefinition(ts);

                AddToWindowsScheduler(schedulerDetails, idSchedule, td);

                /* Generate a Task name (that do not already exists). */
                int i = 1;
                string taskName;
                do
                {
                    taskName = String.Format("LP{0}{1}{2}", lpName, username, i);
                    // FindTask checks both the sub-folder and the root, so a name already taken in
                    // either one is skipped.
                    Task task = FindTask(ts, taskName);

                    if (task == null)
                        break;
                    i++;
                } while (i <= 1000);
                // i goes past 1000 only when all 1000 names were found; it then throws before
                // saving anything.
                if (i > 1000)
                    throw new Exception("Failed to generate a unique Task name.");

                SaveTask(ts, lpName, taskName, td);

                return taskName;
            }
        }
        
        /// <summary>
        /// Adds one exec action, the loader exe in the bin folder of the app directory with the
        /// schedule id as its only argument, and one time trigger chosen by the type of the
        /// details. The path is built by plain string concatenation, so GetAppDirectory has to end
        /// with a path separator.
        /// </summary>
        private static void AddToWindowsScheduler(CSchedulerDetails schedulerDetails, int idSchedule, TaskDefinition taskDef)
        {
            // Add the action exec.
            string exeWithPath = FolderManager.GetAppDirectory() + @"bin\eXPorter2Loader.exe";
            string arguments = idSchedule.ToString();
            taskDef.Actions.Add(new ExecAction(exeWithPath, arguments, null));

            // Add a time trigger
            Trigger trigger;
            if (schedulerDetails is CSchedulerDetailsDay)
            {
                CSchedulerDetailsDay cSchedulerDetailsDay = (CSchedulerDetailsDay)schedulerDetails;

                // An interval of 1 fires every day between the start and end boundaries.
                DailyTrigger timetrigger = new DailyTrigger(1);
                timetrigger.StartBoundary = cSchedulerDetailsDay.startDate;
                timetrigger.EndBoundary = cSchedulerDetailsDay.endDate;
                trigger = timetrigger;
            }
            else if (schedulerDetails is CSchedulerDetailsWeek)
            {
                CSchedulerDetailsWeek cSchedulerDetailsWeek = (CSchedulerDetailsWeek)schedulerDetails;
                // The cast carries the raw numeric flags of days across, so they must use the same
                // bit values as the Task Scheduler's DaysOfTheWeek; the trigger then fires on
                // those days every week.
                DaysOfTheWeek days = (DaysOfTheWeek)cSchedulerDetailsWeek.days;

                WeeklyTrigger timetrigger = new WeeklyTrigger(days, 1);
                timetrigger.StartBoundary = cSchedulerDetailsWeek.startDate;
                timetrigger.EndBoundary = cSchedulerDetailsWeek.endDate;
                trigger = timetrigger;
            }
            else if (schedulerDetails is CSchedulerDetailsMonth)
            {
                CSchedulerDetailsMonth cSchedulerDetailsMonth = (CSchedulerDetailsMonth)schedulerDetails;
                // Converts the stored zero-based index back to a day number: index 14 gives day
                // 15.
                int dayNumberStart1 = cSchedulerDetailsMonth.dayIndex + 1;
                // All twelve months are set, so the monthly trigger covers every month of the
                // year.
                MonthsOfTheYear monthList = MonthsOfTheYear.January | MonthsOfTheYear.February |
                    MonthsOfTheYear.March | MonthsOfTheYear.April | MonthsOfTheYear.May |
                    MonthsOfTheYear.June | MonthsOfTheYear.July | MonthsOfTheYear.August |
                    MonthsOfTheYear.September | MonthsOfTheYear.October | MonthsOfTheYear.November |
                    MonthsOfTheYear.December;

                MonthlyTrigger timetrigger = new MonthlyTrigger(dayNumberStart1, monthList);
                timetrigger.StartBoundary = cSchedulerDetailsMonth.startDate;
                timetrigger.EndBoundary = cSchedulerDetailsMonth.endDate;
                trigger = timetrigger;

            }
            else if (schedulerDetails is CSchedulerDetailsOneTimeOnly)
            {
                CSchedulerDetailsOneTimeOnly cSchedulerDetailsOneTimeOnly = (CSchedulerDetailsOneTimeOnly)schedulerDetails;

                // A one-time trigger gets only a start boundary; no end boundary is set.
                TimeTrigger timetrigger = new TimeTrigger(cSchedulerDetailsOneTimeOnly.startDate);
                trigger = timetrigger;

            }
            else
                throw new Exception("Wrong scheduler trigger type.");

            /* Add the Repeat details. */
            if (schedulerDetails.repeatOpt.repeatTaskEvery != null)
            {
                // Repetition is added only when repeatTaskEvery is set and the duration is at
                // least the delay; otherwise each occurrence runs once. With repeatForever,
                // Duration keeps its default and only Interval is set.
                bool repeatForever = schedulerDetails.repeatOpt.repeatForever;
                TimeSpan repeatDuration = schedulerDetails.repeatOpt.repeatDuration;
                TimeSpan repeatDelay = schedulerDetails.repeatOpt.repeatDelay;

                // Example: a delay of 15 min with a duration of 2 h repeats every 15 min for 2 h
                // after each start, while a duration of 10 min with a delay of 15 min adds no
                // repetition at all.
                if (repeatDuration >= repeatDelay)
                {
                    if (!repeatForever)
                        trigger.Repetition.Duration = repeatDuration;
                    trigger.Repetition.Interval = repeatDelay;
                }
            }

            taskDef.Triggers.Add(trigger);
        }

        /// <summary>
        /// Never throws: every failure, a null name included, is swallowed by the outer catch, and
        /// a task that cannot be found is simply left alone.
        /// </summary>
        public static void RemoveFromWindowsScheduler(string taskName)
        {
            try
            {
                using (TaskService ts = new TaskService())
                {
                    /* First try to remove from the sub-folder. */
                    try 
                    {
                        TaskFolder taskFolder;
                        // When FindTask fell back to its library search, it returns a null folder;
                        // if a task was found, DeleteTask then throws on that null folder, and the
                        // catch below retries through the root folder.
                        Task task = FindTask(ts, taskName, out taskFolder);
                        if (task != null)
                            taskFolder.DeleteTask(taskName);
                    }
                    catch
                    {
                        /* Try removing it from the root folder. */
                        Task task = FindTask(ts, taskName);
                        if (task != null)
                            ts.RootFolder.DeleteTask(taskName);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the task's state, or null with both times null when no task has this name. A
        /// DateTime.MinValue from the task is turned into null, so callers see null where the task
        /// has no last or next run time.
        /// </summary>
        public static TaskState? GetWindowsSchedulerTaskDetails(string taskName, out DateTime? lastRunTime, out DateTime? nextRunTime)
        {
            /* NOTE: because we use the Windows' Task Scheduler, we need to put ourselves into
               an impersonation space. */
            using (new Impersonator())
            {
                using (TaskService ts = new TaskService())
                {

                    Task task = FindTask(ts, taskName);

                    lastRunTime = null;
                    nextRunTime = null;
                    TaskState? state = null;

                    if (task != null)
                    {
                        nextRunTime = task.NextRunTime;
                        if (nextRunTime.Value == DateTime.MinValue)
                            nextRunTime = null;

                        lastRunTime = task.LastRunTime;
                        if (lastRunTime.Value == DateTime.MinValue)
                            lastRunTime = null;

                        state = task.State;
                    }

                    return state;
                }
            }
        }

        /// <summary>
        /// This function returns a new DayOfTheWeek.
        /// </summary>
        /// <param name="bits"></param>
        /// <returns></returns>
        public static DaysOfTheWeek BitsToListOfDays(int bits)
        {
            // Reads a seven-bit day mask, from 0x01 for Sunday up to 0x40 for Saturday, into Task
            // Scheduler flags; any higher bits are ignored. Example: 0x22 sets Monday (0x02) and
            // Friday (0x20), and 0 gives no days.
            DaysOfTheWeek daysOfTheWeek = 0;

            if ((bits & 0x01) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Sunday;

            if ((bits & 0x02) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Monday;

            if ((bits & 0x04) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Tuesday;

            if ((bits & 0x08) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Wednesday;

            if ((bits & 0x10) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Thursday;

            if ((bits & 0x20) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Friday;

            if ((bits & 0x40) > 0)
                daysOfTheWeek |= DaysOfTheWeek.Saturday;

            return daysOfTheWeek;
        }

        public static ds1.ScheduleDataTable GetLPSchedules(string lpName)
        {
            // The table is filled before the adapter is disposed, and a DataTable keeps its rows
            // after that.
            using (ScheduleTableAdapter adapter = AdapterManager.Create<ScheduleTableAdapter>())
            {
                return adapter.GetDataByLPName(lpName);
            }
        }

        public static List<string> GetLPScheduledNamesUsingEP(int idReport)
        {
            // Collects the LPName of each row that GetDataByEPIDReport matches for idReport;
            // returns null, not an empty list, when there are no rows.
            using (DEP_EP_LPScheduleTableAdapter adapter = AdapterManager.Create<DEP_EP_LPScheduleTableAdapter>())
            {
                dsViewLP.DEP_EP_LPScheduleDataTable dt = adapter.GetDataByEPIDReport(idReport);

                if (dt.Count > 0)
                {
                    List<string> lpNameList = new List<string>(dt.Count);
                    foreach (dsViewLP.DEP_EP_LPScheduleRow r in dt)
                        lpNameList.Add(r.LPName);

                    return lpNameList;
                }
            }

            return null;
        }

        /// <summary>
        /// Function returning the missing runtime variable, if any, after an eXport Parameter has been changed from non cancellable to cancellable.
        /// </summary>
        /// <param name="dictName"></param>
        /// <param name="epName"></param>
        /// <param name="idReport"></param>
        /// <param name="epQuery"></param>
        /// <param name="userQuery"></param>
        /// <returns></returns>
        public static List<LPVariable> GetNewNonCancellableRunVars(string dictName, string epName, int idReport, string epQuery, string userQuery)
        {
            // Compares the EP's variables fetched by idReport alone with those derived from
            // epQuery and userQuery. A new variable is reported when its ignoreMode is not
            // NoIgnore and no old variable with the same idRuntimeVariable has a mode other than
            // NoIgnore. Example: new id 7 with another mode is reported when old id 7 is NoIgnore
            // or absent.
            List<LPVariable> oldVarList = LPVariableManager.GetEPVariables(idReport);

            List<LPVariable> newVarList = LPVariableManager.GetEPVariables(idReport, epQuery, userQuery);

            List<LPVariable> missingMandatoryVarList = new List<LPVariable>();
            foreach (LPVariable _newVar in newVarList)
            {
                if (_newVar.ignoreMode != ELPVarIgnoreMode.NoIgnore)
                {
                    bool found = false;
                    foreach (LPVariable _oldVar in oldVarList)
                    {
                        if (_oldVar.idRuntimeVariable == _newVar.idRuntimeVariable && _oldVar.ignoreMode != ELPVarIgnoreMode.NoIgnore)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                        missingMandatoryVarList.Add(_newVar);
                }
            }

            // Returns null rather than an empty list when no variable is reported.
            if (missingMandatoryVarList.Count == 0)
                return null;
            return missingMandatoryVarList;
        }
    }
}
