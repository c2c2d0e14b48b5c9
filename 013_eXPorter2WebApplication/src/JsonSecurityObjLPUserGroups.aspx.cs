/*
 * Serves one page of user groups as JSON for a jqGrid request, each with a flag showing whether
 * the group has rights to the named LP. Page_Load parses the sort, paging, LP name, group name
 * filter and checkbox selection state. WriteResponse gets the matching groups from RepoSecurity,
 * counts them, sorts them with a validated dynamic LINQ expression and writes the requested page
 * along with the page totals.
 */
using eXPorter2DataRepo.models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web.Script.Serialization;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class JsonSecurityObjLPUserGroups : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //Parsing search parameters
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            int page = Int32.Parse(Request["page"]);
            // Int32.Parse throws if page or rows is missing or not numeric.
            int rows = Int32.Parse(Request["rows"]);
            string lpName = Request["lpName"];
            string usergroupName = Request["UsergroupName"];

            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            // The UsergroupName search text is the only name filter here; it is split and passed
            // on as arrName.
            string[] arrName = FilterHelper.SplitSearchString(usergroupName);
            
            WriteResponse(lpName, arrName, searchChecked, allSelected, rowSelectionInfo, 
                sidx, sord, page, rows);
        }
        /// <summary>
        /// Walks each dot-separated segment of sidx through the public instance properties and
        /// fields of the row type, ignoring case. It throws ArgumentException for an unknown
        /// member, or for a sort order other than empty, asc, desc, ascending or descending.
        /// </summary>
        private static string GetSortExpression(Type rowType, string sidx, string sord)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            Type memberType = rowType;
            foreach (string part in (sidx ?? "").Trim().Split('.'))
            {
                PropertyInfo property = memberType.GetProperty(part, flags);
                FieldInfo field = property == null ? memberType.GetField(part, flags) : null;
                if (property == null && field == null)
                    throw new ArgumentException("Unknown sort column: " + sidx);
                memberType = property != null ? property.PropertyType : field.FieldType;
            }
            string order = (sord ?? "").Trim();
            if (order.Length > 0 && !new[] { "asc", "desc", "ascending", "descending" }.Contains(order, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown sort order: " + sord);
            return String.Format("{0} {1}", sidx.Trim(), order);
        }
        private void WriteResponse(string lpName, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, 
            string sidx, string sord, int page, int rows)
        {
            var repo = new RepoSecurity();
            var rowsAll = repo.SearchLPUsergroups(lpName, arrName, searchChecked, allSelected, rowSelectionInfo);
            
            // page is 1-based. With 15 groups and rows = 10, totalPages is 2 and page 2 skips 10
            // and takes 5.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = rowsAll.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string sExpr = GetSortExpression(typeof(Usergroup), sidx, sord);
            // Sorting runs over the whole filtered set before paging.
            List<Usergroup> rowList = rowsAll.AsQueryable().OrderBy(sExpr).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The first cell is "1" when the group has rights to lpName and "0" otherwise. The
            // group name serves as both the row id and the second cell.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = rowList.Select(row => new
                {
                    id = row.UsergroupName,
                    cell = new string[] {
                        row.HasRightToLP(lpName) ? "1" : "0",
                        row.UsergroupName
                    }
                }).ToArray()
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string json = serializer.Serialize(jsonData);

            Response.Write(json);
        }
    }
}
