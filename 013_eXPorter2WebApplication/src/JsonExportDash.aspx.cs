/*
 * JSON data source for a jqGrid of dashboards offered for export. Page_Load reads paging, sorting,
 * text filters and checkbox-search options from the request. SearchDashs narrows the repository's
 * dashboards by name and owner. When a checked or unchecked search is requested, FilterSelection
 * keeps only dashboards whose effective checked state matches. WriteResponse then sorts and pages
 * the result. It serializes it in jqGrid's total/page/records/rows shape, marking each row with
 * whether the session export settings for the given index include it.
 */
namespace eXPorter2WebApplication
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using eXPorter2DataRepo.models;
    using System.Data.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.Script.Serialization;

    using Math = System.Math;
    using eXPorter2Common.exportImport;
    using eXPorter2Common;

    public class JsonExportDash : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            // Get Params
            string sidx = Request["sidx"];
            string sord = Request["sord"];

            // page, rows and index are parsed with Int32.Parse, so a missing or non-numeric value
            // throws before any response is written.
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);

            int index = Int32.Parse(Request["index"]);

            string dashboardNames = Request["DashboardName"];
            string ownerDashboard = Request["OwnershipDashboard.UserName"];

            // Get extra search params
            bool? searchChecked;
            bool? allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo );

            // Each filter string is split into search terms that SearchDashs applies together.
            string[] arrDashNames = FilterHelper.SplitSearchString(dashboardNames);
            string[] arrOwnDashboards = FilterHelper.SplitSearchString(ownerDashboard);

            WriteResponse(index, arrDashNames, arrOwnDashboards, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        /// <summary>
        /// The index selects which session-stored export settings WriteResponse will read.
        /// </summary>
        public static string GetUrl(int index)
        {
            string redirect = string.Format("JsonExportDash.aspx?index={0}", index);
            return redirect;
        }

        private void WriteResponse(int index, string[] arrDashName, string[] arrDashOwner,
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo,
            string sidx, string sord, int page, int rows)
        {
            // Get settings
            DashExportSettings settings = ExportDash.GetExportOptionsFromSession(index);

            // Get Dashboards and convert to Output
            IEnumerable<eXPorter2DataRepo.models.Dashboard> dashboards = SearchDashs(settings, arrDashName, arrDashOwner, searchChecked, allSelected, rowSelectionInfo);

            // jqGrid pages are 1-based, so page 2 with 10 rows skips the first 10 records.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = dashboards.Count();
            // Worked example: 25 records at 10 per page gives ceiling(2.5) = 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // The sort field goes into a dynamic LINQ expression, so only identifier-like names,
            // optionally dotted, are accepted; anything else sorts by DashboardName.
            if (sidx == null || !System.Text.RegularExpressions.Regex.IsMatch(sidx, @"^[A-Za-z_][A-Za-z0-9_.]*$"))
                sidx = "DashboardName";
            // Any sort order other than "desc" (case-insensitive) becomes "asc".
            if (!string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase))
                sord = "asc";

            string orderByClause = String.Format("{0} {1}", sidx, sord);
            var rowList = dashboards.AsQueryable().OrderBy(orderByClause).Skip(pageIndex * pageSize).Take(pageSize).ToList();
            // Function to prepare list returned to jQuery <<<

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (
                    from row in rowList
                    select new
                    {
                        // The row id is the position within the current page, not a database key.
                        i = rowList.IndexOf(row),
                        cell = new[]
                        {
                            ((settings != null && settings.dashNames != null && settings.dashNames.Contains(row.DashboardName)) ? "1" : "0"),
                            row.DashboardName,
                            row.OwnershipDashboard != null ? row.OwnershipDashboard.UserName : ""
                        }
                    }
                ).ToArray()
            };
            
            var serializer = new JavaScriptSerializer();
            string responseJson = serializer.Serialize(jsonData);
            Response.Write(responseJson);
        }

        /// <summary>
        /// Builds the dashboard query for WriteResponse. Each name term and each owner term adds
        /// its own Where, so a dashboard must contain every term to match. Owner filtering drops
        /// dashboards with no owner. With a checked or unchecked search requested, the query is
        /// materialized and filtered in memory.
        /// </summary>
        public static IQueryable<eXPorter2DataRepo.models.Dashboard> SearchDashs(DashExportSettings dashExportSettings, string[] arrDashName, string[] arrDashOwner,
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo)
        {
            RepoEP repo = new RepoEP();
            
            IQueryable<eXPorter2DataRepo.models.Dashboard> context = repo.GetDashs().AsQueryable();

            if (arrDashName != null && arrDashName.Length > 0)
            {
                foreach (var dashName in arrDashName)
                {
                    // Copying the loop variable gives each Where lambda its own term rather than
                    // sharing one variable across iterations.
                    string name = dashName;
                    context = context.Where(e => (e.DashboardName.Contains(name)));
                }
            }

            if (arrDashOwner != null && arrDashOwner.Length > 0)
            {
                foreach (var dashOwner in arrDashOwner)
                {
                    string owner = dashOwner;
                    context = context.Where(e => (e.OwnershipDashboard != null && e.OwnershipDashboard.UserName.Contains(owner)));
                }
            }

            if (searchChecked.HasValue)
                return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo, dashExportSettings).AsQueryable();
            else
                return context;
        }

        /// <summary>
        /// Decides each dashboard's effective checked state in memory and keeps those matching
        /// searchChecked. Precedence goes from an explicit per-row choice, to the select-all flag,
        /// to the saved export settings. For example, with select-all false and a row choice true
        /// for "Sales", only "Sales" counts as checked.
        /// </summary>
        private static List<eXPorter2DataRepo.models.Dashboard> FilterSelection(IQueryable<eXPorter2DataRepo.models.Dashboard> context, bool searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo,
            DashExportSettings settings)
        {
            List<eXPorter2DataRepo.models.Dashboard> list = context.ToList();
            List<eXPorter2DataRepo.models.Dashboard> ret = new List<eXPorter2DataRepo.models.Dashboard>();

            foreach (var item in list)
            {
                // Checked status.
                // Apply in three levels
                // 1. If individual item is affect then Apply it
                // 2. If Selected/Deselected All is chosen then Apply it
                // 3. Apply ExportSettings
                bool itemChecked;
                if (rowSelectionInfo.ContainsKey(item.DashboardName))
                {
                    itemChecked = rowSelectionInfo[item.DashboardName];
                }
                else if (allSelected.HasValue)
                {
                    itemChecked = allSelected.Value;
                }
                else
                {
                    itemChecked = settings != null && settings.dashNames != null && settings.dashNames.Contains(item.DashboardName);
                }

                // depending on what we are looking for, showCheckedOrTheOpposite
                if (itemChecked == searchChecked)
                    ret.Add(item);
            }

            return ret;
        }
    }
}
