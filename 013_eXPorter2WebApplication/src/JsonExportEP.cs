/*
 * Serves paged JSON rows of EP records for a jqGrid export screen. `Page_Load` reads the grid's
 * paging, sort, column filter and checkbox-search parameters, then calls `WriteResponse`.
 * `WriteResponse` loads the export settings kept in session under `index` and filters through
 * `SearchEPs`. It counts the matches, sorts only by whitelisted columns, takes one page and
 * serializes it. `FilterSelection` works out each row's checked state from the grid's pending
 * clicks, a select-all flag and the saved report ids. The first cell of every row carries that
 * saved-selection flag.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2DataRepo;
using eXPorter2DataRepo.models;
using eXPorter2DataSources;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2WebApplication.controls;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
    public class JsonExportEP : System.Web.UI.Page
    {
        /// <summary>
        /// Only these names are accepted as sort keys. They are Dynamic LINQ property paths, and
        /// any other `sidx` leaves the results unordered.
        /// </summary>
        private static readonly string[] SortableColumns =
        {
            "IDReport",
            "EPName",
            "Report.DictName",
            "Report.OwnershipEP.UserName",
            "EPTypeName"
        };

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            string sortingColumn = Request["sidx"];
            string sortingDirection = Request["sord"];
            // Missing or non-numeric `page`, `rows` or `index` values make `int.Parse` throw, so
            // the grid must always send them.
            int currentPage = int.Parse(Request["page"]); // Current page
            int pagesize = int.Parse(Request["rows"]); // Page size, number of rows per page
            int index = int.Parse(Request["index"]);
            string epName = Request["EPName"];
            string dictName = Request["Report.DictName"];
            string owner = Request["Report.OwnershipEP.UserName"];
            string epType = Request["EPTypeName"];

            bool? searchChecked, allSelected;
            Dictionary<int, bool> dict;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out dict);

            // Each term produced here becomes a separate `Contains` condition in `SearchEPs`, and
            // the conditions combine with AND.
            var arrEPName = FilterHelper.SplitSearchString(epName);
            var arrDictName = FilterHelper.SplitSearchString(dictName);
            var arrOwner = FilterHelper.SplitSearchString(owner);

            WriteResponse(index, arrEPName, arrDictName, arrOwner, epType, searchChecked, allSelected, dict, sortingColumn, sortingDirection, currentPage, pagesize);
        }

        public static string GetUrl(int index)
        {
            return string.Format("JsonExportEP.aspx?index={0}", index);
        }

        private void WriteResponse(int index, string[] arrEPName, string[] arrDictName, string[] arrEPOwner, string epType, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            EPExportSettings itemsNeedToExport = ExportEP.GetExportOptionsFromSession(index);

            IEnumerable<EP> queryResult = SearchEPs(itemsNeedToExport, arrEPName, arrDictName, arrEPOwner, epType, searchChecked, allSelected, rowSelectionInfo);

            // jqGrid pages are 1-based, while `Skip` needs a 0-based offset.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = queryResult.Count();
            // Rounds up so a partial last page counts. For example, 45 records at 20 rows give
            // ceil(2.25) = 3 pages.
            int totalPages = (int) Math.Ceiling((float) totalRecords/(float) rows);
            
            IQueryable<EP> ordered = queryResult.AsQueryable();
            string sortColumn = SortableColumns.FirstOrDefault(c => string.Equals(c, sidx, StringComparison.OrdinalIgnoreCase));
            if (sortColumn != null)
            {
                string sortDirection = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                string sortExpr = sortColumn + " " + sortDirection;
                // Owner is sorted with a lambda because `OwnershipEP` may be null. EPs without an
                // owner sort as an empty string, first in ascending order.
                if (sortColumn == "Report.OwnershipEP.UserName")
                {
                    ordered = sortDirection == "desc"
                        ? ordered.OrderByDescending(e => e.Report.OwnershipEP == null ? "" : e.Report.OwnershipEP.UserName)
                        : ordered.OrderBy(e => e.Report.OwnershipEP == null ? "" : e.Report.OwnershipEP.UserName);
                }
                else
                {
                    // Dynamic LINQ parses the text, for example "EPName desc".
                    ordered = ordered.OrderBy(sortExpr);
                }
            }

            // For page 3 at 20 rows this skips 40 and takes 20.
            List<EP> rsp = ordered.Skip(pageIndex*pageSize).Take(pageSize).ToList();

            var data = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in rsp
                        select new
                        {
                            // The cell order must match the grid's column model: saved-selection
                            // flag "1"/"0", id, EP name, dictionary name, owner (empty when
                            // missing), then type.
                            id = row.IDReport,
                            cell = new string[]
                            {
                                (itemsNeedToExport != null && itemsNeedToExport.idReports != null && itemsNeedToExport.idReports.Contains(row.IDReport)) ? "1" : "0",
                                row.IDReport.ToString(),
                                row.EPName,
                                row.Report.DictName,
                                row.Report.OwnershipEP == null ? "" : row.Report.OwnershipEP.UserName,
                                row.EPTypeName
                            }
                        }).ToArray()
            };

            JavaScriptSerializer jss = new JavaScriptSerializer();
            string output = jss.Serialize(data);
            Response.Write(output);
        }

        /// <summary>
        /// Materializes the query and decides each EP's checked state by precedence: an explicit
        /// entry in `rowSelectionInfo` wins, then `allSelected` if set, then membership in the
        /// saved `idReports`. Only rows whose state equals `searchChecked` are kept. For example,
        /// with `allSelected` true, `{7: false}` and `searchChecked` true, every row except id 7 is
        /// returned.
        /// </summary>
        private static List<EP> FilterSelection(IQueryable<EP> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, EPExportSettings itemsNeedToExport)
        {
            List<EP> all = context.ToList();
            List<EP> result = new List<EP>();

            foreach (var item in all)
            {
                bool itemIsChecked;
                if (rowSelectionInfo.ContainsKey(item.IDReport))
                {
                    itemIsChecked = rowSelectionInfo[item.IDReport];
                }
                else if (allSelected != null)
                {
                    itemIsChecked = (bool) allSelected;
                }
                else
                {
                    itemIsChecked = (itemsNeedToExport != null && itemsNeedToExport.idReports != null && itemsNeedToExport.idReports.Contains(item.IDReport)) ? true : false;
                }

                if (itemIsChecked == searchChecked)
                {
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Builds the EP query by narrowing it once per search term, using substring `Contains`
        /// matches on name, dictionary and owner and an exact match on type.
        /// </summary>
        public static IQueryable<EP> SearchEPs(EPExportSettings itemsNeedToExport, string[] arrEPName, string[] arrDictName, string[] arrEPOwner, string epType, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            RepoEP repoEP = new RepoEP();
            IQueryable<EP> query = repoEP.GetEPs().AsQueryable();

            if (arrEPName != null && arrEPName.Length > 0)
            {
                foreach (var name in arrEPName)
                {
                    query = query.Where(e => e.EPName.Contains(name));
                }
            }
            if (arrDictName != null && arrDictName.Length > 0)
            {
                foreach (var dict in arrDictName)
                {
                    query = query.Where(e => e.Report.DictName.Contains(dict));
                }
            }
            if (arrEPOwner != null && arrEPOwner.Length > 0)
            {
                foreach (var owner in arrEPOwner)
                {
                    // Any owner term also excludes EPs that have no owner.
                    query = query.Where(e => e.Report.OwnershipEP != null && e.Report.OwnershipEP.UserName.Contains(owner));
                }
            }
            if (!string.IsNullOrEmpty(epType))
            {
                query = query.Where(e => e.EPTypeName == epType);
            }

            // The checkbox filter runs in memory, so the returned queryable wraps a list and later
            // sorting and paging run as LINQ to Objects.
            if (searchChecked != null)
            {
                return FilterSelection(query, (bool)searchChecked, allSelected, rowSelectionInfo, itemsNeedToExport).AsQueryable();
            }
            else
            {
                return query;
            }
        }
    }
}
