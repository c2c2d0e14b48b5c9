/*
 * Splits a search string into terms on space, tab, comma and plus, dropping empty pieces; for
 * example "a, b+c" gives {"a","b","c"}.
 */
using System;

namespace eXPorter2Common
{
    public class FilterHelper
    {
        public static string[] SplitSearchString(string searchString)
        {
            // Null input returns an empty array rather than throwing, so callers can pass the
            // result straight to loops.
            if (null != searchString)
                return searchString.Split(new char[] { ' ', '\t', ',', '+' }, StringSplitOptions.RemoveEmptyEntries);
            else
                return new string[0];
        }
    }
}
