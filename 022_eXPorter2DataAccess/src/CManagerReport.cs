/*
 * Serves report metadata for a designer: view lists, view and EP detail rows, EP lists per
 * dictionary and per user, group assignments, user queries and dependent reports, all read through
 * table adapters created by AdapterManager. Most readers follow one pattern: look in a
 * CDesignerBuffer buffer, and on a miss take that buffer's mutex, look again, fetch from the
 * adapter and store the result, so concurrent misses fetch only once. The Clear methods empty a
 * buffer, taking the same mutex unless the caller already holds it. The two Assign methods write
 * assignment rows, then clear every buffer the change can affect while holding all the related
 * mutexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Data;
using eXPorter2Common;
using System.Threading;

namespace eXPorter2DataAccess
{
    public class CManagerReport
    {
        /// <summary>
        /// Each mutex guards one buffer: viewViewListMutex for ViewList, viewEPListMutex for
        /// EPList, viewUseDistinctMutex for ViewDetails, epDetailsMutex for EPDetails,
        /// epUserQueryMutex for EPUserQuery, viewEPListMutex_byUser for EPList_byUser,
        /// groupEPsMutex for GroupEPs and viewEPsViaGroupMutex for ViewEPsViaGroup. They are
        /// unnamed, so they only coordinate threads within this process. A Mutex must be released
        /// by the same thread that acquired it.
        /// </summary>
        public static Mutex viewViewListMutex = new Mutex();
        public static Mutex viewEPListMutex = new Mutex();
        public static Mutex viewUseDistinctMutex = new Mutex();
        public static Mutex epDetailsMutex = new Mutex();
        public static Mutex epUserQueryMutex = new Mutex();
        public static Mutex viewEPListMutex_byUser = new Mutex();
        public static Mutex groupEPsMutex = new Mutex();
        public static Mutex viewEPsViaGroupMutex = new Mutex();

        public static eXPorter2DataSets.dsViewReport.ViewViewListDataTable GetViewListByDictName(string dictName)
        {
            // The first check runs without the lock, so a buffer hit costs no waiting.
            eXPorter2DataSets.dsViewReport.ViewViewListDataTable res = CDesignerBuffer.ViewList.GetFromBuffer(dictName);
            if (res == null)
            {
                viewViewListMutex.WaitOne();
                try
                {
                    // This second check runs under the lock because another thread may have filled
                    // the entry while this one waited. Without it, both threads would query the
                    // database.
                    res = CDesignerBuffer.ViewList.GetFromBuffer(dictName);
                    if (res == null)
                    {
                        res = FetchViewList(dictName);
                        CDesignerBuffer.ViewList.AddToBuffer(res, dictName);
                    }
                }
                finally
                {
                    // The release sits in finally so that an exception from the fetch or the store
                    // still frees the mutex. Otherwise, every later miss would block waiting for
                    // it.
                    viewViewListMutex.ReleaseMutex();
                }
            }
            return res;
        }

        /// <summary>
        /// Queries the database on every call, with no buffering. The adapter is disposed when the
        /// using block ends, after the table has been filled and returned.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ViewViewListDataTable FetchViewList(string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewViewListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewViewListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewViewListDataTable dtView = ta.GetDataByDictName(dictName);
                return dtView;
            }
        }

        /// <summary>
        /// Drops the cached view lists for every dictionary. Pass false for useMutex only when the
        /// calling thread already holds viewViewListMutex.
        /// </summary>
        public static void ClearViewListBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewViewListMutex.WaitOne();
            }

            CDesignerBuffer.ViewList.Clear();

            if (useMutex)
            {
                viewViewListMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Calls the builder with false as the first argument and with isEP and the fourth flag
        /// both true. Both out results are discarded, and only the full query string is returned.
        /// </summary>
        public static string GetReportQueryForDrilldown(int idReport)
        {
            string queryWithoutViews;
            List<string> queryViewsOnly;
            CQueryBuilder qb = new CQueryBuilder();
            return qb.GetReportQuery(false, idReport, true, true, out queryWithoutViews, out queryViewsOnly);
        }

        /// <summary>
        /// Makes the same builder call as the drilldown variant, but passes the caller's
        /// forUseInUserQuery as the first argument and false as the fourth flag.
        /// </summary>
        public static string GetReportQuery(int idReport, bool isEP, bool forUseInUserQuery)
        {
            string queryWithoutViews;
            List<string> queryViewsOnly;
            CQueryBuilder qb = new CQueryBuilder();
            return qb.GetReportQuery(forUseInUserQuery, idReport, isEP, false, out queryWithoutViews, out queryViewsOnly);
        }

        /// <summary>
        /// Unlike the overload above, this one hands the builder's two out results,
        /// queryWithoutViews and queryViewsOnly, back to the caller.
        /// </summary>
        public static string GetReportQuery(int idReport, bool isEP, out string queryWithoutViews, out List<string> queryViewsOnly)
        {
            CQueryBuilder qb = new CQueryBuilder();
            return qb.GetReportQuery(false, idReport, isEP, false, out queryWithoutViews, out queryViewsOnly);
        }

        /// <summary>
        /// Builds the query from an EP query string rather than a report ID, using the builder's
        /// string overload.
        /// </summary>
        public static string GetReportQuery(string epQuery, out string queryWithoutViews, out List<string> queryViewsOnly)
        {
            CQueryBuilder qb = new CQueryBuilder();
            return qb.GetReportQuery(false, epQuery, out queryWithoutViews, out queryViewsOnly);
        }

        /// <summary>
        /// Reads a two-level buffer: the outer key is the dictionary name, and the inner map is
        /// keyed by view or EP name. It returns null when either level is missing, and callers
        /// treat that as a miss.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ReportDetailsRow GetUseDistinctFromBuffer(string dictName, string viewName, CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> buffer)
        {
            Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow> temp = buffer.GetFromBuffer(dictName);
            if (temp != null && temp.ContainsKey(viewName))
            {
                return temp[viewName];
            }
            return null;
        }

        /// <summary>
        /// Copies the inner map for the dictionary, or starts a new one, then sets the entry and
        /// stores the copy. This is a read-modify-write, so the caller must hold the mutex
        /// that guards this buffer. Otherwise two writers could each start from the old map and one
        /// entry would be lost.
        /// </summary>
        private static void SaveReportDetailsBuffer(eXPorter2DataSets.dsViewReport.ReportDetailsRow drReportDetails, string dictName, string viewName, CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> buffer)
        {
            Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow> temp = buffer.GetFromBuffer(dictName);
            if (temp == null)
            {
                temp = new Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>();
            }
            else
            {
                // The stored map is copied rather than added to, so the map held in the buffer is
                // never changed in place while other threads may be reading it without the mutex.
                temp = new Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>(temp);
            }

            temp[viewName] = drReportDetails;
            buffer.AddToBuffer(temp, dictName);
        }

        /// <summary>
        /// Returns the details row for one view in one dictionary, or null when the database has
        /// none.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ReportDetailsRow GetViewDetails(string dictName, string viewName)
        {
            CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> refBuffer = CDesignerBuffer.ViewDetails;
            eXPorter2DataSets.dsViewReport.ReportDetailsRow res = GetUseDistinctFromBuffer(dictName, viewName, refBuffer);
            if (res == null)
            {
                viewUseDistinctMutex.WaitOne();
                try
                {
                    res = GetUseDistinctFromBuffer(dictName, viewName, refBuffer);
                    if (res == null)
                    {
                        res = FetchViewDetails(viewName, dictName);
                        // A null result is not stored, so a view with no details row is queried
                        // again on every call.
                        if (res != null)
                        {
                            // This call happens inside viewUseDistinctMutex, which
                            // SaveReportDetailsBuffer requires for its read-modify-write.
                            SaveReportDetailsBuffer(res, dictName, viewName, refBuffer);
                        }
                    }
                }
                finally
                {
                    viewUseDistinctMutex.ReleaseMutex();
                }
            }
            return res;
        }

        /// <summary>
        /// Uses only the first row when the query returns several. An empty table gives null.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ReportDetailsRow FetchViewDetails(string viewName, string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ReportDetailsTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ReportDetailsTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ReportDetailsDataTable dt = ta.GetDataByViewName(viewName, dictName);
                if (dt.Count > 0)
                {
                    return dt[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Drops the details of every view in one dictionary only; other dictionaries keep their
        /// entries.
        /// </summary>
        public static void ClearViewUseDistinctBuffer(bool useMutex,string dictName)
        {
            if (useMutex)
            {
                viewUseDistinctMutex.WaitOne();
            }

            CDesignerBuffer.ViewDetails.Clear(new[] { dictName });

            if (useMutex)
            {
                viewUseDistinctMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Follows the same pattern as GetViewDetails, but over the EPDetails buffer and guarded by
        /// epDetailsMutex. An EP with no row is likewise not stored and is fetched again on each
        /// call.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ReportDetailsRow GetEPDetails(string dictName, string epName)
        {
            CGenericTimeDataBuffer_string<Dictionary<string, eXPorter2DataSets.dsViewReport.ReportDetailsRow>> refBuffer = CDesignerBuffer.EPDetails;
            eXPorter2DataSets.dsViewReport.ReportDetailsRow res = GetUseDistinctFromBuffer(dictName, epName, refBuffer);
            if (res == null)
            {
                epDetailsMutex.WaitOne();
                try
                {
                    res = GetUseDistinctFromBuffer(dictName, epName, refBuffer);
                    if (res == null)
                    {
                        res = FetchEPDetails(epName, dictName);
                        if (res != null)
                        {
                            SaveReportDetailsBuffer(res, dictName, epName, refBuffer);
                        }
                    }
                }
                finally
                {
                    epDetailsMutex.ReleaseMutex();
                }
            }

            return res;
        }

        /// <summary>
        /// Applies the same first-row-or-null rule as FetchViewDetails, using the query keyed by EP
        /// name.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ReportDetailsRow FetchEPDetails(string epName, string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ReportDetailsTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ReportDetailsTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ReportDetailsDataTable dt = ta.GetDataByEPName(epName, dictName);
                if (dt.Count > 0)
                {
                    return dt[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Empties EPDetails for every dictionary. The overload below clears a single dictionary.
        /// </summary>
        public static void ClearEPDetailsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                epDetailsMutex.WaitOne();
            }

            CDesignerBuffer.EPDetails.Clear();

            if (useMutex)
            {
                epDetailsMutex.ReleaseMutex();
            }
        }

        public static void ClearEPDetailsBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
            {
                epDetailsMutex.WaitOne();
            }

            CDesignerBuffer.EPDetails.Clear(new[] { dictName });

            if (useMutex)
            {
                epDetailsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns distinct report IDs in the order they are first seen. For rows with IDReport 5,
        /// 7, 5 the result is [5, 7]. The list's capacity is preset to the row count, which is an
        /// upper bound.
        /// </summary>
        public static List<int> GetParentReports(int idReport)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.DepReportsTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.DepReportsTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.DepReportsDataTable dt = ta.GetParentReports(idReport);
                List<int> lTablesID = new List<int>(dt.Count);
                foreach (eXPorter2DataSets.dsViewReport.DepReportsRow dr in dt.Rows)
                {
                    if (lTablesID.IndexOf(dr.IDReport) < 0)
                    {
                        lTablesID.Add(dr.IDReport);
                    }
                }
                return lTablesID;
            }
        }

        /// <summary>
        /// Works like GetParentReports but over the child query, dropping duplicates the same way.
        /// </summary>
        public static List<int> GetChildReports(int idReport)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.DepReportsTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.DepReportsTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.DepReportsDataTable dt = ta.GetChildReports(idReport);
                List<int> lTablesID = new List<int>(dt.Count);
                foreach (eXPorter2DataSets.dsViewReport.DepReportsRow dr in dt.Rows)
                {
                    if (lTablesID.IndexOf(dr.IDReport) < 0)
                    {
                        lTablesID.Add(dr.IDReport);
                    }
                }
                return lTablesID;
            }
        }

        /// <summary>
        /// EPList is keyed by dictionary name, then by user name, down to a table. A missing
        /// dictionary or user gives null.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetEPListFromBuffer(string dictName, string userName)
        {
            Dictionary<String, eXPorter2DataSets.dsViewReport.ViewEPListDataTable> temp = CDesignerBuffer.EPList.GetFromBuffer(dictName);
            if (temp != null && temp.ContainsKey(userName))
            {
                return temp[userName];
            }
            return null;
        }

        /// <summary>
        /// Uses the same copy-then-store approach as SaveReportDetailsBuffer, so it must also run
        /// while viewEPListMutex is held, as it does in GetEPList.
        /// </summary>
        private static void SaveEPListToBuffer(eXPorter2DataSets.dsViewReport.ViewEPListDataTable dtEPList, string dictName, string userName)
        {
            Dictionary<String, eXPorter2DataSets.dsViewReport.ViewEPListDataTable> temp = CDesignerBuffer.EPList.GetFromBuffer(dictName);
            if (temp == null)
            {
                temp = new Dictionary<string, eXPorter2DataSets.dsViewReport.ViewEPListDataTable>();
            }
            else
            {
                temp = new Dictionary<string, eXPorter2DataSets.dsViewReport.ViewEPListDataTable>(temp);
            }

            temp[userName] = dtEPList;
            // Replaces the dictionary's whole inner map with the updated copy.
            CDesignerBuffer.EPList.AddToBuffer(temp, dictName);
        }

        /// <summary>
        /// Not buffered: every call reads all EP rows from the adapter.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetWholeEPList()
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewEPListDataTable dtView = ta.GetAllData();
                return dtView;
            }
        }

        public static eXPorter2DataSets.dsViewReport.ViewViewListDataTable GetWholeViewList()
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewViewListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewViewListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewViewListDataTable dtView = ta.GetAllData();
                return dtView;
            }
        }

        /// <summary>
        /// Packs the names into one XML string, which is passed as the single argument of
        /// GetDataByLPs. For ["A", "B"] it returns &lt;ROOT&gt;&lt;data LPName="A" /&gt;&lt;data
        /// LPName="B" /&gt;&lt;/ROOT&gt;. The DOM escapes attribute values, and an empty list gives
        /// &lt;ROOT /&gt;.
        /// </summary>
        private static string GetLPNamesXml(List<string> lpNames)
        {
            XmlDocument dom = new XmlDocument();


            //create the root element
            XmlElement root = dom.CreateElement("ROOT");
            dom.AppendChild(root);

            //create the elements and the attributes
            foreach (string i in lpNames)
            {
                XmlElement parent = dom.CreateElement("data");
                root.AppendChild(parent);

                XmlAttribute attrLP = dom.CreateAttribute("LPName");
                attrLP.Value = i;
                parent.Attributes.Append(attrLP);
            }


            return dom.OuterXml;
        }

        public static eXPorter2DataSets.dsViewReport.OwnEPListDataTable GetWholeEPList_own()
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.OwnEPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.OwnEPListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.OwnEPListDataTable dt = ta.GetAllData();
                return dt;
            }
        }

        /// <summary>
        /// Not buffered. The LP names reach the adapter as the XML string built by GetLPNamesXml.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.OwnEPListDataTable GetEPListByLPList_own(List<String> lpNames)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.OwnEPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.OwnEPListTableAdapter>())
            {
                string XmlData = GetLPNamesXml(lpNames);
                eXPorter2DataSets.dsViewReport.OwnEPListDataTable dt = ta.GetDataByLPs(XmlData);
                return dt;
            }
        }

        /// <summary>
        /// Takes the EP names, in row order, from GetEPListAssignedToUserOnly. AssignEPsToUser
        /// compares against this list as the current assignments.
        /// </summary>
        public static List<string> GetEPNamesAssignedToUser(string username, string dictName)
        {
            eXPorter2DataSets.dsViewReport.ViewEPListDataTable dt = GetEPListAssignedToUserOnly(dictName, username);
            List<string> res = new List<string>(dt.Count);
            foreach (eXPorter2DataSets.dsViewReport.ViewEPListRow dr in dt)
            {
                res.Add(dr.EPName);
            }
            return res;
        }

        /// <summary>
        /// The returned table comes straight from the adapter's GetDataByUserAndDictOnly query, not
        /// from the EPList buffer. The GetEPList call before it fills that buffer for this
        /// dictionary and user as a side effect.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetEPListAssignedToUserOnly(string dictName, string userName)
        {
            eXPorter2DataSets.dsViewReport.ViewEPListDataTable dtAll = GetEPList(dictName, userName);
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewEPListDataTable dt = ta.GetDataByUserAndDictOnly(dictName, userName);
                return dt;
            }
        }

        /// <summary>
        /// Buffers per dictionary and user through GetEPListFromBuffer and SaveEPListToBuffer, with
        /// the same check, lock, recheck and fetch steps as GetViewListByDictName.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetEPList(string dictName, string userName)
        {
            eXPorter2DataSets.dsViewReport.ViewEPListDataTable res = GetEPListFromBuffer(dictName, userName);
            if (res == null)
            {
                viewEPListMutex.WaitOne();
                try
                {
                    res = GetEPListFromBuffer(dictName, userName);
                    if (res == null)
                    {
                        res = FetchEPList(dictName, userName);
                        SaveEPListToBuffer(res, dictName, userName);
                    }
                }
                finally
                {
                    viewEPListMutex.ReleaseMutex();
                }
            }
            return res;
        }

        private static eXPorter2DataSets.dsViewReport.ViewEPListDataTable FetchEPList(string dictName, string userName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewEPListDataTable dt = ta.GetDataByUserNameAndDictName(dictName, userName);
                return dt;
            }
        }

        /// <summary>
        /// Clears every user's list for one dictionary, because the dictionary is the outer buffer
        /// key.
        /// </summary>
        public static void ClearEPListBuffer(bool useMutex, string dictName)
        {
            if (useMutex)
            {
                viewEPListMutex.WaitOne();
            }

            CDesignerBuffer.EPList.Clear(new[] { dictName });

            if (useMutex)
            {
                viewEPListMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// Clears the lists of every dictionary and user.
        /// </summary>
        public static void ClearEPListBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewEPListMutex.WaitOne();
            }

            CDesignerBuffer.EPList.Clear();

            if (useMutex)
            {
                viewEPListMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns the first row's IDReportTable, or null when the query returns no rows.
        /// </summary>
        public static int? GetComputedFieldReportTableID(int idReport)
        {
            using (eXPorter2DataSets.ds1TableAdapters.ReportTableTableAdapter tableAdpt = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ReportTableTableAdapter>())
            {
                eXPorter2DataSets.ds1.ReportTableDataTable dt = tableAdpt.GetComputedFieldReportTable(idReport);
                if (dt.Count > 0)
                {
                    return dt[0].IDReportTable;
                }
                return null;
            }
        }

        /// <summary>
        /// Performs the same lookup, keyed by EP name and dictionary instead of report ID.
        /// </summary>
        public static int? GetComputedFieldReportTableID(string epName, string dictName)
        {
            using (eXPorter2DataSets.ds1TableAdapters.ReportTableTableAdapter tableAdpt = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.ReportTableTableAdapter>())
            {
                eXPorter2DataSets.ds1.ReportTableDataTable dt = tableAdpt.GetComputedFieldReportTableByEp(epName, dictName);
                if (dt.Count > 0)
                {
                    return dt[0].IDReportTable;
                }
                return null;
            }
        }

        /// <summary>
        /// The buffer uses null to mean "not cached", so a report with no user query is stored as
        /// an empty string and is not fetched again.
        /// </summary>
        public static string GetEPUserQuery(int idReport)
        {
            string res = CDesignerBuffer.EPUserQuery.GetFromBuffer(idReport);
            if (res == null)
            {
                epUserQueryMutex.WaitOne();
                try
                {
                    res = CDesignerBuffer.EPUserQuery.GetFromBuffer(idReport);
                    if (res == null)
                    {
                        res = FetchEPUserQuery(idReport);
                        CDesignerBuffer.EPUserQuery.AddToBuffer(res, idReport);
                    }
                }
                finally
                {
                    epUserQueryMutex.ReleaseMutex();
                }
            }

            // Turns the stored empty-string marker into null. Callers therefore get null both when
            // there is no row and when the UserQuery column is null.
            if (res.Length == 0)
            {
                return null;
            }

            return res;
        }

        /// <summary>
        /// Returns string.Empty rather than null when there is no row or the UserQuery column is
        /// null, so the result can be buffered.
        /// </summary>
        private static string FetchEPUserQuery(int idReport)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.EPUserQueryTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.EPUserQueryTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.EPUserQueryDataTable dt = ta.GetDataByEPIDReport(idReport);
                if (dt.Count > 0 && !dt[0].IsUserQueryNull())
                {
                    return dt[0].UserQuery;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Removes the buffered query of one report only.
        /// </summary>
        public static void ClearEPUserQuery(bool useMutex, int idReport)
        {
            if (useMutex)
            {
                epUserQueryMutex.WaitOne();
            }

            CDesignerBuffer.EPUserQuery.Clear(new[] { idReport });

            if (useMutex)
            {
                epUserQueryMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Buffers by user name alone, covering all dictionaries, in EPList_byUser.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewEPListDataTable GetEPList_byUser(string userName)
        {
            eXPorter2DataSets.dsViewReport.ViewEPListDataTable res = CDesignerBuffer.EPList_byUser.GetFromBuffer(userName);
            if (res == null)
            {
                viewEPListMutex_byUser.WaitOne();
                try
                {
                    res = CDesignerBuffer.EPList_byUser.GetFromBuffer(userName);
                    if (res == null)
                    {
                        res = FetchEPList_byUser(userName);
                        CDesignerBuffer.EPList_byUser.AddToBuffer(res, userName);
                    }
                }
                finally
                {
                    viewEPListMutex_byUser.ReleaseMutex();
                }
            }
            return res;
        }

        /// <summary>
        /// Queries the database on every call; GetEPList_byUser is the method that stores the
        /// result.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ViewEPListDataTable FetchEPList_byUser(string userName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewEPListTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewEPListDataTable dt = ta.GetDataByUserName(userName);
                return dt;
            }
        }

        /// <summary>
        /// Clears every user's entry. The Assign methods call it with false while they already hold
        /// viewEPListMutex_byUser.
        /// </summary>
        public static void ClearEPListBuffer_byUser(bool useMutex)
        {
            if (useMutex)
            {
                viewEPListMutex_byUser.WaitOne();
            }

            CDesignerBuffer.EPList_byUser.Clear();

            if (useMutex)
            {
                viewEPListMutex_byUser.ReleaseMutex();
            }
        }

        /// <summary>
        /// Builds one buffer key from two values; for example, ("Sales", "Main") gives "Sales $$
        /// Main". GetViewEPsAvailViaGroup uses the same format with a user name in place of the
        /// group name, but on a different buffer.
        /// </summary>
        private static string GetGroupEPKey(string groupName, string dictName)
        {
            return string.Format("{0} $$ {1}", groupName, dictName);
        }
        
        /// <summary>
        /// Returns null without touching the buffer or the database when either argument is null.
        /// </summary>
        private static eXPorter2DataSets.ds2.UsergroupEPDataTable GetGroupEP(string groupname, string dictName)
        {
            if (groupname != null && dictName != null)
            {
                eXPorter2DataSets.ds2.UsergroupEPDataTable res = CDesignerBuffer.GroupEPs.GetFromBuffer(GetGroupEPKey(groupname, dictName));
                if (res == null)
                {
                    groupEPsMutex.WaitOne();
                    try
                    {
                        res = CDesignerBuffer.GroupEPs.GetFromBuffer(GetGroupEPKey(groupname, dictName));
                        if (res == null)
                        {
                            res = FetchGroupEPs(groupname, dictName);
                            // The key is rebuilt for each lookup and for the store. All three
                            // calls give the same string for the same arguments.
                            CDesignerBuffer.GroupEPs.AddToBuffer(res, GetGroupEPKey(groupname, dictName));
                        }
                    }
                    finally
                    {
                        groupEPsMutex.ReleaseMutex();
                    }
                }
                return res;
            }
            return null;
        }

        private static eXPorter2DataSets.ds2.UsergroupEPDataTable FetchGroupEPs(string groupname, string dictName)
        {
            using (eXPorter2DataSets.ds2TableAdapters.UsergroupEPTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupEPTableAdapter>())
            {
                eXPorter2DataSets.ds2.UsergroupEPDataTable dt = ta.GetDataByUsergroupName(groupname, dictName);
                return dt;
            }
        }

        /// <summary>
        /// Clears the entries for every group and dictionary.
        /// </summary>
        public static void ClearGroupEPsBuffer(bool useMutex)
        {
            if (useMutex)
            {
                groupEPsMutex.WaitOne();
            }

            CDesignerBuffer.GroupEPs.Clear();

            if (useMutex)
            {
                groupEPsMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Maps each assigned EP ID to its name by filtering the full EP list. A row with
        /// EPIDReport 42 selects rows whose IDReport column equals 42, and the first match's EPName
        /// is added. IDs with no match are skipped. The full list is read from the database on each
        /// call.
        /// </summary>
        public static List<string> GetEPNamesAssignedToGroup(string groupname, string dictName)
        {
            eXPorter2DataSets.ds2.UsergroupEPDataTable dtUserEP = GetGroupEP(groupname, dictName);
            List<string> res = new List<string>();
            eXPorter2DataSets.dsViewReport.ViewEPListDataTable dtAll = GetWholeEPList();
            foreach (eXPorter2DataSets.ds2.UsergroupEPRow dr in dtUserEP)
            {
                eXPorter2DataSets.dsViewReport.ViewEPListRow[] drTemp = (eXPorter2DataSets.dsViewReport.ViewEPListRow[])dtAll.Select(string.Format("{0}={1}", dtAll.IDReportColumn.ColumnName, dr.EPIDReport));
                if (drTemp.Length > 0)
                {
                    res.Add(drTemp[0].EPName);
                }
            }
            return res;
        }

        /// <summary>
        /// Applies a set difference against the current assignments. With old [A, B] and new [B,
        /// C], A is deleted, C is inserted and B is left untouched.
        /// </summary>
        public static void AssignEPsToGroup(List<string> newEPNames, string groupname, string dictName)
        {
            List<string> oldEPNames = GetEPNamesAssignedToGroup(groupname, dictName);

            // All four mutexes are held through the writes and the clears. Because every reader
            // fetches and stores inside its own mutex, no fetch can store pre-change rows after
            // the clears below.
            groupEPsMutex.WaitOne();
            viewEPListMutex_byUser.WaitOne();
            viewEPsViaGroupMutex.WaitOne();
            viewEPListMutex.WaitOne();
            try
            {
                using (eXPorter2DataSets.ds2TableAdapters.UsergroupEPTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UsergroupEPTableAdapter>())
                {
                    foreach (string s in oldEPNames)
                    {
                        if (newEPNames.IndexOf(s) < 0)
                        {
                            ta.DeleteQuery(groupname, s, dictName);
                        }
                    }
                    foreach (string s in newEPNames)
                    {
                        if (oldEPNames.IndexOf(s) < 0)
                        {
                            ta.InsertQuery(groupname, s, dictName);
                        }
                    }
                }

                // Passes false because this thread already holds each mutex. The EP list is
                // cleared for dictName only, while the other three buffers are cleared entirely.
                ClearGroupEPsBuffer(false);
                ClearEPListBuffer_byUser(false);
                ClearViewEPsViaGroupBuffer(false);
                ClearEPListBuffer(false, dictName);
            }
            finally
            {
                groupEPsMutex.ReleaseMutex();
                viewEPListMutex_byUser.ReleaseMutex();
                viewEPsViaGroupMutex.ReleaseMutex();
                viewEPListMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Uses the same difference logic as AssignEPsToGroup, applied to the user's direct
        /// assignments from GetEPNamesAssignedToUser.
        /// </summary>
        public static void AssignEPsToUser(List<string> newEPNames, string username, string dictName)
        {
            List<string> oldEPNames = GetEPNamesAssignedToUser(username, dictName);
            // The lock order here matches AssignEPsToGroup, which takes groupEPsMutex, then
            // viewEPListMutex_byUser, then viewEPsViaGroupMutex, then viewEPListMutex.
            viewEPListMutex_byUser.WaitOne();
            viewEPsViaGroupMutex.WaitOne();
            viewEPListMutex.WaitOne();
            try
            {
                using (eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.UserEPTableAdapter>())
                {
                    foreach (string s in oldEPNames)
                    {
                        if (newEPNames.IndexOf(s) < 0)
                        {
                            ta.DeleteQuery(username, dictName, s);
                        }
                    }
                    foreach (string s in newEPNames)
                    {
                        if (oldEPNames.IndexOf(s) < 0)
                        {
                            ta.InsertQuery(username, dictName, s);
                        }
                    }
                }

                // GroupEPs is not cleared, since only user rows change here. The three buffers
                // that hold per-user or per-dictionary EP lists are cleared with false, because
                // their mutexes are already held.
                ClearViewEPsViaGroupBuffer(false);
                ClearEPListBuffer_byUser(false);
                ClearEPListBuffer(false, dictName);
            }
            finally
            {
                viewEPsViaGroupMutex.ReleaseMutex();
                viewEPListMutex_byUser.ReleaseMutex();
                viewEPListMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Keyed by user name and dictionary through GetGroupEPKey and buffered in ViewEPsViaGroup,
        /// using the same check, lock, recheck and fetch steps as the other readers.
        /// </summary>
        public static eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable GetViewEPsAvailViaGroup(string username, string dictName)
        {
            eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable res = CDesignerBuffer.ViewEPsViaGroup.GetFromBuffer(GetGroupEPKey(username, dictName));
            if (res == null)
            {
                viewEPsViaGroupMutex.WaitOne();
                try
                {
                    res = CDesignerBuffer.ViewEPsViaGroup.GetFromBuffer(GetGroupEPKey(username, dictName));
                    if (res == null)
                    {
                        res = FetchViewEPsViaGroup(username, dictName);
                        CDesignerBuffer.ViewEPsViaGroup.AddToBuffer(res, GetGroupEPKey(username, dictName));
                    }
                }
                finally
                {
                    viewEPsViaGroupMutex.ReleaseMutex();
                }
            }
            return res;
        }

        /// <summary>
        /// Queries on every call; GetViewEPsAvailViaGroup is the method that stores the result.
        /// </summary>
        private static eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable FetchViewEPsViaGroup(string username, string dictName)
        {
            using (eXPorter2DataSets.dsViewReportTableAdapters.ViewEPsAvailViaGroupTableAdapter ta = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.ViewEPsAvailViaGroupTableAdapter>())
            {
                eXPorter2DataSets.dsViewReport.ViewEPsAvailViaGroupDataTable dt = ta.GetDataByUserNameAndDictName(username, dictName);
                return dt;
            }
        }

        /// <summary>
        /// Clears every user and dictionary. Both Assign methods call it with false while they
        /// already hold viewEPsViaGroupMutex.
        /// </summary>
        public static void ClearViewEPsViaGroupBuffer(bool useMutex)
        {
            if (useMutex)
            {
                viewEPsViaGroupMutex.WaitOne();
            }

            CDesignerBuffer.ViewEPsViaGroup.Clear();

            if (useMutex)
            {
                viewEPsViaGroupMutex.ReleaseMutex();
            }
        }
    }
}
