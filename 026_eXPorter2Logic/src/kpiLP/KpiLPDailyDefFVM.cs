/*
 * Holds one daily schedule entry (a time of day plus a flag for each weekday) as display-ready
 * data. The time and isDefaultStr properties derive text from the raw fields when read. The static
 * GetDisplayName builds a label from either loose values or a KpiLPDailyDef model, and both routes
 * share GetTime for the clock part.
 */
using System;
using eXPorter2DataRepo.models;
using eXPorter2Utils;

namespace eXPorter2Logic.kpiLP
{
    public class KpiLPDailyDefFVM
    {
        public int kpiLPDailyDefId;

        public int hour24;
        public int minute;
        public bool mon;
        public bool tue;
        public bool wed;
        public bool thu;
        public bool fri;

        public bool sat;
        public bool sun;

        public int epCount;
        public bool isDefault;

        public string time { get { return GetTime(hour24, minute); } }

        /// <summary>
        /// "+" marks the default entry; any other entry shows an empty string.
        /// </summary>
        public string isDefaultStr { get { return isDefault ? "+" : ""; } }

        /// <summary>
        /// Splits hour24 into a 12-hour value and an am flag, then pads hour and minute to two
        /// digits, so minute 5 prints as "05".
        /// </summary>
        private static string GetTime(int hour24, int minute)
        {
            int hour12;
            bool am;
            Utils.ConvertHour24To12ForDisplay(hour24, out hour12, out am);

            return String.Format("{0}:{1} {2}", hour12.ToString("00"), minute.ToString("00"), am ? "am" : "pm");
        }

        /// <summary>
        /// Appends each set day in Monday-to-Sunday order, each followed by ", ". For example, with
        /// mon and fri set the text grows to "&lt;time&gt; - Mon, Fri, ".
        /// </summary>
        public static string GetDisplayName(int hour24, int minute, bool mon, bool tue, bool wed, bool thu, bool fri, bool sat, bool sun)
        {
            string time = GetTime(hour24, minute);
            string retVal = time + " - ";
            string del = ", ";

            if (mon)
            {
                retVal += "Mon";
                retVal += del;
            }
            if (tue)
            {
                retVal += "Tue";
                retVal += del;
            }
            if (wed)
            {
                retVal += "Wed";
                retVal += del;
            }
            if (thu)
            {
                retVal += "Thu";
                retVal += del;
            }
            if (fri)
            {
                retVal += "Fri";
                retVal += del;
            }
            if (sat)
            {
                retVal += "Sat";
                retVal += del;
            }
            if (sun)
            {
                retVal += "Sun";
                retVal += del;
            }

            // Drops the final delimiter, turning "<time> - Mon, Fri, " into "<time> - Mon, Fri".
            retVal = retVal.Substring(0, retVal.Length - del.Length);
            return retVal;
        }

        public static string GetDisplayName(KpiLPDailyDef kpiLPDailyDef)
        {
            // Maps the model's full day names onto the positional flag parameters, so argument
            // order must stay Monday through Sunday.
            return GetDisplayName(kpiLPDailyDef.Hour24, kpiLPDailyDef.Minute, kpiLPDailyDef.Monday, kpiLPDailyDef.Tuesday, kpiLPDailyDef.Wednesday, kpiLPDailyDef.Thursday, kpiLPDailyDef.Friday, kpiLPDailyDef.Saturday, kpiLPDailyDef.Sunday);
        }
    }
}
