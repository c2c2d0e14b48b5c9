/*
 * Builds a report's SQL by replacing placeholders of the form <sqlView idReport="n" /> or <sqlEP
 * idReport="n" /> with the referenced report's query, resolved recursively. Results are memoized
 * per instance in one of two dictionaries, chosen by forUseInUserQuery. The resolved text of every
 * nested report is also appended to a per-mode list, which is handed back as queryViewsOnly. The
 * public entry points set the instance field forUseInUserQuery, and the recursion and fetch read
 * it, so one instance holds state across calls.
 */
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using eXPorter2DataSets;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Utils;

namespace eXPorter2DataAccess
{
    internal class CQueryBuilder
    {
        /// <summary>
        /// Kept as a separate list and dictionary per mode, because the same report id can yield
        /// different query text in the two modes.
        /// </summary>
        List<string> queryViewsOnly = new List<string>();
        List<string> queryViewsOnly_forUseInUserQuery = new List<string>();
        Dictionary<int, CQuerySet> buffer = new Dictionary<int, CQuerySet>();
        Dictionary<int, CQuerySet> buffer_forUseInUserQuery = new Dictionary<int, CQuerySet>();
        bool forUseInUserQuery;

        private Dictionary<int, CQuerySet> GetBuffer(bool forUseInUserQuery)
        {
            return forUseInUserQuery ? buffer_forUseInUserQuery : buffer;
        }

        private List<string> GetQueryViewsOnly(bool forUseInUserQuery)
        {
            return forUseInUserQuery ? queryViewsOnly_forUseInUserQuery : queryViewsOnly;
        }       

        /// <summary>
        /// Matches only this exact layout: one space before idReport, a decimal id in double
        /// quotes, and " /&gt;" at the end. The View/EP part is case-sensitive here.
        /// </summary>
        static Regex sqlReportRegex = new Regex("<sql(?<type>(View)|(EP)) idReport=\"(?<idReport>\\d+)\" />", RegexOptions.Compiled);
        /// <summary>
        /// Nested placeholders are always resolved as inner, non-drilldown lookups. A report with
        /// no usable query yields null instead of text.
        /// </summary>
        private string SqlReportReplace(Match match)
        {
            int idReport = int.Parse(match.Groups["idReport"].Value);
            bool isEP = match.Groups["type"].Value.ToLower() == "ep";
            CQuerySet cqs = GetReportQueryRecursive(idReport, isEP, false, false);
            return cqs != null ? cqs.validQuery : null;
        }

        /// <summary>
        /// A cached report returns at once. Otherwise the report is built, and the mode's shared
        /// list is attached, so every query built in this mode points at the same list object.
        /// </summary>
        public string GetReportQuery(bool forUseInUserQuery, int idReport, bool isEP, bool forDrilldown, out string queryWithoutViews, out List<string> queryViewsOnly)
        {
            this.forUseInUserQuery = forUseInUserQuery;
            CQuerySet cqs = null;
            Dictionary<int, CQuerySet> thisBuffer = GetBuffer(forUseInUserQuery);
            if (thisBuffer.ContainsKey(idReport)) cqs = thisBuffer[idReport];
            if (cqs == null)
            {
                cqs = GetReportQueryRecursive(idReport, isEP, true, forDrilldown);
                if (cqs == null)
                {
                    queryWithoutViews = null;
                    queryViewsOnly = null;
                    return null;
                }
                // The outermost report is not in this list; only reports pulled in through
                // placeholders were added during the recursion.
                cqs.queryViewsOnly = GetQueryViewsOnly(forUseInUserQuery);
            }
            queryWithoutViews = cqs.queryWithoutViews;
            queryViewsOnly = cqs.queryViewsOnly;
            return cqs.validQuery;
        }

        /// <summary>
        /// Example: report 1 reads "SELECT * FROM (&lt;sqlView idReport="2" /&gt;) t". The call for
        /// report 1 fetches 2, adds 2's resolved text to the list, and substitutes it into 1's
        /// text.
        /// </summary>
        private CQuerySet GetReportQueryRecursive(int idReport, bool isEP, bool isFirstRecursion, bool forDrilldown)
        {
            // The drilldown variant applies only to the outermost report; nested lookups always
            // use the normal query.
            forDrilldown = forDrilldown ? isFirstRecursion : false;
            CQuerySet cqs = null;
            Dictionary<int, CQuerySet> thisBuffer = GetBuffer(forUseInUserQuery);
            if (thisBuffer.ContainsKey(idReport)) cqs = thisBuffer[idReport];
            if (cqs == null)
            {
                cqs = FetchReportQuery(idReport, isEP, forDrilldown);
                if (cqs != null)
                {
                    string resultingQuery = cqs.validQuery;
                    resultingQuery = sqlReportRegex.Replace(resultingQuery, SqlReportReplace);
                    cqs.validQuery = resultingQuery;
                    if (!isFirstRecursion) GetQueryViewsOnly(forUseInUserQuery).Add(resultingQuery);
                }

                // A null result is stored too, but the lookup treats a stored null like a miss, so
                // that report is fetched again next time.
                thisBuffer[idReport] = cqs;
            }
            return cqs;
        } 

