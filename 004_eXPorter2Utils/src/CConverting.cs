/*
 * Turns strings, and in one case a boxed value, into nullable numbers, booleans and dates,
 * returning null when parsing fails. Each Parse method wraps a TryParse call. ParseDouble and
 * ParseDateTime first try a fixed format and then fall back to looser parsing. All members are
 * static and keep no state.
 */
using System;
using System.Globalization;

namespace eXPorter2Utils
{//trida pro castou tranformaci
    public class CConverting
    {
        public static int? ParseInt(string str)
        {
            int number;
            if (!int.TryParse(str, out number))
                return null;
            else
                return number;
        }

        /// <summary>
        /// Null gives null. Anything else is unboxed, so a value that is not a boxed int throws
        /// InvalidCastException.
        /// </summary>
        public static int? ParseInt(object obj)
        {
            if (obj == null)
                return null;
            else
                return (int)obj;
        }

        public static short? ParseShort(string str)
        {
            short number;
            if (!short.TryParse(str, out number))
                return null;
            else
                return number;
        }

        public static byte? ParseByte(string str)
        {
            byte number;
            if (!byte.TryParse(str, out number))
                return null;
            else
                return number;
        }

        /// <summary>
        /// Commas become dots and the result is parsed with a culture copy whose decimal separator
        /// is '.'. Only AllowDecimalPoint is enabled, so "3,5" becomes "3.5" and parses as 3.5.
        /// Signs, thousands separators and surrounding spaces are rejected in this first pass. A
        /// null str throws at Replace.
        /// </summary>
        public static double? ParseDouble(string str)
        {
            var ci = new CultureInfo(CultureInfo.CurrentCulture.Name);
            ci.NumberFormat.NumberDecimalSeparator = ".";

            string modstr = str.Replace(',', '.');
            
            double number;
            if (!double.TryParse(modstr, NumberStyles.AllowDecimalPoint, ci, out number))
            {
                // The fallback tries the untouched string under the current culture, then the
                // comma-replaced one. So "-2", which fails the first pass because no sign is
                // allowed, still parses as -2.
                double? numberstd = ParseDoubleStd(str);
                if (numberstd == null)
                    numberstd = ParseDoubleStd(modstr);
                return numberstd;
            }
            else
                return number;
        }

        private static double? ParseDoubleStd(string str)
        {
            double number;
            if (!double.TryParse(str, out number))
                return null;
            else
                return number;
        }

        public static decimal? ParseDecimal(string str)
        {
            decimal number;
            if (!decimal.TryParse(str, out number))
                return null;
            else
                return number;
        }

        /// <summary>
        /// Only the integers 1 and 0 map to a value, so "01" gives true and "2" or "true" give
        /// null.
        /// </summary>
        public static bool? ParseBool(string str)
        {
            int number;
            if (!int.TryParse(str, out number))
                return null;
            else
                switch (number)
                {
                    case 1: return true;
                    case 0: return false;
                    default: return null;
                }
        }

        public static DateTime? ParseDateTime(string value)
        {
            // Dashes become slashes so dash-separated day-first input can match the dd/MM/yyyy
            // patterns. A null value throws here.
            value = value.Replace('-', '/');
            DateTime result;
            IFormatProvider format = DateTimeFormatInfo.InvariantInfo;
            // The patterns are tried with the invariant culture and are day-first.
            // AdjustToUniversal converts the parsed value to UTC when the text carries an offset.
            if (!DateTime.TryParseExact(value, new string[] { "dd/MM/yyyy hh:mm:ss tt", "dd/MM/yyyy hh:mm:ss", "dd/MM/yyyy HH:mm:ss tt", "dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy hh:mm", "dd/MM/yyyy HH:mm", "dd/MM/yyyy" }, format, DateTimeStyles.AdjustToUniversal, out result))
            {
                // If no exact pattern matches, the slash-converted text is parsed with the current
                // culture's general rules.
                if (DateTime.TryParse(value, out result))
                    return result;
                else
                    return null;
            }
            else
                return result;
        }
    }
}
