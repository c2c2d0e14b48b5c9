/*
 * Creates future run instances for a schedule. It loads the schedule and allows a run at most once
 * every eight hours, based on ScheduleExpand.LastExpandDate. It then picks a details object from
 * the fields that are set: month-day index, weekday bits, end date, or none for a one-time run.
 * That object produces up to 500 dates from the last expanded instance date. A ScheduleInst is
 * built for each date that has no instance yet, progress is recorded on ScheduleExpand, and a
 * single Save stores the lot. Errors come back as a MyError instead of being thrown; null means
 * success or nothing to do.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System.Data.Linq;

namespace eXPorter2Logic.lp
{
    public class LPScheduleInstExpander
    {
        static readonly TimeSpan timeBetweenExpanding = new TimeSpan(8, 0, 0); //8 hours
        static readonly int numOfScheduleInstancesToExpand = 500;
        
        public MyError Expand(int idSchedule)
        {
            try
            {
                RepoSchedule repoSchedule = new RepoSchedule();

                //Get the schedule

                Schedule schedule = repoSchedule.GetSchedule(idSchedule);
                // Schedules without a ScheduleExpand record are never expanded.
                if (schedule == null || schedule.ScheduleExpand == null) return null;

                DateTime needExpandDate = DateTime.Now;
                if (schedule.ScheduleExpand.LastExpandDate.HasValue)
                {
                    //Here, we limit how fast this process can be run
                    //No problem if another process has already expanded the items,
                    //but we must avoid repeated expansion of LPScheduleInst(s)
                    if (needExpandDate - schedule.ScheduleExpand.LastExpandDate.Value < timeBetweenExpanding) return null;
                }

                //Expand instances

                LPSchedulerRepeatOpt repeatOpt;
                // Missing units and durations become 0 cast to ELPSchedulerRepeatUnit. With no
                // RepeatTaskEvery, the default repeat options are used.
                if (schedule.RepeatTaskEvery.HasValue)
                    repeatOpt = new LPSchedulerRepeatOpt(schedule.RepeatTaskEvery.Value, (ELPSchedulerRepeatUnit)(schedule.RepeatTaskEveryUnit ?? 0),
                        schedule.RepeatForADurationOf ?? 0, (ELPSchedulerRepeatUnit)(schedule.RepeatForADurationOfUnit ?? 0), schedule.RepeatForever);
                else repeatOpt = new LPSchedulerRepeatOpt();

                CSchedulerDetails schedulerDetails;
                // The checks go in a fixed order: month, then week, then day. The month and week
                // branches need EndDate. Without it, EndDate.Value throws and the catch below
                // turns that into a MyError.
                if (schedule.MDayIndex.HasValue)
                    schedulerDetails = new CSchedulerDetailsMonth(schedule.StartDate, schedule.EndDate.Value, schedule.MDayIndex.Value, repeatOpt);
                else if (schedule.WDays.HasValue)
                    schedulerDetails = new CSchedulerDetailsWeek(schedule.StartDate, schedule.EndDate.Value, CSchedulerDetails.BitsToListOfDays(schedule.WDays.Value), repeatOpt);
                else if (schedule.EndDate != null)
                    schedulerDetails = new CSchedulerDetailsDay(schedule.StartDate, schedule.EndDate.Value, repeatOpt);
                else
                    schedulerDetails = new CSchedulerDetailsOneTimeOnly(schedule.StartDate, repeatOpt);
                var lastExpandedInstDate = schedule.ScheduleExpand.LastExpandedInstDate;
                List<DateTime> scheduleInstanceDates = schedulerDetails.GenScheduleInstanceDates(lastExpandedInstDate, numOfScheduleInstancesToExpand);

                if (scheduleInstanceDates != null && scheduleInstanceDates.Count > 0)
                {
                    // The last element of the returned list becomes the new LastExpandedInstDate.
                    schedule.ScheduleExpand.LastExpandedInstDate = scheduleInstanceDates.Last();
                    // LastExpandDate changes only when dates were produced. An empty result leaves
                    // the eight-hour limit untouched, so the next call tries again.
                    schedule.ScheduleExpand.LastExpandDate = needExpandDate;

                    // Instances that already exist for these dates are fetched once. Dates that
                    // already have one are skipped, so expanding over an overlapping range inserts
                    // no duplicates.
                    List<ScheduleInst> existingScheduleInstances = schedule.ScheduleInsts
                        .Where(si => scheduleInstanceDates.Contains(si.DateTime)).ToList();

                    foreach (var scheduleInstanceDate in scheduleInstanceDates)
                    {
                        if (existingScheduleInstances.Where(si => si.DateTime == scheduleInstanceDate).Count() == 0)
                        {
                            //No existing instance, so we insert a new instance

                            var scheduleInst = new ScheduleInst { DateTime = scheduleInstanceDate, Enabled = true, Schedule = schedule };
                            // Each new instance gets a copy of every variable definition of the
                            // schedule: the line ids, the runtime variable ids and the value.
                            foreach (ScheduleDefLPVar var in schedule.ScheduleDefLPVars)
                            {
                                var lpScheduleVar = new ScheduleInstLPVariable();
                                lpScheduleVar.IDLPLine = var.IDLPLine;
                                lpScheduleVar.IDLPLineCopy = var.IDLPLineCopy;
                                lpScheduleVar.IDVarRuntime = var.IDVarRuntime;
                                lpScheduleVar.IDVarRuntimeCopy = var.IDVarRuntimeCopy;
                                lpScheduleVar.ScheduleInst = scheduleInst;
                                lpScheduleVar.Value = var.Value;
                            }
                        }
                    }

                    repoSchedule.Save();
                }

                return null;
            }
            catch (Exception ex)
            {
                // The message becomes the text of the MyError, and the stack trace is passed along
                // separately.
                string str = "Error expanding schedule - this may be caused by concurrent access to this function by the application and by the scheduler";
                string strException = ex.Message;
                string strStackTrace = ex.StackTrace;
                string fullErrorString = string.Format("{0} : {1}", str, strException);
                MyError error = new MyError(fullErrorString, strStackTrace);
                return error;
            }
        }
    }
}
