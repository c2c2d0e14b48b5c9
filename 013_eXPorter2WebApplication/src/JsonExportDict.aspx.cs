/*
 * Serves one page of dictionaries as jqGrid JSON for a grid that has a selection checkbox column.
 * Page_Load reads the paging, sorting and filter values from the request and hands them to
 * WriteResponse. WriteResponse loads the export settings saved in session for the given index,
 * asks SearchDicts for the matching rows, then sorts, slices and writes them. SearchDicts narrows
 * a deferred repository query by name terms, data source and owner terms. When the grid filters on
 * the checkbox column, it passes the rows to FilterSelection, which compares each row's checked
 * state with the requested one in memory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.UI;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class JsonExportDict : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            var sidx = Request["sidx"];
            var sord = Request["sord"];
            // page, rows and index are required; Int32.Parse throws when one is missing or not an
            // integer, so the request fails before any query runs.
            var page = Int32.Parse(Request["page"]);
            var rows = Int32.Parse(Request["rows"]);
            var index = Int32.Parse(Request["index"]);
            var dictName = Request["DictName"];
            var dsn = Request["DSN"];
            var owner = Request["OwnershipDict.UserName"];
            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // These three outputs feed FilterSelection: a non-null searchChecked turns on the
            // checked-state filter, and the other two are consulted per row in the order described
            // there.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            // The arrays from SplitSearchString are applied term by term in SearchDicts, so a row
            // must contain every term.
            var arrDictName = FilterHelper.SplitSearchString(dictName);
            var arrDictOwner = FilterHelper.SplitSearchString(owner);

            WriteResponse(index, arrDictName, dsn, arrDictOwner, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        public static string GetUrl(int index)
        {
            return string.Format("JsonExportDict.aspx?index={0}", index);
        }

        private void WriteResponse(int index, string[] arrDictName, string dsn, string[] arrDictOwner, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            // The index picks which saved export options in session to use; the result may be
            // null, and both later uses check for that.
            var dictExportSettings = ExportDict.GetExportOptionsFromSession(index);
            var totalRecords = SearchDicts(dictExportSettings, arrDictName, dsn, arrDictOwner, searchChecked, allSelected, rowSelectionInfo);

            // jqGrid pages are 1-based, so page 3 with rows 10 gives pageIndex 2, which becomes
            // Skip(20).Take(10).
            var pageIndex = Convert.ToInt32(page) - 1;
            var pageSize = rows;
            var totalRecordsCount = totalRecords.Count();
            // Rounds up so a partial last page counts: 23 records at 10 per page gives ceil(2.3) =
            // 3 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecordsCount / (float)pageSize);

            // The order string is built from validated property names rather than copied from
            // sidx, so an unknown column or direction is rejected before the dynamic OrderBy
            // parses it.
            var sortCriteria = BuildSortCriteria(typeof(Dictionary), sidx, sord);
            // Count is taken before paging so records and total describe the whole filtered set,
            // while only the requested page is loaded here.
            var rowList = totalRecords.AsQueryable().OrderBy(sortCriteria).Skip(pageIndex * pageSize).Take(pageSize).ToList();
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecordsCount,
                rows = (from row in rowList
                        select new
                        {
                            // The id is the row's position within this page, not a database key,
                            // so it starts again at 0 on every page.
                            id = rowList.IndexOf(row),
                            cell = new string[] 
                            { 
                                dictExportSettings != null && dictExportSettings.dictNames != null && dictExportSettings.dictNames.Contains(row.DictName) ? "1" : "0",
                                row.DictName,
                                row.DSN,
                                row.OwnershipDict != null ? row.OwnershipDict.UserName : ""
                            }
                        }).ToArray()
            };

            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var result = serializer.Serialize(jsonData);
            Response.Write(result);
        }

        /// <summary>
        /// Walks sidx one dotted segment at a time, resolving each segment case-insensitively
        /// against the previous property's type and keeping the declared casing. For example, sidx
        /// "ownershipdict.username" with sord "DESC" gives "OwnershipDict.UserName desc". An empty
        /// or unknown segment throws ArgumentException, and an empty sord leaves the direction
        /// blank so the library's ascending default applies.
        /// </summary>
        private static string BuildSortCriteria(Type type, string sidx, string sord)
        {
            var current = type;
            var names = new List<string>();
            foreach (var part in (sidx ?? "").Split('.'))
            {
                var prop = part.Length == 0 ? null : current.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null)
                    throw new ArgumentException("Unknown sort column.", "sidx");
                names.Add(prop.Name);
                current = prop.PropertyType;
            }
            var direction = (sord ?? "").Trim().ToLowerInvariant();
            if (direction.Length != 0 && direction != "asc" && direction != "desc" && direction != "ascending" && direction != "descending")
                throw new ArgumentException("Unknown sort order.", "sord");
            return string.Format("{0} {1}", string.Join(".", names), direction);
        }

        /// <summary>
        /// Each Where is appended to a deferred query, so the filters combine with AND and nothing
        /// runs against the repository until the result is enumerated.
        /// </summary>
        public static IQueryable<Dictionary> SearchDicts(DictExportSettings dictExportSettings, string[] arrDictName, string dsn, string[] arrDictOwner, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var dataRepo = new RepoEP();
            var context = dataRepo.GetDicts().AsQueryable();
            if (arrDictName != null && arrDictName.Length != 0)
            {
                foreach (var name in arrDictName)
                {
                    // Each term is matched as a substring, and each lambda captures its own term,
                    // so the terms "cust" and "old" keep only names containing both.
                    context = context.Where(e => e.DictName.Contains(name));
                }
            }

            // The data source filter is an exact match, applied only when a value was sent.
            if (!String.IsNullOrEmpty(dsn))
            {
                context = context.Where(e => e.DSN == dsn);
            }

            if (arrDictOwner != null && arrDictOwner.Length != 0)
            {
                foreach (var owner in arrDictOwner)
                {
                    // Dictionaries with no owner are excluded as soon as any owner term is given.
                    context = context.Where(e => e.OwnershipDict != null
                        && e.OwnershipDict.UserName.Contains(owner));
                }
            }

            // With a checked-state filter the rows are loaded and filtered in memory, so the
            // returned queryable wraps a list and the later Count and OrderBy run in memory.
            if (searchChecked != null)
            {
                return FilterSelection(context, (bool)searchChecked, allSelected, rowSelectionInfo, dictExportSettings).AsQueryable();
            }

            return context;
        }

        /// <summary>
        /// Decides each row's checked state in priority order: an entry in rowSelectionInfo first,
        /// then allSelected, then the dictNames saved in session; it keeps the rows whose state
        /// equals searchChecked. Example: allSelected true, rowSelectionInfo {"A": false} and
        /// searchChecked true keep every row except A. rowSelectionInfo must be non-null here.
        /// </summary>
        private static List<Dictionary> FilterSelection(IQueryable<Dictionary> context, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, DictExportSettings dictExportSettings)
        {
            var dataset = context.ToList();
            var filteredRows = new List<Dictionary>();
            foreach (var row in dataset)
            {
                bool selected;
                if (rowSelectionInfo.ContainsKey(row.DictName))
                    selected = rowSelectionInfo[row.DictName];
                else if (allSelected != null)
                    selected = (bool)allSelected;
                else
                    selected = dictExportSettings != null && dictExportSettings.dictNames != null && dictExportSettings.dictNames.Contains(row.DictName);

                if (selected == searchChecked)
                    filteredRows.Add(row);
            }
            return filteredRows;
        }
    }
}
