/*
 * Serves one page of users for a drilldown's security grid as JSON, from a Page whose Page_Load
 * does the work. It reads the sort, paging, drilldown id and UserName/UsergroupName filters, plus
 * the checkbox search and selection state. WriteResponse queries the repository and drops the
 * system administrator account. It then sorts through BuildOrderBy, pages, and writes rows that
 * carry a rights flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjDrilldownUsers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            // idDrilldown is required; int.Parse throws if it is absent or not numeric.
            int idDrilldown = int.Parse(Request["idDrilldown"]);

            string name = Request["UserName"];
            string owner = Request["UsergroupName"];

            bool? searchChecked;
            bool? allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // Fills the checked filter, the all-selected flag and the per-row selection map from
            // the request. All three go to the repository search unchanged.
            WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            string[] arrName = FilterHelper.SplitSearchString(name);
            string[] arrUserGroup = FilterHelper.SplitSearchString(owner);

            WriteResponse(idDrilldown, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        private void WriteResponse(int idDrilldown, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            RepoSecurity rep = new RepoSecurity();
            // The system administrator user is removed before counting, so it neither appears in
            // the grid nor adds to records or pages.
            var queryResult = rep.SearchDrilldownUsers(idDrilldown, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo).Where(u => u.UserName != Constants.sysAdminUserName);

            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = queryResult.Count();
            // 0 records give 0 pages; 11 records at 10 per page give 2.
            int totalPages = (int)Math.Ceiling(totalRecords / (float)pageSize);
            string orderby = BuildOrderBy(typeof(User), sidx, sord);

            // The validated ordering is applied before Skip and Take, so paging works on the
            // sorted sequence.
            List<User> currentPage = queryResult.AsQueryable().OrderBy(orderby).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The first cell is "1" when the user has a right to this drilldown and "0" otherwise,
            // followed by the user and group names. The row id is the user name.
            var result = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = currentPage.Select(row => new
                {
                    id = row.UserName,
                    cell = new string[] 
                    {
                        row.HasRightToDrilldown(idDrilldown) ? "1" : "0",
                        row.UserName,
                        row.UsergroupName,
                    }
                })
                .ToArray()
            };

            JavaScriptSerializer s = new JavaScriptSerializer();
            string json = s.Serialize(result);
            Response.Write(json);
        }

        /// <summary>
        /// Walks each dotted segment of sidx through User's public instance properties or fields,
        /// ignoring case. It throws ArgumentException for an unknown segment or for an order other
        /// than asc, desc, ascending, descending or blank. "UserName desc" comes back as is.
        /// </summary>
        private static string BuildOrderBy(Type type, string sidx, string sord)
        {
            string column = (sidx ?? string.Empty).Trim();
            Type current = type;
            foreach (string part in column.Split('.'))
            {
                PropertyInfo prop = current.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                FieldInfo field = prop == null ? current.GetField(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase) : null;
                if (prop == null && field == null)
                    throw new ArgumentException("Invalid sort column.", "sidx");
                current = prop != null ? prop.PropertyType : field.FieldType;
            }

            string direction = (sord ?? string.Empty).Trim();
            if (direction.Length > 0
                && !direction.Equals("asc", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("desc", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("ascending", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("descending", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid sort order.", "sord");

            return string.Format("{0} {1}", column, direction);
        }
    }
}
