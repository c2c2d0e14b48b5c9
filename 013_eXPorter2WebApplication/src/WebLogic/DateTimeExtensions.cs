using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace eXPorter2WebApplication.WebLogic
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Short date of the current culture with day and month padded to two digits.
        /// </summary>
        public static string ToShortDateStringZero(this DateTime value)
        {
            string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            pattern = Regex.Replace(pattern, "(?<!d)d(?!d)", "dd");
            pattern = Regex.Replace(pattern, "(?<!M)M(?!M)", "MM");
            return value.ToString(pattern);
        }

        /// <summary>
        /// Short time of the current culture with hours and minutes padded to two digits.
        /// </summary>
        public static string ToShortTimeStringZero(this DateTime value)
        {
            string pattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern;
            pattern = Regex.Replace(pattern, "(?<![hH])([hH])(?![hH])", "$1$1");
            pattern = Regex.Replace(pattern, "(?<!m)m(?!m)", "mm");
            return value.ToString(pattern);
        }
    }
}
