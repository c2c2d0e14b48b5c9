/*
 * Holds one weekly schedule entry (day of week and time) for display. dayOfWeek is stored as an
 * int and cast to System.DayOfWeek, where Sunday is 0. The day property gives the full enum name,
 * while GetDisplayName gives a three-letter abbreviation. Both GetDisplayName overloads share
 * GetTime for the clock text.
 */
using System;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic.kpiLP
{
    public class KpiLPWeeklyDefFVM
    {
        public int kpiLPWeeklyDefId;

        public int dayOfWeek;
        public int hour24;
        public int minute;

        public int epCount;
        public bool isDefault;

        /// <summary>
        /// Casting 3 gives DayOfWeek.Wednesday and returns "Wednesday". Enum.GetName returns null
        /// for an int outside 0 to 6.
        /// </summary>
        public string day
        {
            get
            {
                DayOfWeek dow = (DayOfWeek)dayOfWeek;
                return Enum.GetName(typeof(DayOfWeek), dow);
            }
        }
        public string time { get { return GetTime(hour24, minute); } }
        public string isDefaultStr { get { return isDefault ? "+" : ""; } }

        private static string GetTime(int hour24, int minute)
        {
            int hour12;
            bool am;
            eXPorter2Utils.Utils.ConvertHour24To12ForDisplay(hour24, out hour12, out am);

            return String.Format("{0}:{1} {2}", hour12.ToString("00"), minute.ToString("00"), am ? "am" : "pm");
        }

        public static string GetDisplayName(int hour24, int minute, DayOfWeek dayOfWeek)
        {
            // Stays empty when dayOfWeek matches none of the seven named values, so the result
            // then starts with ", ".
            string day = "";

            if (dayOfWeek == DayOfWeek.Monday) day = "Mon";
            if (dayOfWeek == DayOfWeek.Tuesday) day = "Tue";
            if (dayOfWeek == DayOfWeek.Wednesday) day = "Wed";
            if (dayOfWeek == DayOfWeek.Thursday) day = "Thu";
            if (dayOfWeek == DayOfWeek.Friday) day = "Fri";
            if (dayOfWeek == DayOfWeek.Saturday) day = "Sat";
            if (dayOfWeek == DayOfWeek.Sunday) day = "Sun";

            string time = GetTime(hour24, minute);

            return day + ", " + time;             
        }

        public static string GetDisplayName(KpiLPWeeklyDef kpiLPWeeklyDef)
        {
            // Casts the model's stored int directly, so 0 becomes Sunday and 1 becomes Monday.
            return GetDisplayName(kpiLPWeeklyDef.Hour24, kpiLPWeeklyDef.Minute, (DayOfWeek)kpiLPWeeklyDef.DayOfWeek);
        }

    }
}
