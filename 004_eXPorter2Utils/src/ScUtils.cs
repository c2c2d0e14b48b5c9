/*
 * Computes the boundaries of calendar-aligned time frames for each EProperTimePeriod value.
 * Sub-day frames sit on an hour grid that starts at midnight, and month-based frames sit on a
 * month grid that starts in January. Weekly frames start on Mondays but also restart on the 1st of
 * each month. GenProperTimeFrameEnd finds a frame's last day by calling GenProperTimeFrameStart
 * twice.
 */
using eXPorter2Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2Utils
{
    public class ScUtils
    {
        //vraci zacatek (vcetne) casoveho rozpeti, do ktereho patri referenceDate
        //pokud je generateInFuture == true, vracime zacatek nasledujiciho rozpeti
        public static DateTime GenProperTimeFrameStart(EProperTimePeriod properTimePeriod, DateTime referenceDate, bool generateInFuture)
        {
            DateTime result = referenceDate;

            if (properTimePeriod == EProperTimePeriod.Hourly)
            {
                // Dropping minutes, seconds and fractions gives the start of the current hour. The
                // new DateTime has Kind Unspecified whatever the input's Kind was.
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(1);
            }
            else if (properTimePeriod == EProperTimePeriod._2Hourly)
            {
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                // Steps back one hour at a time until the hour is on the grid. Midnight is always
                // on the grid, so the result never leaves the day. For example 15:40 becomes 15:00
                // and then 14:00, and the next frame starts at 16:00. The 3-, 4-, 6-, 8- and
                // 12-hour branches below work the same way with their own grids.
                List<int> fillHours = new List<int> { 0, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22 };
                while (!fillHours.Contains(result.Hour))
                    result = result.AddHours(-1);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(2);
            }
            else if (properTimePeriod == EProperTimePeriod._3Hourly)
            {
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                List<int> fillHours = new List<int> { 0, 3, 6, 9, 12, 15, 18, 21 };
                while (!fillHours.Contains(result.Hour))
                    result = result.AddHours(-1);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(3);
            }
            else if (properTimePeriod == EProperTimePeriod._4Hourly)
            {
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                List<int> fillHours = new List<int> { 0, 4, 8, 12, 16, 20 };
                while (!fillHours.Contains(result.Hour))
                    result = result.AddHours(-1);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(4);
            }
            else if (properTimePeriod == EProperTimePeriod._6Hourly)
            {
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                List<int> fillHours = new List<int> { 0, 6, 12, 18 };
                while (!fillHours.Contains(result.Hour))
                    result = result.AddHours(-1);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(6);
            }
            else if (properTimePeriod == EProperTimePeriod._8Hourly)
            {
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                List<int> fillHours = new List<int> { 0, 8, 16 };
                while (!fillHours.Contains(result.Hour))
                    result = result.AddHours(-1);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(8);
            }
            else if (properTimePeriod == EProperTimePeriod._12Hourly)
            {
                result = new DateTime(result.Year, result.Month, result.Day, result.Hour, 0, 0);
                // A 12-hour frame always starts at 00:00 or 12:00 of the reference day.
                List<int> fillHours = new List<int> { 0, 12 };
                while (!fillHours.Contains(result.Hour))
                    result = result.AddHours(-1);
                if (!generateInFuture)
                    return result;
                else
                    return result.AddHours(12);
            }
            else if (properTimePeriod == EProperTimePeriod.Daily)
            {
                // Daily frames are plain calendar days starting at midnight.
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddDays(1);
            }
            else if (properTimePeriod == EProperTimePeriod.Weekly)
            {
                // Weeks start on Monday, but the 1st of a month also starts a frame, so a week
                // that spans two months is split in two. The forward search begins the day after
                // the reference date. For a Wednesday the 30th in a 31-day month it checks
                // Thursday the 31st and stops at Friday the 1st.
                if (generateInFuture)
                {
                    result = result.Date.AddDays(1);
                    while (result.DayOfWeek != DayOfWeek.Monday && result.Day != 1)
                    {
                        result = result.AddDays(1);
                    }
                }
                else
                {
                    // Searching backward starts from the reference date itself, so a Monday or a
                    // 1st is its own frame start.
                    result = result.Date;
                    while (result.DayOfWeek != DayOfWeek.Monday && result.Day != 1)
                    {
                        result = result.AddDays(-1);
                    }
                }
                return result;
            }
            else if (properTimePeriod == EProperTimePeriod.Monthly)
            {
                // Monthly frames start on the 1st. Adding months to the 1st always lands on a 1st.
                result = new DateTime(result.Year, result.Month, 1);
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddMonths(1);
            }
            else if (properTimePeriod == EProperTimePeriod._2Monthly)
            {
                result = new DateTime(result.Year, result.Month, 1);
                // Two-month frames start in odd months. August steps back to the 1st of July, and
                // the next frame starts on the 1st of September. Stepping back from a 1st keeps
                // day 1, and January ends the search within the same year.
                List<int> fillMonth = new List<int> { 1, 3, 5, 7, 9, 11 };
                while (!fillMonth.Contains(result.Month))
                    result = result.AddMonths(-1);
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddMonths(2);
            }
            else if (properTimePeriod == EProperTimePeriod._3Monthly)
            {
                result = new DateTime(result.Year, result.Month, 1);
                List<int> fillMonth = new List<int> { 1, 4, 7, 10 };
                while (!fillMonth.Contains(result.Month))
                    result = result.AddMonths(-1);
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddMonths(3);
            }
            else if (properTimePeriod == EProperTimePeriod._4Monthly)
            {
                result = new DateTime(result.Year, result.Month, 1);
                // Four-month frames start in January, May and September. December steps back to
                // the 1st of September, and the next frame starts on the 1st of January of the
                // following year.
                List<int> fillMonth = new List<int> { 1, 5, 9 };
                while (!fillMonth.Contains(result.Month))
                    result = result.AddMonths(-1);
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddMonths(4);
            }
            else if (properTimePeriod == EProperTimePeriod._6Monthly)
            {
                result = new DateTime(result.Year, result.Month, 1);
                List<int> fillMonth = new List<int> { 1, 7 };
                while (!fillMonth.Contains(result.Month))
                    result = result.AddMonths(-1);
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddMonths(6);
            }
            else if (properTimePeriod == EProperTimePeriod.Yearly)
            {
                result = new DateTime(result.Year, 1, 1);
                if (!generateInFuture)
                    return result.Date;
                else
                    return result.Date.AddYears(1);
            }
            else
                throw new Exception("Unknown EProperTimePeriod value.");
        }

        /// <summary>
        /// Takes the start of the chosen frame, then the start of the frame after it, moves back
        /// one minute and keeps only the date. For a monthly frame starting on the 1st of a 31-day
        /// month, the next start is the following 1st, one minute earlier falls on the 31st, and
        /// the 31st is returned at midnight. For sub-day frames the result is the midnight of the
        /// day that holds the frame's last minute.
        /// </summary>
        public static DateTime GenProperTimeFrameEnd(EProperTimePeriod properTimePeriod, DateTime referenceDate, bool generateInFuture)
        {
            DateTime start = GenProperTimeFrameStart(properTimePeriod, referenceDate, generateInFuture);
            DateTime inFuture = GenProperTimeFrameStart(properTimePeriod, start, true);
            return inFuture.AddMinutes(-1).Date;
        }
    }
}
