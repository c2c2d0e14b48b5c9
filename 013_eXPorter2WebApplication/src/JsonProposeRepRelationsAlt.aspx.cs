/*
 * Serves a JSON feed of the alternative routes for one table link of a RelationProposer held in
 * DataStore under storeIdx. When altIdx is given, it instead records that route as the link's
 * selection and writes no body. For a feed request, Page_Load reads the grid parameters and
 * WriteResponse finds the link by itemIdx. WriteResponse then filters the link's routes through
 * SearchAltRoutes, checks the sort column with IsSortableMember and the order against a fixed set,
 * and sorts, pages and serializes the result. Each row carries its route's index in the full route
 * list, the value a later pick request sends back as altIdx.
 */
using System;
using System.Collections.Generic;
using eXPorter2Common;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using System.Linq;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using System.Reflection;

namespace eXPorter2WebApplication
{

    
    public partial class JsonProposeRepRelationsAlt : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            // storeIdx and itemIdx are required, because int.Parse throws when either is missing
            // or not a number, before any lookup.
            int storeIdx = int.Parse(Request["storeIdx"]);
            int itemIdx = int.Parse(Request["itemIdx"]);
            string altIdxStr = Request["altIdx"];
            // A non-empty altIdx turns the request into a pick: the selection is stored and the
            // method returns without the paging parameters being read.
            if (!string.IsNullOrEmpty(altIdxStr))
            {
                int altIdx = int.Parse(altIdxStr);
                PickAlternative(storeIdx, itemIdx, altIdx);
                return;
            }

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            string viaString = Request["viaString"];
            // The via text is split into separate search terms, and SearchAltRoutes keeps only
            // routes that match every one of them.
            string[] arrVia = eXPorter2Common.FilterHelper.SplitSearchString(viaString);

            WriteResponse(storeIdx, itemIdx, arrVia, sidx, sord, page, rows);
        }

        public static string GetUrl(int storeIdx, int itemIdx)
        {
            string s = string.Format("JsonProposeRepRelationsAlt.aspx?storeIdx={0}&itemIdx={1}", storeIdx, itemIdx);
            return s;
        }

        public static string GetUrlForPick(int storeIdx, int itemIdx)
        {
            // The URL ends with an empty altIdx= so the caller can append a route index, namely
            // the i value written for each row by WriteResponse.
            string s = string.Format("JsonProposeRepRelationsAlt.aspx?storeIdx={0}&itemIdx={1}&altIdx=", storeIdx, itemIdx);
            return s;
        }

        public void PickAlternative(int storeIdx, int itemIdx, int altIdx)
        {
            RelationProposer rp = DataStore<RelationProposer>.GetFromStore(storeIdx);
            TableLink tableLink = rp.tableLinks.Where(t => t.id == itemIdx).SingleOrDefault();
            // altIdx indexes the full, unfiltered route list, matching the i values sent in the
            // feed, so filtering or sorting the grid does not shift it.
            tableLink.selectedRoute = tableLink.routes[altIdx];
        }

        private void WriteResponse(int storeIdx, int itemIdx, string[] arrVia, string sidx, string sord, int page, int rows)
        {
            RelationProposer rp = DataStore<RelationProposer>.GetFromStore(storeIdx);

            TableLink tableLink = rp.tableLinks.Where(t => t.id == itemIdx).SingleOrDefault();
            if (null == tableLink)
            {
                throw new Exception("Wrong tableLink id.");
            }

            var allRoutes = tableLink.routes;
            // search for alternatives
            var linqRoutes = SearchAltRoutes(allRoutes, arrVia);
        

            // page
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // page is 1-based, so pageIndex is page - 1, and the totals come from the filtered
            // list. For example, 23 matching routes with rows=10 give Ceiling(2.3) = 3 pages, and
            // page 3 skips 20 and takes the last 3.
            int totalRecords = linqRoutes.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // sort
            if (!IsSortableMember(sidx))
            {
                throw new Exception("Wrong sort column.");
            }
            // Both parts of the sort string reach Dynamic LINQ's OrderBy. So sidx must name a
            // Route member, and sord may only be empty or one of four direction words compared
            // without case; empty leaves the default ascending order.
            string sortOrder = (sord ?? "").Trim();
            if (sortOrder.Length > 0
                && !sortOrder.Equals("asc", StringComparison.OrdinalIgnoreCase)
                && !sortOrder.Equals("desc", StringComparison.OrdinalIgnoreCase)
                && !sortOrder.Equals("ascending", StringComparison.OrdinalIgnoreCase)
                && !sortOrder.Equals("descending", StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Wrong sort order.");
            }
            // For example, sidx=viaString with sord=desc gives "viaString desc".
            string sortExpression = string.Format("{0} {1}", sidx, sortOrder);
            // Sorting happens on the filtered list before Skip and Take, so a page holds
            // consecutive items of the sorted result, not a sorted slice.
            var currentPageRoutes = linqRoutes.AsQueryable()
                .OrderBy(sortExpression)
                .Skip(pageIndex * pageSize)
                .Take(pageSize).ToList();

            //res
            var jsonData = new
            {
                total = totalPages,
                page,
                records = totalRecords,                                               
                rows = (
                    from row in currentPageRoutes
                    select new
                    {
                        // i is the position in the unfiltered route list, not within the page, so
                        // it stays a valid pick index whatever filter, sort or page is shown.
                        i = allRoutes.IndexOf(row), 
                        cell = new string[] { 
                            // chk status: 3=both sel and prop, 2=sel only, 1=prop only, 0=neither
                            tableLink.selectedRoute == row && tableLink.proposedRoute == row ? "3" : tableLink.selectedRoute == row ? "2" : tableLink.proposedRoute == row ? "1" : "0",                            
                            row.viaString ?? "", 
                            allRoutes.IndexOf(row).ToString(),
                            // if exists in report, then -2, if not achievable, then -1, otherwise 0
                            row.existsInReport ? "-2" : !row.isAchievable ? "-1" : "0"
                    }
                }).ToArray()
            };

            JavaScriptSerializer oSerializer = new JavaScriptSerializer();
            string sJSON = oSerializer.Serialize(jsonData);
            // The JSON has total, page, records and rows; each row has i and four cells: selection
            // status, via text, route index and report state.
            Response.Write(sJSON);
        }

        private static bool IsSortableMember(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;
            // IgnoreCase lets a column name match whatever its case, and either a public instance
            // property or a field of Route is accepted.
            return typeof(Route).GetProperty(name, flags) != null || typeof(Route).GetField(name, flags) != null;
        }

        private List<Route> SearchAltRoutes(List<Route> routes, string[] arrVia)
        {
            var q = routes.AsQueryable();

            if (null != arrVia && arrVia.Length > 0)
            {

                // where
                foreach (string sVia in arrVia)
                {
                    // Each term adds another Where, so terms are combined with AND. With terms "a"
                    // and "b", a route stays only if its viaString contains both, compared in
                    // lower case, and routes with a null viaString are dropped.
                    q = q.Where(e =>(!(e.viaString == null)) && e.viaString.ToLower().Contains(sVia.ToLower()));
                }
            }
            // With no terms, every route is returned in stored order. The result is a new list, so
            // the sort that follows never reorders tableLink.routes.
            var ret = q.ToList();
            return ret;
        }
    }
}
