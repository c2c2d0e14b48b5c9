/*
 * Serves one page of user groups for a KPI's security grid as JSON. ProcessRequest keeps the
 * request and response in fields and reads the sort, paging, KPI id and UsergroupName filter, plus
 * the checkbox search and selection state. WriteResponse queries the repository, sorts through
 * BuildOrderBy, pages, and writes rows holding a rights flag and the group name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JsonSecurityObjKpiUserGroups : IHttpHandler, IRequiresSessionState
    {
        private HttpRequest Request;
        private HttpResponse Response;

        public void ProcessRequest(HttpContext context)
        {
            Request = context.Request;
            Response = context.Response;
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            // idKpi is required; int.Parse throws if it is absent or not numeric.
            int idKpi = int.Parse(Request["idKpi"]);

            string name = Request["UsergroupName"];
            
            bool? searchChecked;
            bool? allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // Fills the checked filter, the all-selected flag and the per-row selection map from
            // the request, for the repository search below.
            WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            string[] arrName = FilterHelper.SplitSearchString(name);
            
            WriteResponse(idKpi, arrName, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        /// <summary>
        /// False because Request and Response are stored in fields, so each request must get a
        /// fresh handler.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private void WriteResponse(int idKpi, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            RepoSecurity rep = new RepoSecurity();
            var queryResult = rep.SearchKpiUsergroups(idKpi, arrName, searchChecked, allSelected, rowSelectionInfo);

            // For page 2 with rows 15, pageIndex is 1 and the query skips 15 groups before taking
            // 15.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = queryResult.Count();
            // 31 groups at 15 per page give Ceiling(2.07) = 3 pages, and the last page holds one
            // group.
            int totalPages = (int)Math.Ceiling(totalRecords / (float)pageSize);
            string orderby = BuildOrderBy(typeof(Usergroup), sidx, sord);

            // Sorting happens before Skip and Take, so every page is a slice of the same ordered
            // sequence.
            List<Usergroup> currentPage = queryResult.AsQueryable().OrderBy(orderby).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // Each row's id is the group name. Its first cell is "1" when the group has a right to
            // this KPI and "0" otherwise, for the grid's checkbox column.
            var result = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = currentPage.Select(row => new
                {
                    id = row.UsergroupName,
                    cell = new string[] 
                    {
                        row.HasRightToKpi(idKpi) ? "1" : "0",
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
        /// Validates the sort path against Usergroup case-insensitively, one dot-separated segment
        /// at a time, and throws for an unknown member or an unrecognised order. The returned
        /// string keeps the caller's spelling, trimmed: " usergroupname DESC " becomes
        /// "usergroupname DESC".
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
