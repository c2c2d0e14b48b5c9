/*
 * Reads a grid's state from an HTTP request: non-blank values for a fixed set of filter keys, plus
 * the sort column, sort order, page and row count.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace eXPorter2Logic.scorecards
{
    public class ScGridLastView
    {
        /// <summary>
        /// Only these request keys are copied into filterDict; any other parameter is ignored.
        /// </summary>
        private static readonly List<string> keys = new List<string>() { "dateFrom", "dateTo", "filterDates", "Name", "artKpiName1", "artKpiName2" };

        public DateTime? dateFrom { get; private set; }

        public DateTime? dateTo { get; private set; }

        public Dictionary<string, string> filterDict { get; private set; }

        public string sidx { get; private set;  }

        public string sord { get; private set;  }

        public int page { get; private set; }

        public int rows { get; private set; }

        public ScGridLastView(HttpRequest request)
        {
            filterDict = new Dictionary<string, string>();
            foreach (string key in keys)
            {
                // A missing value is treated as empty and whitespace is trimmed. Blank values are
                // left out, so GetFilter returns null for them.
                string value = (request[key] ?? "").Trim();
                if (value.Length > 0)
                {
                    filterDict[key] = value;
                }
            }
            sidx = request["sidx"];
            sord = request["sord"];
            // int.Parse throws if page or rows is missing or not a whole number.
            page = int.Parse(request["page"]);
            rows = int.Parse(request["rows"]);
        }

        public string GetFilter(string key)
        {
            if (filterDict.ContainsKey(key))
            {
                return filterDict[key];
            }
            return null;
        }
    }
}
