/*
 * Serves jqGrid JSON pages of user groups for a dashboard's security settings. Page_Load parses
 * paging, sorting, the dashboard name, the group name filter and the checkbox search state.
 * WriteResponse queries RepoSecurity, then counts, sorts, pages and serializes the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System.Web.Script.Serialization;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class JsonSecurityObjDashUserGroups : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            Response.ContentType = "text/json";

            // The index of the first column is 0.
            string sidx = Request["sidx"];
            string sord = Request["sord"];

            // Jqgrid page numbers are 1-based but we sever them 0-based
            int page = int.Parse(Request["page"]) ;
            // int.Parse throws when page or rows is missing or not numeric.
            int rows = int.Parse(Request["rows"]);

            string dash = Request["dashName"];
            string usergroup = Request["UsergroupName"];

            bool? searchChecked, allSelected; Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            string[] arrUsergroups = FilterHelper.SplitSearchString(usergroup);

            WriteResponse(dash, arrUsergroups, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        private void WriteResponse(
            string dashName, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, 
            string sidx, string sord, int page, int rows) {

            RepoSecurity repo = new RepoSecurity();
            // A new repository is created for each request, and the group filter terms are passed
            // in as arrName.
            IEnumerable<Usergroup> data = repo.SearchDashUsergroups(dashName, arrName, searchChecked, allSelected, rowSelectionInfo);

            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = data.Count();
            // Example: 7 groups with rows=5 give ceil(1.4)=2 pages, and page 2 then skips 5 groups
            // and takes the remaining 2.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string orderBy = GetOrderBy(sidx, sord);
            List<Usergroup> rows_pg = data.AsQueryable().OrderBy(orderBy).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The first cell is "1" when the group already has rights on dashName and "0"
            // otherwise; the id and the second cell are the group name.
            var jsonData = new {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = rows_pg.Select(row => new {
                    id = row.UsergroupName,

                    cell = new string[] {
                         row.HasRightToDash(dashName) ?  "1" : "0",
                         row.UsergroupName
                    }
                }).ToArray()
            };

            JavaScriptSerializer js = new JavaScriptSerializer();
            string json = js.Serialize(jsonData);
            Response.Write(json);
        }

        /// <summary>
        /// Same check as in the AD sync handler, but against Usergroup members. sidx must name a
        /// public instance property or field (case is ignored), otherwise ArgumentException is
        /// thrown. "desc" or "descending" sorts descending and anything else sorts ascending.
        /// </summary>
        private static string GetOrderBy(string sidx, string sord) {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            if (string.IsNullOrEmpty(sidx)
                || (typeof(Usergroup).GetProperty(sidx, flags) == null && typeof(Usergroup).GetField(sidx, flags) == null)) {
                throw new ArgumentException("Invalid sort column.");
            }
            bool desc = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase)
                || string.Equals(sord, "descending", StringComparison.OrdinalIgnoreCase);
            return sidx + (desc ? " desc" : " asc");
        }
    }
}