        /// <summary>
        /// When isEP is set and a user query exists, the user query is returned wrapped in a
        /// &lt;userQuery&gt; XML element. Otherwise the report query table is used. The user-query
        /// variant is preferred in user-query mode, and the drilldown variant is used when
        /// requested and present. The result is null if there is no row or Query is null.
        /// </summary>
        private CQuerySet FetchReportQuery(int idReport, bool isEP, bool forDrilldown)
        {

            if (isEP)
            {
                using (EPTableAdapter adEP = AdapterManager.Create<EPTableAdapter>())
                {
                    ds1.EPDataTable tEp = adEP.GetDataByIDReport(idReport);
                    if (tEp.Count > 0 && !tEp[0].IsUserQueryNull())
                    {
                        string query = tEp[0].UserQuery;
                        System.Xml.XmlDocument xmlQuery = new System.Xml.XmlDocument();
                        System.Xml.XmlElement rootElement = xmlQuery.CreateElement("userQuery");
                        xmlQuery.AppendChild(rootElement);
                        System.Xml.XmlNode node = xmlQuery.DocumentElement;
                        // InnerText escapes markup characters, so "a < b" becomes <userQuery>a
                        // &lt; b</userQuery>.
                        node.InnerText = query;
                        string xmlSerializedQuery = node.OuterXml;
                        // Because the text is escaped, a placeholder written inside a user query
                        // appears as &lt;sql... and is not matched by sqlReportRegex.
                        return new CQuerySet(xmlSerializedQuery);
                    }
                }
            }

            {
                using (eXPorter2DataSets.dsViewReportTableAdapters.ReportQueryTableAdapter adQuery = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ReportQueryTableAdapter>())
                {
                    eXPorter2DataSets.dsViewReport.ReportQueryDataTable tQuery = adQuery.GetDataByIDReport(idReport);
                    if (tQuery.Count > 0)
                    {
                        eXPorter2DataSets.dsViewReport.ReportQueryRow drReport = tQuery[0];
                        if (forUseInUserQuery && !drReport.IsQueryForUseInUserQueryNull())
                            return new CQuerySet(drReport.QueryForUseInUserQuery);
                        else if (!drReport.IsQueryNull())
                        {
                            if (forDrilldown && !drReport.IsQueryForDrilldownNull())
                                return new CQuerySet(drReport.QueryForDrilldown);
                            else
                                return new CQuerySet(drReport.Query);
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>
        /// Takes an ad-hoc query string instead of a report id. The top-level text is not cached,
        /// and the result still carries the mode's shared list.
        /// </summary>
        public string GetReportQuery(bool forUseInUserQuery, string epQuery, out string queryWithoutViews, out List<string> queryViewsOnly)
        {
            this.forUseInUserQuery = forUseInUserQuery;
            CQuerySet cqs = GetReportQuery(forUseInUserQuery, epQuery);
            queryWithoutViews = cqs.queryWithoutViews;
            queryViewsOnly = cqs.queryViewsOnly;
            return cqs.validQuery;
        }

        private CQuerySet GetReportQuery(bool forUseInUserQuery, string epQuery)
        {            
            CQuerySet cqs = new CQuerySet(epQuery);            
            string resultingQuery = cqs.validQuery;
            resultingQuery = sqlReportRegex.Replace(resultingQuery, SqlReportReplace);
            cqs.queryViewsOnly = GetQueryViewsOnly(forUseInUserQuery);
            cqs.validQuery = resultingQuery;
            return cqs;
        }

    }

    /// <summary>
    /// validQuery starts out equal to the raw text and is then overwritten with the
    /// placeholder-resolved version; queryWithoutViews keeps the raw text.
    /// </summary>
    internal class CQuerySet
    {
        public string validQuery;
        public string queryWithoutViews;
        public List<string> queryViewsOnly;
        public CQuerySet(string queryWithoutViews)
        {
            this.validQuery = queryWithoutViews;
            this.queryWithoutViews = queryWithoutViews;
        }
    }
}
