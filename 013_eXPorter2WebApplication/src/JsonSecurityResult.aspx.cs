/*
 * Serves one page of a stored security-change summary as JSON for a grid. Page_Load reads paging,
 * sorting and per-column search values from the request and passes them to WriteResponse.
 * WriteResponse loads the summary by store index and has SearchSummaryRows narrow its rows. It
 * then counts, optionally sorts, cuts out the requested page and serialises the rows, each as its
 * index in the full list plus seven cells. Nothing is written when the store index is not an
 * integer or nothing is stored under it.
 */
using System;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Utils;
using System.Reflection;
using System.Linq.Dynamic.Core;

namespace eXPorter2WebApplication {
    public partial class JsonSecurityResult : System.Web.UI.Page {
        /// <summary>
        /// Sets the content type before anything is written, so the JSON body is sent with it even
        /// when the handler ends up writing nothing.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e) {
            Response.ContentType = "text/json";

            // do json stuff.
            string sidx, sord;
            int page;
            int rows;

            sidx = Request["sidx"];
            sord = Request["sord"];
            // Int32.Parse throws when page or rows is missing or not numeric, so both must always
            // be sent.
            page = Int32.Parse(Request["page"]);
            rows = Int32.Parse(Request["rows"]);

            int storeIdx;
            // Without an integer storeIdx the response stays empty rather than reporting an error.
            if(int.TryParse(Request["storeIdx"], out storeIdx)) {
                string type = Request["objType"];
                string name = Request["objName"];
                string username = Request["username"];
                string groupname = Request["groupname"];
                string action = Request["action"];
                string parentRow = Request["parentRow"];
                string msgCannot = Request["msgCannot"];

                string[] arrType = FilterHelper.SplitSearchString(type);
                string[] arrName = FilterHelper.SplitSearchString(name);
                string[] arrUsername = FilterHelper.SplitSearchString(username);
                string[] arrGroupname = FilterHelper.SplitSearchString(groupname);
                string[] arrAction = FilterHelper.SplitSearchString(action);
                string[] arrParentRow = FilterHelper.SplitSearchString(parentRow);
                string[] arrMsgCannot = FilterHelper.SplitSearchString(msgCannot);

                WriteResponse(storeIdx, arrType, arrName, arrUsername, arrGroupname, arrAction, arrParentRow, arrMsgCannot,
                              sidx, sord, page, rows);
            }
        }

        /// <summary>
        /// Each search term adds one more Where, so a row must contain every term of every filled
        /// field, case-insensitively via ToLower on both sides. A row whose field is null is
        /// dropped as soon as that field has any term. Null or empty arrays leave that field
        /// unfiltered.
        /// </summary>
        private IQueryable<SecurityResultSummaryRow> SearchSummaryRows(SecurityResultSummary summary
                                                                        , string[] arrType, string[] arrName
                                                                        , string[] arrUsername, string[] arrGroupname
                                                                        , string[] arrAction, string[] arrParentRow
                                                                        , string[] arrMsgCannot) {
            // The query is deferred and only runs at Count and ToList in WriteResponse.
            var arr = summary.rows.AsQueryable();

            if(arrType != null && arrType.Length > 0) {
                foreach(var type in arrType) {
                    // Each lambda keeps its own copy of the term, which matters because the
                    // filters run later, when the query is enumerated.
                    var t = type;
                    // fields contain qStr
                    arr = arr.Where(r => r.objType != null && r.objType.ToLower().Contains(t.ToLower()));
                }
            }
            if(arrName != null && arrName.Length > 0) {
                foreach(var name in arrName) {
                    var n = name;
                    // fields contain qStr
                    arr = arr.Where(r => r.objName != null && r.objName.ToLower().Contains(n.ToLower()));
                }
            }
            if(arrUsername != null && arrUsername.Length > 0) {
                foreach(var username in arrUsername) {
                    var u = username;
                    // fields contain qStr
                    arr = arr.Where(r => r.username != null && r.username.ToLower().Contains(u.ToLower()));
                }
            }
            if(arrGroupname != null && arrGroupname.Length > 0) {
                foreach(var groupname in arrGroupname) {
                    var g = groupname;
                    // fields contain qStr
                    arr = arr.Where(r => r.groupname != null && r.groupname.ToLower().Contains(g.ToLower()));
                }
            }
            if(arrAction != null && arrAction.Length > 0) {
                foreach(var action in arrAction) {
                    var a = action;
                    // fields contain qStr
                    arr = arr.Where(r => r.action != null && r.action.ToLower().Contains(a.ToLower()));
                }
            }
            if(arrParentRow != null && arrParentRow.Length > 0) {
                foreach(var parentRow in arrParentRow) {
                    var p = parentRow;
                    // fields contain qStr
                    arr = arr.Where(r => r.parentRow != null && r.parentRow.ToLower().Contains(p.ToLower()));
                }
            }
            if(arrMsgCannot != null && arrMsgCannot.Length > 0) {
                foreach(var msgCannot in arrMsgCannot) {
                    var m = msgCannot;
                    // fields contain qStr
                    arr = arr.Where(r => r.msgCannot != null && r.msgCannot.ToLower().Contains(m.ToLower()));
                }
            }

            return arr;
        }

        private void WriteResponse(int storeIdx
                                   , string[] arrType, string[] arrName
                                   , string[] arrUsername, string[] arrGroupname
                                   , string[] arrAction, string[] arrParentRow
                                   , string[] arrMsgCannot
                                   , string sidx, string sord, int page, int rows) {
            SecurityResultSummary summary = DataStore<SecurityResultSummary>.GetFromStore(storeIdx);
            if(summary == null) {
                return;
            }
            var filteredRows = SearchSummaryRows(summary, arrType, arrName, arrUsername, arrGroupname, arrAction, arrParentRow, arrMsgCannot);

            // sort and skip/take according to request
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // Counting before Skip and Take gives the filtered total, not the page size.
            int totalItems = filteredRows.Count();
            // Float division rounds a partial page up: 45 rows with 20 per page gives 2.25, which
            // becomes 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalItems / (float)pageSize);

            // Any sord other than desc, in any case, sorts ascending.
            string sortDir = "desc".Equals(sord, StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            string sortClause = string.Format("{0} {1}", sidx, sortDir);

            var sortedRows = filteredRows;
            // The column is sorted only if sidx matches a public instance property, ignoring case.
            // Otherwise the rows keep their stored order.
            if(!string.IsNullOrEmpty(sidx)
               && typeof(SecurityResultSummaryRow).GetProperty(sidx, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) != null) {
                // Dynamic LINQ parses the text clause, for example "objName desc".
                sortedRows = filteredRows.OrderBy(sortClause);
            }

            // Page 1 skips 0 rows, and page 3 with 20 rows skips 40. A page past the end gives an
            // empty list.
            var result = sortedRows
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .ToList();

            var jsonData = new {
                total = totalPages,
                page,
                records = totalItems,
                rows = (from row in result
                        select new {     // return the row index and its cells
                            // IndexOf gives the row's position in the full stored list, not in the
                            // filtered page, so the id stays the same across filtering and
                            // sorting. The cells follow the same column order as the search
                            // fields.
                            i = summary.rows.IndexOf(row),
                            cell = new string[] { row.objType, row.objName, row.username, row.groupname, row.action, row.parentRow, row.msgCannot }
                        }).ToArray()
            };

            // The anonymous object is serialised with the property names total, page, records and
            // rows.
            var serializer = new JavaScriptSerializer();
            string jsonString = serializer.Serialize(jsonData);
            Response.Write(jsonString);
        }
    }
}
