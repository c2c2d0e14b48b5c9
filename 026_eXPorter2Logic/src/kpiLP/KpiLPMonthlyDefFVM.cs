/*
 * Holds one monthly schedule entry (day of month and time) for display. The time and isDefaultStr
 * properties are computed from the fields when read. GetDisplayName formats a label from loose
 * values or a KpiLPMonthlyDef model.
 */
using System;
using eXPorter2DataRepo.models;

namespace eXPorter2Logic.kpiLP
{
    public class KpiLPMonthlyDefFVM
    {
        public int kpiLPMonthlyDefId;

        public int dayOfMonth;
        public int hour24;
        public int minute;
        
        public int epCount;
        public bool isDefault;

        public string time { get { return GetTime(hour24, minute); } }

        public string isDefaultStr { get { return isDefault ? "+" : ""; } }

        private static string GetTime(int hour24, int minute)
        {
            int hour12;
            bool am;
            eXPorter2Utils.Utils.ConvertHour24To12ForDisplay(hour24, out hour12, out am);

            return String.Format("{0}:{1} {2}", hour12.ToString("00"), minute.ToString("00"), am ? "am" : "pm");
        }

        /// <summary>
        /// Prints the day number as given, without range checks, so dayOfMonth 15 yields "day 15, "
        /// followed by the 12-hour time.
        /// </summary>
        public static string GetDisplayName(int hour24, int minute, int dayOfMonth)
        {
            string day = "day " + dayOfMonth.ToString();

            string time = GetTime(hour24, minute);

            return day + ", " + time;
        }

        public static string GetDisplayName(KpiLPMonthlyDef kpiLPMonthlyDef)
        {
            return GetDisplayName(kpiLPMonthlyDef.Hour24, kpiLPMonthlyDef.Minute, kpiLPMonthlyDef.DayOfMonth);
        }

    }
}
