/*
 * Serves one page of dashboards as JSON for a jqGrid request, filtered by dashboard name and owner
 * user name. Page_Load parses the sort, paging and the two search strings. WriteResponse gets the
 * matching dashboards from RepoSecurity, counts them, sorts them with a validated dynamic LINQ
 * expression and serializes the requested page along with the page totals.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Linq.Dynamic.Core;
using System.Reflection;

namespace eXPorter2WebApplication
{
    public partial class JsonSecurityObjDashes : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //Parsing search parameters
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // Int32.Parse throws on a missing or non-numeric page or rows value.
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);

            string dashName = Request["DashboardName"];
            string dashOwner = Request["OwnershipDashboard.UserName"];
            string[] arrName = FilterHelper.SplitSearchString(dashName);
            string[] arrOwner = FilterHelper.SplitSearchString(dashOwner);

            WriteResponse(arrName, arrOwner, 
                sidx, sord, page, rows);
        }

        /// <summary>
        /// Each dot-separated segment of sidx must resolve, ignoring case, to a public instance
        /// property or field of the type reached so far. For example, "OwnershipDashboard.UserName"
        /// walks into the owner's type. Any other sort order than empty, asc, desc, ascending or
        /// descending throws ArgumentException.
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

        private void WriteResponse(string[] arrName, string[] arrOwner,
                string sidx, string sord, int page, int rows)
        {
            var repo = new RepoSecurity();
            var rowsAll = repo.SearchAllDashes(arrName, arrOwner);

            // With 23 dashboards and rows = 10, there are 3 pages, and page 2 skips 10 rows and
            // takes 10.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = rowsAll.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string sExpr = GetSortExpression(typeof(eXPorter2DataRepo.models.Dashboard), sidx, sord);
            // The sort is applied to the full filtered set before paging.
            List<eXPorter2DataRepo.models.Dashboard> rowList = rowsAll.AsQueryable().OrderBy(sExpr).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The row id is the row's 0-based position within this page. The owner cell is empty
            // when a dashboard has no OwnershipDashboard, the date is formatted yyyy-MM-dd, and
            // the dashboard name fills both the first and fourth cells.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = rowList.Select(row => new
                {
                    id = rowList.IndexOf(row),
                    cell = new string[] {
                        row.DashboardName,
                        row.OwnershipDashboard != null ? row.OwnershipDashboard.UserName : "",
                        row.DateCreated.ToString("yyyy-MM-dd"),
                        row.DashboardName
                    }
                }).ToArray()
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string json = serializer.Serialize(jsonData);

            Response.Write(json);
        }
    }
}
