/*
 * Serves one page of non-system LPs as jqGrid JSON for a grid that has a selection checkbox
 * column. Page_Load parses paging, sorting and the name, owner and type filters, then hands them
 * to WriteResponse. WriteResponse loads the LP export settings saved in session for the index,
 * gets the matching rows from SearchLPs, and orders, slices and serializes them. SearchLPs builds
 * a deferred repository query and, when the grid filters on the checkbox column, passes it to
 * FilterSelection, which compares each row's checked state with the requested one.
 * BuildSortCriteria turns the sort column into a null-guarded property path for the dynamic
 * OrderBy.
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
    public partial class JsonExportLP : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            var sidx = Request["sidx"];
            var sord = Request["sord"];
            // page, rows and index must be present integers; Int32.Parse throws otherwise, before
            // any data is read.
            var page = Int32.Parse(Request["page"]);
            var rows = Int32.Parse(Request["rows"]);
            var index = Int32.Parse(Request["index"]);
            var lpName = Request["LPName"];
            var owner = Request["OwnershipLP.UserName"];
            // The type is used as a single value, not split into terms, and is later matched
            // exactly.
            var lpTypeName = Request["LPTypeName"];
            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            var arrLPName = FilterHelper.SplitSearchString(lpName);
            var arrLPOwner = FilterHelper.SplitSearchString(owner);

            WriteResponse(index, arrLPName, arrLPOwner, lpTypeName, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        public static string GetUrl(int index)
        {
            return string.Format("JsonExportLP.aspx?index={0}", index);
        }

        private void WriteResponse(int index, string[] arrLPName, string[] arrLPOwner, string lpType, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            // This may be null when nothing is saved for this index; the checkbox cell and
            // FilterSelection both allow for that.
            var lpExportSettings = ExportLP.GetExportOptionsFromSession(index);
            var totalRecords = SearchLPs(lpExportSettings, arrLPName, arrLPOwner, lpType, searchChecked, allSelected, rowSelectionInfo);

            // pageIndex is 0-based: page 2 with rows 25 skips 25 rows and takes the next 25.
            var pageIndex = Convert.ToInt32(page) - 1;
            var pageSize = rows;
            var totalRecordsCount = totalRecords.Count();
            // For example, 51 records at 25 per page gives ceil(2.04) = 3 pages, and the last page
            // holds one row.
            var totalPages = (int)Math.Ceiling((float)totalRecordsCount / (float)pageSize);

            var sortCriteria = BuildSortCriteria(typeof(LP), sidx, sord);
            // The sort string is built only from real property names, so the dynamic OrderBy never
            // parses raw request text; the config lets it hold the iif that BuildSortCriteria adds.
            var rowList = totalRecords.AsQueryable().OrderBy(new ParsingConfig { RestrictOrderByToPropertyOrField = false }, sortCriteria).Skip(pageIndex * pageSize).Take(pageSize).ToList();
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecordsCount,
                rows = (from row in rowList
                        select new
                        {
                            // The id is the row's position within the current page, not an LP key.
                            id = rowList.IndexOf(row),
                            cell = new string[]
                            { 
                                lpExportSettings != null && lpExportSettings.lpNames != null && lpExportSettings.lpNames.Contains(row.LPName) ? "1" : "0",
                                row.LPName,
                                row.OwnershipLP != null ? row.OwnershipLP.UserName : "",
                                row.LPTypeName
                            }
                        }).ToArray()
            };

            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var result = serializer.Serialize(jsonData);
            Response.Write(result);
        }

        /// <summary>
        /// Resolves each dotted segment of sidx against the running property type,
        /// case-insensitively and keeping the declared casing, and validates sord. It also records
        /// a null test for every reference-type step before the last, so a path through a missing
        /// navigation sorts as null instead of being dereferenced.
        /// </summary>
        private static string BuildSortCriteria(Type type, string sidx, string sord)
        {
            var current = type;
            var names = new List<string>();
            var checks = new List<string>();
            foreach (var part in (sidx ?? "").Split('.'))
            {
                // A check is added for the prefix resolved so far when its type is a reference
                // type; the first segment needs none because the row itself is not tested.
                if (names.Count != 0 && !current.IsValueType)
                    checks.Add(string.Join(".", names) + " == null");
                var prop = part.Length == 0 ? null : current.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null)
                    throw new ArgumentException("Unknown sort column.", "sidx");
                names.Add(prop.Name);
                current = prop.PropertyType;
            }
            var direction = (sord ?? "").Trim().ToLowerInvariant();
            if (direction.Length != 0 && direction != "asc" && direction != "desc" && direction != "ascending" && direction != "descending")
                throw new ArgumentException("Unknown sort order.", "sord");
            var path = string.Join(".", names);
            // The iif is added only when there is a prefix to guard and the final type can hold
            // null. For example, sidx "ownershiplp.username" with sord "asc" gives
            // "iif(OwnershipLP == null, null, OwnershipLP.UserName) asc", while "lpname" stays
            // "LPName asc". A non-nullable value-type end keeps the plain path.
            if (checks.Count != 0 && (!current.IsValueType || Nullable.GetUnderlyingType(current) != null))
                path = string.Format("iif({0}, null, {1})", string.Join(" || ", checks), path);
            return string.Format("{0} {1}", path, direction);
        }

        /// <summary>
        /// Starts from non-system LPs only, then appends each filter to a deferred query so that
        /// all of them must hold.
        /// </summary>
        public static IQueryable<LP> SearchLPs(LPExportSettings lpExportSettings, string[] arrLPName, string[] arrLPOwner, string lpType, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            var dataRepo = new RepoEP();
            var context = dataRepo.GetLPs().AsQueryable().Where(e => e.IsSystemLP == false);
            if (arrLPName != null && arrLPName.Length != 0)
            {
                foreach (var name in arrLPName)
                {
                    // Every name term must appear as a substring of LPName.
                    context = context.Where(e => e.LPName.Contains(name));
                }
            }

            if (arrLPOwner != null && arrLPOwner.Length != 0)
            {
                foreach (var owner in arrLPOwner)
                {
                    // Any owner term excludes LPs without an owner, and each term must appear in
                    // the owner's user name.
                    context = context.Where(e => e.OwnershipLP != null
                        && e.OwnershipLP.UserName.Contains(owner));
                }
            }

            if (!String.IsNullOrEmpty(lpType))
            {
                // Exact match on the type name, skipped when no type was sent.
                context = context.Where(e => e.LPTypeName == lpType);
            }

            // A non-null searchChecked switches to in-memory filtering, so the returned queryable
            // wraps a list and the later paging runs in memory.
            if (searchChecked != null)
            {
                return FilterSelection(context, (bool)searchChecked, allSelected, rowSelectionInfo, lpExportSettings).AsQueryable();
            }

            return context;
        }

        /// <summary>
        /// Takes each row's checked state from its rowSelectionInfo entry first, then from
        /// allSelected, then from the saved lpNames, and keeps the rows that match searchChecked.
        /// Example: with allSelected null, no entry for "X", "X" in the saved lpNames and
        /// searchChecked false, X is dropped. rowSelectionInfo must not be null.
        /// </summary>
        private static List<LP> FilterSelection(IQueryable<LP> context, bool searchChecked,  bool? allSelected, Dictionary<string, bool> rowSelectionInfo, LPExportSettings lpExportSettings)
        {
            var dataset = context.ToList();
            var filteredRows = new List<LP>();
            foreach (var row in dataset)
            {
                bool selected;
                if (rowSelectionInfo.ContainsKey(row.LPName))
                    selected = rowSelectionInfo[row.LPName];
                else if (allSelected != null)
                    selected = (bool)allSelected;
                else
                    selected = lpExportSettings != null && lpExportSettings.lpNames != null && lpExportSettings.lpNames.Contains(row.LPName);

                if (selected == searchChecked)
                    filteredRows.Add(row);
            }
            return filteredRows;
        }
    }
}
