/*
 * Doubles each single quote so a string can sit inside a single-quoted SQL or connection-string
 * literal; null stays null.
 */
using System;

namespace eXPorter2ExcelInstMdb
{
    class Common
    {
        public static string EscapeValueForSqlQuotes(string value)
        {
            if (value != null)
            {
                return value.Replace("'", "''");
            }
            else
            {
                return null;
            }

        }
    }
}
