using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2Logic.lp
{
    /// <summary>
    /// Days of the week as flags, bit 0 = Sunday through bit 6 = Saturday (the bit order of the
    /// Schedule.WDays column and of the Task Scheduler's DaysOfTheWeek).
    /// </summary>
    [Flags]
    public enum DaysOfTheWeek_common : byte
    {
        None = 0,
        Sunday = 0x01,
        Monday = 0x02,
        Tuesday = 0x04,
        Wednesday = 0x08,
        Thursday = 0x10,
        Friday = 0x20,
        Saturday = 0x40,
        AllDays = 0x7F
    }

    public static class LPSchedulerDayUtil
    {
        public static DaysOfTheWeek_common GetDayOfTheWeek(DayOfWeek dayOfWeek)
        {
            return (DaysOfTheWeek_common)(1 << (int)dayOfWeek);
        }
    }

    /// <summary>
    /// When and how often a schedule runs; the subclass gives the kind of trigger.
    /// </summary>
    public abstract class CSchedulerDetails
    {
        public DateTime startDate;
        public DateTime endDate;
        public LPSchedulerRepeatOpt repeatOpt;

        protected CSchedulerDetails(DateTime startDate, DateTime endDate, LPSchedulerRepeatOpt repeatOpt)
        {
            this.startDate = startDate;
            this.endDate = endDate;
            this.repeatOpt = repeatOpt;
        }

        /// <summary>
        /// Whether the trigger fires on the day of the given date (at the start time).
        /// </summary>
        protected abstract bool OccursOn(DateTime day);

        public static byte ListOfDaysToBits(DaysOfTheWeek_common days)
        {
            return (byte)days;
        }

        public static DaysOfTheWeek_common BitsToListOfDays(int bits)
        {
            return (DaysOfTheWeek_common)CManagerLPSchedules.BitsToListOfDays(bits);
        }

        /// <summary>
        /// The run times of the schedule after the given time (all from the start when null),
        /// ascending, at most maxCount: each occurrence from startDate to endDate at the start
        /// time, and its repeats every repeatDelay within repeatDuration.
        /// </summary>
        public List<DateTime> GenScheduleInstanceDates(DateTime? after, int maxCount)
        {
            SortedSet<DateTime> dates = new SortedSet<DateTime>();
            bool repeat = repeatOpt.repeatTaskEvery != null && repeatOpt.repeatDelay > TimeSpan.Zero
                && repeatOpt.repeatDuration >= repeatOpt.repeatDelay;
            DateTime lastDay = (this is CSchedulerDetailsOneTimeOnly) ? startDate : endDate;

            for (DateTime day = startDate; day <= lastDay; day = day.AddDays(1))
            {
                if (dates.Count >= maxCount && day > dates.Max)
                    break;
                if (!OccursOn(day))
                    continue;

                DateTime repeatEnd = repeat ? day + repeatOpt.repeatDuration : day;
                for (DateTime t = day; t <= repeatEnd; t = repeat ? t + repeatOpt.repeatDelay : DateTime.MaxValue)
                {
                    if (dates.Count >= maxCount && t > dates.Max)
                        break;
                    if (after == null || t > after.Value)
                        dates.Add(t);
                    if (!repeat)
                        break;
                }
            }

            return dates.Take(maxCount).ToList();
        }
    }

    public class CSchedulerDetailsDay : CSchedulerDetails
    {
        public CSchedulerDetailsDay(DateTime startDate, DateTime endDate, LPSchedulerRepeatOpt repeatOpt)
            : base(startDate, endDate, repeatOpt) { }

        protected override bool OccursOn(DateTime day)
        {
            return true;
        }
    }

    public class CSchedulerDetailsWeek : CSchedulerDetails
    {
        public DaysOfTheWeek_common days;

        public CSchedulerDetailsWeek(DateTime startDate, DateTime endDate, DaysOfTheWeek_common days, LPSchedulerRepeatOpt repeatOpt)
            : base(startDate, endDate, repeatOpt)
        {
            this.days = days;
        }

        protected override bool OccursOn(DateTime day)
        {
            return (days & LPSchedulerDayUtil.GetDayOfTheWeek(day.DayOfWeek)) != 0;
        }
    }

    public class CSchedulerDetailsMonth : CSchedulerDetails
    {
        /// <summary>0-based day of the month: 0 is day 1.</summary>
        public short dayIndex;

        public CSchedulerDetailsMonth(DateTime startDate, DateTime endDate, short dayIndex, LPSchedulerRepeatOpt repeatOpt)
            : base(startDate, endDate, repeatOpt)
        {
            this.dayIndex = dayIndex;
        }

        protected override bool OccursOn(DateTime day)
        {
            return day.Day == dayIndex + 1;
        }
    }

    public class CSchedulerDetailsOneTimeOnly : CSchedulerDetails
    {
        public CSchedulerDetailsOneTimeOnly(DateTime startDate, LPSchedulerRepeatOpt repeatOpt)
            : base(startDate, startDate, repeatOpt) { }

        protected override bool OccursOn(DateTime day)
        {
            return true;
        }
    }
}
