/*
 * Repeat options for a scheduled load process: how often to repeat and for how long, each as a
 * count and a unit (minute, hour or day). The repeatDelay and repeatDuration properties turn these
 * into TimeSpans through CreateTimespan and throw if a needed count is missing.
 */
using System;

namespace eXPorter2Common
{
    public class LPSchedulerRepeatOpt
    {
        public bool repeatForever = false;
        /// <summary>
        /// The parameterless constructor leaves both counts null, so repeatDelay throws until
        /// repeatTaskEvery is set.
        /// </summary>
        public int? repeatTaskEvery = null;
        public ELPSchedulerRepeatUnit repeatTaskEveryUnit = ELPSchedulerRepeatUnit.hour;
        public int? repeatForADurationOf = null;
        public ELPSchedulerRepeatUnit repeatForADurationOfUnit = ELPSchedulerRepeatUnit.day;

        public LPSchedulerRepeatOpt() { }

        /// <summary>
        /// Both counts are taken as plain ints here, so this constructor always gives them values.
        /// </summary>
        public LPSchedulerRepeatOpt(
            int repeatTaskEvery,
            ELPSchedulerRepeatUnit repeatTaskEveryUnit,
            int repeatForADurationOf,
            ELPSchedulerRepeatUnit repeatForADurationOfUnit,
            bool repeatForever)
        {
            this.repeatTaskEvery = repeatTaskEvery;
            this.repeatTaskEveryUnit = repeatTaskEveryUnit;
            this.repeatForADurationOf = repeatForADurationOf;
            this.repeatForADurationOfUnit = repeatForADurationOfUnit;
            this.repeatForever = repeatForever;
        }

        /// <summary>
        /// When repeatForever is set, repeatForADurationOf and its unit are ignored.
        /// </summary>
        public TimeSpan repeatDuration
        {
            get
            {
                if (repeatForever)
                    return new TimeSpan(3650, 0, 0, 0);// app restart schedules everything so let everything be repeated for 10 years
                else
                {
                    // This is reached only when repeatForever is false, so a missing duration is
                    // an error only in that case.
                    if (!repeatForADurationOf.HasValue)
                        throw new Exception("repeatForADurationOf has no value");

                    return CreateTimespan(repeatForADurationOf.Value, repeatForADurationOfUnit);
                }
            }
        }

        public TimeSpan repeatDelay
        {
            get
            {
                if (!repeatTaskEvery.HasValue)
                    throw new Exception("repeatTaskEvery has no value");

                // For example, 2 with unit hour gives a two-hour delay.
                return CreateTimespan(repeatTaskEvery.Value, repeatTaskEveryUnit);                          
            }
        }

        /// <summary>
        /// Builds the span from the count in the given unit. Counts above the unit's range are
        /// normalized, so 90 minutes becomes 1 hour 30 minutes. Any unit other than minute, hour or
        /// day throws.
        /// </summary>
        private static TimeSpan CreateTimespan(int value, ELPSchedulerRepeatUnit unit)
        {
            TimeSpan ts;

            if (unit == ELPSchedulerRepeatUnit.minute)
            {
                int minutes = value;
                ts = new TimeSpan(0, minutes, 0);
            }
            else if (unit == ELPSchedulerRepeatUnit.hour)
            {
                int hours = value;
                ts = new TimeSpan(hours, 0, 0);
            }
            else if (unit == ELPSchedulerRepeatUnit.day)
            {
                int days = value;
                ts = new TimeSpan(days, 0, 0, 0);
            }
            else throw new Exception(string.Format("Unknown ELPSchedulerRepeatUnit value: {0}", unit));

            return ts;
        }
    }
}
