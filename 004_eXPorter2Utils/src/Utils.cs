/*
 * Collects static helpers used across the application. It builds SQL value lists and filter
 * expressions, offers null-tolerant URL, HTML and XML encoding, and fills format strings with
 * arguments encoded first. It converts Excel column captions, prints sizes, values and time
 * periods, and parses numbers, booleans, colors and dates leniently. It also maps between
 * time-period and aggregate enums, reads grid checkbox state from a request and creates a
 * transaction scope. The shared state is a per-thread Random and two lookup tables; the other
 * methods work only on their arguments.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using eXPorter2Common;
using System.Drawing;
using System.Xml;
using System.Globalization;
using System.Transactions;

namespace eXPorter2Utils
{
    public static class Utils
    {
        /// <summary>
        /// Random is not thread-safe, so each thread that asks gets its own instance.
        /// </summary>
        public static Random random { get { return threadRandom ?? (threadRandom = new Random(Guid.NewGuid().GetHashCode())); } }
        /// <summary>
        /// ThreadStatic gives each thread its own field, and a field initializer would run only
        /// once, so the property creates the instance lazily on first use per thread. It is seeded
        /// from a new GUID's hash rather than the default seed, so instances created at the same
        /// moment still differ.
        /// </summary>
        [ThreadStatic]
        private static Random threadRandom;

        /// <summary>
        /// Captions for columns 1 through 26; GenerateExcelColumnCaption reads this table directly
        /// and switches to base-26 arithmetic above 26.
        /// </summary>
        private static string[] hardcodedColumnNames = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        public static string RemoveIllegalChars(string name)
        {
            // Removes every occurrence of each listed character and keeps all other characters,
            // slashes and spaces included. A null name throws.
            return name.Replace("&", "").Replace("<", "").Replace(">", "").Replace(";", "").Replace(":", "").Replace("?", "").Replace("@", "").Replace("#", "");
        }

        public static string ListToStringForSql(List<string> list)
        {
            return ListToStringForSql(null, list);
        }

        /// <summary>
        /// Builds a parenthesised, comma-separated list of single-quoted values, each passed
        /// through Common.EscapeValueForSqlQuotes: {"a","b"} gives ('a','b'). A non-null format
        /// receives the list as {0}, e.g. "col IN {0}". A null or empty list returns null rather
        /// than "()".
        /// </summary>
        public static string ListToStringForSql(string format, List<string> list)
        {
            if (list != null && list.Count > 0)
            {
                StringBuilder sb = new StringBuilder("(");
                foreach (string s in list)
                {
                    sb.Append("'");
                    sb.Append(Common.EscapeValueForSqlQuotes(s));
                    sb.Append("',");
                }
                // Drops the comma left after the last value. The list is non-empty here, so the
                // builder holds at least "('x',".
                sb.Remove(sb.Length - 1, 1);
                sb.Append(")");
                if (format == null)
                    return sb.ToString();
                else
                    return string.Format(format, sb.ToString());
            }
            else
                return null;
        }

        public static string ListToStringForSql(List<int> list)
        {
            return ListToStringForSql(null, list);
        }

        /// <summary>
        /// Same shape as the string overload, but the values are written unquoted: {1,2} gives
        /// (1,2).
        /// </summary>
        public static string ListToStringForSql(string format, List<int> list)
        {
            if (list != null && list.Count > 0)
            {
                StringBuilder sb = new StringBuilder("(");
                foreach (int s in list)
                {
                    sb.Append(s);
                    sb.Append(",");
                }
                sb.Remove(sb.Length - 1, 1);
                sb.Append(")");
                if (format == null)
                    return sb.ToString();
                else
                    return string.Format(format, sb.ToString());
            }
            else
                return null;
        }

        public static string ListToStringForDisplay(List<string> list)
        {
            return ListToStringForDisplay(list, null);
        }

        /// <summary>
        /// Joins the items with ", ", putting wrapper on both sides of each when it is given:
        /// wrapper "'" turns {a,b} into 'a', 'b'. A null or empty list gives null.
        /// </summary>
        public static string ListToStringForDisplay(List<string> list, string wrapper)
        {
            if (list != null && list.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (string s in list)
                {
                    if (wrapper != null)
                        sb.Append(wrapper);
                    sb.Append(s);
                    if (wrapper != null)
                        sb.Append(wrapper);
                    sb.Append(", ");
                }
                // Removes the final ", " after the last item.
                sb.Remove(sb.Length - 2, 2);
                return sb.ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Signature shared by the encoders, so Build can apply either one to each format argument.
        /// </summary>
        private delegate string EncodeDelegate(string value);

        /// <summary>
        /// This and the three encoders below return null for null input and otherwise pass the
        /// value to HttpUtility.
        /// </summary>
        public static string UrlEncode(string value)
        {
            if (value != null)
                return HttpUtility.UrlEncode(value);
            else
                return null;
        }

        public static string UrlDecode(string value)
        {
            if (value != null)
                return HttpUtility.UrlDecode(value);
            else
                return null;
        }

        public static string HtmlEncode(string value)
        {
            if (value != null)
                return HttpUtility.HtmlEncode(value);
            else
                return null;
        }

        public static string HtmlDecode(string value)
        {
            if (value != null)
                return HttpUtility.HtmlDecode(value);
            else
                return null;
        }

        public static string XmlEncode(string value)
        {
            if (value != null)
            {
                // Escapes text by setting it as the inner text of a throwaway element and
                // serialising that element.
                XmlDocument xtmp = new XmlDocument();
                XmlElement node = xtmp.CreateElement("tmp");
                node.InnerText = value;
                // OuterXml is "<tmp>" + escaped text + "</tmp>", so Substring(5, Length - 11) cuts
                // the 5-character opening tag and the 6-character closing tag: "a<b" serialises as
                // "<tmp>a&lt;b</tmp>" and returns "a&lt;b".
                return node.OuterXml.Substring(5, node.OuterXml.Length - 11);
            }
            else
                return null;
        }

        /// <summary>
        /// Output will be URL-encoded. WARNING: make sure that each replacement references a parameter by index (such as {0}), not sequentially! 
        /// </summary>
        public static string BuildUrl(string format, params object[] parameters)
        {
            // Only the arguments are encoded; the format's own "?" and "&" stay as written.
            // BuildUrl("page.aspx?q={0}", "a b&c") gives "page.aspx?q=a+b%26c".
            return Build(UrlEncode, format, parameters);
        }

        /// <summary>
        /// Output will be HTML-encoded. WARNING: make sure that each replacement references a parameter by index (such as {0}), not sequentially! 
        /// </summary>
        public static string BuildMessage(string format, params object[] parameters)
        {
            return Build(HtmlEncode, format, parameters);
        }

        /// <summary>
        /// Turns each argument into its string form, encodes it with the delegate and turns null
        /// arguments into empty strings, then calls string.Format. Because the arguments are
        /// strings by then, specifiers such as {0:N2} no longer apply to the original numbers or
        /// dates. A null array returns format untouched, so "{{" stays doubled and no placeholder
        /// is filled.
        /// </summary>
        static string Build(EncodeDelegate encodeDelegate, string format, params object[] parameters)
        {
            if (parameters != null)
            {
                object[] parametersProcessed = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    string encoded = parameters[i] == null ? string.Empty : encodeDelegate(parameters[i].ToString());
                    parametersProcessed[i] = encoded;
                }
                return string.Format(format, parametersProcessed);
            }
            else
                return format;
        }

        /// <summary>
        /// If 'filter' is not empty, will concatenate it with ' AND ' operator to 'filterPart'. Assumes the filter is valid SQL and does not contain the 'WHERE' keyword at the beginning.
        /// </summary>
        public static string AddFilterPart(string filter, string part)
        {
            // Only string.Empty counts as no filter yet. A null filter takes the else branch and
            // concatenates to " AND x=1". With "a=1" and "b=2" the result is "a=1 AND b=2".
            if (filter == string.Empty)
                filter = part;
            else
                filter = filter + " AND " + part;
            return filter;
        }

        /// <summary>
        /// Combines all the values of 'filterList' in one filter expression. Non valid filters are represented by NULLS. Returns NULL if 'filterList' has no non-null elements.
        /// A filter is valid if it's not null. WARNING: each filter must be surrounded by parenthesis.
        /// </summary>
        public static string MergeFilterList(List<string> filterList, bool and)
        {
            string filter = null;

            if (filterList != null)
            {
                // Create a new list with only non-null values.
                List<string> tempList = new List<string>();
                // Null entries are removed before joining, so they never produce empty operands or
                // stray operators.
                foreach (string s in filterList)
                {
                    if (s != null)
                        tempList.Add(s);
                }

                // For each filter, add it to the whole filter preceeding it with ' AND ' or ' OR '.
                if (tempList.Count > 0)
                {
                    // The joined expression gets one outer pair of parentheses, and the operator
                    // goes only between items: {"(a=1)", null, "(b=2)"} with and=false gives
                    // "((a=1) OR (b=2))". A null list, or one holding only nulls, leaves filter
                    // null.
                    filter = "(";
                    for (int i = 0; i < tempList.Count; i++)
                    {
                        string s = tempList[i];
                        filter += s;
                        if (i < tempList.Count - 1)
                        {
                            if (and)
                                filter += " AND ";
                            else
                                filter += " OR ";
                        }
                    }
                    filter += ")";
                }
            }

            return filter;
        }

        public static bool ListOfStringContains(List<string> list, string value)
        {
            // Compares lowercase forms in the current culture; a null value matches only a null
            // item. A null list throws.
            foreach (string item in list)
            {
                if (item == null && value == null)
                    return true;
                else if (item != null && value != null && item.ToLower() == value.ToLower())
                    return true;
            }
            return false;
        }

        public static string GenerateExcelColumnCaption(this int colNumber)
        {
            // Zero or negative numbers give null. Numbers 1 to 26 come straight from the table.
            if (colNumber > 0)
            {
                if (colNumber - 1 < hardcodedColumnNames.Length)
                    return hardcodedColumnNames[colNumber - 1];
                else
                {
                    // Above 26 the number is written in bijective base 26, whose digits run from 1
                    // (A) to 26 (Z) with no zero digit.
                    Stack<int> stack = new Stack<int>();
                    int rmd;
                    do
                    {
                        // A remainder of 0 means the last letter is Z, so the whole 26 is taken
                        // before dividing. 52 gives rmd 26 (Z), then (52-26)/26 = 1 (A), so "AZ".
                        // 28 gives rmd 2 (B), then 1 (A), so "AB".
                        if (colNumber > 26)
                        {
                            rmd = colNumber % 26;
                            if (rmd == 0)
                                rmd = 26;
                        }

                        else
                            rmd = colNumber;
                        // Digits come out least significant first, and the stack reverses them
                        // into reading order.
                        stack.Push(rmd);
                        colNumber = (colNumber - rmd) / 26;
                    } while (colNumber > 0);

                    string s = string.Empty;
                    while (stack.Count > 0)
                        s += char.ConvertFromUtf32(64 + stack.Pop());

                    return s;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Excel column caption must be a string with capital letters and digits.
        /// </summary>
        public static int ExcelColumnCaptionToColumnNumber(this string caption)
        {
            int result = 0;
            for (int i = 0; i < caption.Length; i++)
                result += (caption[i] - 'A' + 1) * (int)Math.Pow(26.0, caption.Length - i - 1);
            return result;
        }

        /// <summary>
        /// Returns strings like "1 KB", "3,1 MB", "6,78 GB", ...
        /// </summary>
        public static string PrintFileSize(long bytes)
        {
            // Each unit step is 1024. Bytes and kilobytes print as whole numbers, with kilobytes
            // truncated by integer division. MB and GB keep up to two decimals in the current
            // culture: 1536 bytes gives "1 KB". 3,250,000 bytes gives kb 3173, then 3.0986 MB,
            // printed "3.1 MB", or "3,1 MB" under a comma-decimal culture.
            string fmt = "#,0.##";
            if (bytes < 1024)
            {
                return string.Format("{0} B", bytes);
            }
            else
            {
                long kb = bytes / 1024;
                if (kb < 1024)
                {
                    return string.Format("{0} KB", kb);
                }
                else
                {
                    double mb = (double)kb / 1024;
                    if (mb < 1024)
                    {
                        return string.Format("{0} MB", mb.ToString(fmt));
                    }
                    else
                    {
                        double gb = mb / 1024;
                        return string.Format("{0} GB", gb.ToString(fmt));
                    }
                }
            }
        }

        /// <summary>
        /// Characters that count as word boundaries for the whole-word replace. Any other
        /// neighbour, such as '.', '-' or '_', joins a match to the surrounding text so it is not
        /// replaced.
        /// </summary>
        private static readonly List<char> separators = new List<char> { '\t', '\r', '\n', ' ', ',', '\'', '"', '{', '}', '(', ')', '[', ']', '=', '<', '>' };

        public static void StringReplaceCaseInsensitiveWholeWords(ref string src, string find, string replace)
        {
            int index_start = 0;
            while (true)
            {
                int index = src.IndexOf(find, index_start, StringComparison.InvariantCultureIgnoreCase);
                if (index < 0)
                    break;
                else
                {
                    // Matches ignore case with the invariant culture, and a match is replaced only
                    // when both neighbours are string ends or separators. find "id" and replace
                    // "x" turn "id, rid, (ID)" into "x, rid, (x)"; the "id" in "rid" follows 'r'
                    // and is skipped.
                    if ((index == 0 || separators.IndexOf(src[index - 1]) >= 0) && ((index + find.Length == src.Length) || separators.IndexOf(src[index + find.Length]) >= 0))
                    {
                        // Replace
                        src = src.Substring(0, index) + replace + src.Substring(index + find.Length);
                        // Searching resumes after the inserted text, so a replacement that itself
                        // contains find is not matched again and the loop ends.
                        index_start = index + replace.Length;
                    }
                    else
                    {
                        // A match inside a word moves the search on by one character, so
                        // overlapping occurrences are still checked.
                        index_start = index + 1;
                    }
                }
            }
        }

        // 'am' must be set true if hour_12_1_11 is 0.
        public static void ConvertHour24To12ForDisplay(int hour_0_23, out int hour_12_1_11, out bool am)
        {
            hour_12_1_11 = hour_0_23;
            am = true;

            // 0 becomes 12 AM, 1 to 11 stay AM, 12 stays 12 PM, and 13 to 23 become 1 to 11 PM: 15
            // gives 3 with am false. Values outside 0 to 23 are not range-checked.
            if (hour_12_1_11 == 0)
                hour_12_1_11 = 12;
            else if (hour_12_1_11 >= 12)
            {
                am = false;
                if (hour_12_1_11 > 12)
                    hour_12_1_11 = hour_12_1_11 - 12;
            }
        }

        #region Parsing

        public static int? ParseInt(this string strValue)
        {
            // Trims, then returns null for null, blank or unparsable text, including values beyond
            // int range, instead of throwing. int.TryParse here uses the current culture and
            // allows only a sign and surrounding spaces, so "1,000" gives null.
            strValue = (strValue ?? "").Trim();

            int val;
            if (!string.IsNullOrEmpty(strValue) && int.TryParse(strValue, out val))
                return val;
            else
                return null;
        }

        /// <summary>
        /// Parses '1' or '0'. Return NULL for '' and for anything else.
        /// </summary>
        public static bool? ParseBool(string strValue)
        {
            strValue = (strValue ?? "").Trim();

            if (!string.IsNullOrEmpty(strValue))
            {
                if (strValue == "1")
                    return true;
                else if (strValue == "0")
                    return false;
            }

            return null;
        }

        /// <summary>
        /// Parses a string into a decimal value. Returns null if string is empty or refers to no number or anything else. Assumes delimiter is '.', but also accepts ','.
        /// </summary>
        public static decimal? ParseDecimal(this string strValue)
        {
            strValue = (strValue ?? "").Trim();

            if (!string.IsNullOrEmpty(strValue))
            {
                // Set number decimal separator to '.', independently of the culture.
                CultureInfo iCult = new CultureInfo(CultureInfo.CurrentCulture.Name);
                iCult.NumberFormat.NumberDecimalSeparator = ".";
                // Commas become points, so "3,5" and "3.5" both parse as 3.5 under
                // AllowDecimalPoint. That style allows no sign or thousands separator, so "-2.5"
                // and "1,234.5" fail this first attempt.
                string strCorregida = strValue.Replace(',', '.');

                decimal val;
                if (decimal.TryParse(strCorregida, System.Globalization.NumberStyles.AllowDecimalPoint, iCult, out val))
                    return val;
                else
                {
                    // Falls back to the default number style in the current culture, on the
                    // original text and then on the comma-replaced text, so the result depends on
                    // the culture's separators. Under an invariant-like culture "-2.5" gives -2.5
                    // and "1,234.5" gives 1234.5.
                    return ParseDecimalStd(strValue) ?? ParseDecimalStd(strCorregida);
                }
            }
            else
                return null;
        }

        static decimal? ParseDecimalStd(string strValue)
        {
            decimal val;
            return decimal.TryParse(strValue, out val) ? val : (decimal?)null;
        }

        /// <summary>
        /// Parses a color value represented by a hexadecimal string. Can optionally start with # symbol (recommended).
        /// </summary>
        public static Color? ParseColor(this string hexFontColor)
        {
            hexFontColor = (hexFontColor ?? "").Trim();

            if (!string.IsNullOrEmpty(hexFontColor))
            {
                try
                {
                    // A leading '#' is dropped. The word "transparent", in any case, returns
                    // Color.Transparent only when there is no '#'.
                    if (hexFontColor.StartsWith("#"))
                        hexFontColor = hexFontColor.Substring(1, hexFontColor.Length - 1);
                    else if (hexFontColor.ToLower() == "transparent")
                        return Color.Transparent;

                    // Set alpha component to opaque (0xff), if it was not present in the hex string.
                    hexFontColor = "ff" + hexFontColor;

                    // HexNumber reads the text as a bit pattern, so "ff......" yields a negative
                    // int, which Color.FromArgb takes as alpha 0xff.
                    int intColor = int.Parse(hexFontColor, NumberStyles.HexNumber);
                    return Color.FromArgb(intColor);
                }
                catch
                { }
            }

            return null;
        }

        #endregion

        #region Formatting

        public static string IntColorToHex(this int intColor, bool withHash)
        {
            // Uppercase hex of the whole ARGB value with no padding: 255 gives "FF", not "0000FF".
            string hex = intColor.ToString("X");

            // Keeps the last six digits. Opaque colors from ToArgb always give eight digits, so
            // ColorToHex returns six.
            if (hex.Length > 6) // only will consider color components (RGB), and not the alpha component (A)
                hex = hex.Substring(hex.Length - 6, 6);

            if (withHash)
                hex = "#" + hex;

            return hex;
        }

        public static string ColorToHex(Color color, bool withHash)
        {
            // Color equality compares more than the ARGB value, so only Color.Transparent itself,
            // not any other zero-alpha color, prints "transparent"; this pairs with ParseColor.
            if (color == Color.Transparent)
                return "transparent";

            return IntColorToHex(color.ToArgb(), withHash);
        }

        public static string PrintDecimal(this decimal value, int decimalPlaces)
        {
            // Math.Round on decimal rounds halves to even: 2.5 to 0 places gives 2, and 2.345 to 2
            // places gives 2.34. ToString uses the current culture's separator. decimalPlaces
            // outside 0 to 28 throws.
            value = Math.Round(value, decimalPlaces);
            return value.ToString();
        }

        #endregion

        public static DateTime? ParseDateTime(this string value)
        {
            value = (value ?? "").Trim();

            // Dashes become slashes, so dd-MM-yyyy input matches the same day-first formats as
            // dd/MM/yyyy.
            value = value.Replace('-', '/');

            string[] formats =
            {
                "dd/MM/yyyy hh:mm:ss tt",
                "dd/MM/yyyy hh:mm:ss",
                "dd/MM/yyyy HH:mm:ss tt",
                "dd/MM/yyyy HH:mm:ss",
                "dd/MM/yyyy hh:mm",
                "dd/MM/yyyy HH:mm",
                "dd/MM/yyyy"
            };
            IFormatProvider provider = System.Globalization.DateTimeFormatInfo.InvariantInfo;
            // None of the formats has a zone specifier, so AdjustToUniversal leaves the parsed
            // clock time unchanged for exact matches.
            DateTimeStyles styles = DateTimeStyles.AdjustToUniversal;

            DateTime date;
            if (DateTime.TryParseExact(value, formats, provider, styles, out date))
                return date;

            // Text the day-first formats reject goes to DateTime.TryParse with the current culture
            // and no styles, which may read the first number as the month. Anything still
            // unparsed, including empty text, gives null.
            if (DateTime.TryParse(value, out date))
                return date;

            return null;
        }

        public static void ConvertProperTimePeriodToTimeUnit(EProperTimePeriod properAggrFreq, out ETimeUnit timeUnit, out int timeValue)
        {
            // Splits each period into a unit and a count: SixHours gives Hours, 6, and TwoMonths
            // gives Months, 2. Any enum value without a case throws.
            switch (properAggrFreq)
            {
                case EProperTimePeriod.OneHour:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 1;
                    break;
                case EProperTimePeriod.TwoHours:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 2;
                    break;
                case EProperTimePeriod.ThreeHours:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 3;
                    break;
                case EProperTimePeriod.FourHours:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 4;
                    break;
                case EProperTimePeriod.SixHours:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 6;
                    break;
                case EProperTimePeriod.EightHours:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 8;
                    break;
                case EProperTimePeriod.TwelveHours:
                    timeUnit = ETimeUnit.Hours;
                    timeValue = 12;
                    break;
                case EProperTimePeriod.OneDay:
                    timeUnit = ETimeUnit.Days;
                    timeValue = 1;
                    break;
                case EProperTimePeriod.OneWeek:
                    timeUnit = ETimeUnit.Weeks;
                    timeValue = 1;
                    break;
                case EProperTimePeriod.OneMonth:
                    timeUnit = ETimeUnit.Months;
                    timeValue = 1;
                    break;
                case EProperTimePeriod.TwoMonths:
                    timeUnit = ETimeUnit.Months;
                    timeValue = 2;
                    break;
                case EProperTimePeriod.ThreeMonths:
                    timeUnit = ETimeUnit.Months;
                    timeValue = 3;
                    break;
                case EProperTimePeriod.FourMonths:
                    timeUnit = ETimeUnit.Months;
                    timeValue = 4;
                    break;
                case EProperTimePeriod.SixMonths:
                    timeUnit = ETimeUnit.Months;
                    timeValue = 6;
                    break;
                case EProperTimePeriod.OneYear:
                    timeUnit = ETimeUnit.Years;
                    timeValue = 1;
                    break;
                default:
                    throw new Exception("Unknown EProperTimePeriod value.");
            }
        }

        public static string PrintTimeUnit(this ETimeUnit potUnit, bool plural)
        {
            string pluralS = "s";
            // Returns the English unit name, adding "s" when plural is set. An unknown value
            // throws.
            switch (potUnit)
            {
                case ETimeUnit.Hours:
                    return "hour" + (plural ? pluralS : "");
                case ETimeUnit.Days:
                    return "day" + (plural ? pluralS : "");
                case ETimeUnit.Weeks:
                    return "week" + (plural ? pluralS : "");
                case ETimeUnit.Months:
                    return "month" + (plural ? pluralS : "");
                case ETimeUnit.Years:
                    return "year" + (plural ? pluralS : "");
                default:
                    throw new Exception("Unknown ETimeUnit value.");
            }
        }

        public static string PrintAggrFun(this EAggrFun aggrFun)
        {
            // Returns the lowercase function name. An unknown value throws.
            switch (aggrFun)
            {
                case EAggrFun.Avg:
                    return "avg";
                case EAggrFun.Count:
                    return "count";
                case EAggrFun.Max:
                    return "max";
                case EAggrFun.Min:
                    return "min";
                case EAggrFun.Sum:
                    return "sum";
                default:
                    throw new Exception("Unknown EAggrFun value.");
            }
        }

        public static string PrintValue(decimal? value, int decimalPlaces, string unitOfMeasure)
        {
            // 12.345 with 2 places and "kg" gives "12.34 kg" through PrintDecimal's half-to-even
            // rounding. A null unit leaves a trailing space.
            if (!value.HasValue)
                return "(no value)";

            return string.Format("{0} {1}", PrintDecimal(value.Value, decimalPlaces), unitOfMeasure);
        }

        public static string PrintTimePeriod(this EProperTimePeriod timePeriod)
        {
            ETimeUnit unit;
            int value;
            Utils.ConvertProperTimePeriodToTimeUnit(timePeriod, out unit, out value);
            // Plural only for counts other than 1: TwoHours gives "2 hours" and OneWeek gives "1
            // week".
            bool plural = (value != 1);
            string s = string.Format("{0} {1}", value, PrintTimeUnit(unit, plural));
            return s;
        }

        public static void JqGrid_Chk_ParseSearch(HttpRequest Request, out bool? searchChecked, out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            searchChecked = null;
            // HttpRequest's indexer looks the name up across query string, form, cookies and
            // server variables. A missing or empty Checked leaves searchChecked null, "1" gives
            // true and any other text false.
            string strChecked = Request["Checked"];
            if (!string.IsNullOrEmpty(strChecked))
                searchChecked = (strChecked == "1");

            string strAllSelected = Request["allSelected"];
            string strRowSelectionInfo = Request["rowSelectionInfo"];
            JqGrid_Chk_Parse(strAllSelected, strRowSelectionInfo, out allSelected, out rowSelectionInfo);
        }

        public static void JqGrid_Chk_Parse(string strAllSelected, string strRowSelectionInfo, out bool? allSelected, out Dictionary<int, bool> rowSelectionInfo)
        {
            allSelected = null;
            // Same three-way reading as Checked: empty means null, "1" true, anything else false.
            if (!string.IsNullOrEmpty(strAllSelected))
                allSelected = (strAllSelected == "1");

            rowSelectionInfo = new Dictionary<int, bool>();
            if (!string.IsNullOrEmpty(strRowSelectionInfo))
            {
                // The text is read as alternating lines, a row id and then its flag: "5\n1\n9\n0"
                // gives {5: true, 9: false}. Empty lines are dropped before pairing, so blank
                // lines do not shift the pairs.
                string[] pieces = strRowSelectionInfo.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < pieces.Length; i += 2)
                {
                    // A non-numeric id throws from int.Parse, and an odd number of lines throws
                    // when the last flag is read. A repeated id keeps its last flag.
                    int eid = int.Parse(pieces[i]);
                    bool check = (pieces[i + 1] == "1");

                    rowSelectionInfo[eid] = check;
                }
            }
        }

        public static EProperTimePeriod SimpleToProperTimePeriod(this ESimpleTimePeriod simpleTimePeriod)
        {
            switch (simpleTimePeriod)
            {
                case ESimpleTimePeriod.Day:
                    return EProperTimePeriod.OneDay;
                case ESimpleTimePeriod.Week:
                    return EProperTimePeriod.OneWeek;
                case ESimpleTimePeriod.Month:
                    return EProperTimePeriod.OneMonth;
                // Adapt has no period of its own and is mapped to OneHour.
                case ESimpleTimePeriod.Adapt:
                    return EProperTimePeriod.OneHour;
                default:
                    throw new Exception("Unknown ESimpleTimePeriod value.");
            }
        }

        /// <summary>
        /// Returns a TransactionScope instance with the default configuration.
        /// </summary>
        public static TransactionScope CreateTransactionScope()
        {
            TransactionOptions options = new TransactionOptions();
            // ReadCommitted replaces TransactionScope's default Serializable isolation, and the
            // timeout is raised to the machine maximum.
            options.IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted;
            options.Timeout = TransactionManager.MaximumTimeout;
            // Required joins an ambient transaction if there is one and otherwise starts a new
            // one; joining one with a different isolation level throws. The caller must call
            // Complete before disposing, or the work is rolled back.
            return new TransactionScope(TransactionScopeOption.Required, options);
        }
    }
}
