/*
 * Serves one page of KPI ownership rows as JSON in the total, page, records and rows shape a
 * jqGrid client reads. ProcessRequest reads the sort, paging and Name/Owner filter values from the
 * request and splits each filter into search terms. WriteResponse then searches the repository,
 * checks the sort through BuildOrderBy, sorts with Dynamic LINQ and pages the results. It writes
 * each row with a per-row list of owner choices. The request and response are kept in fields for
 * the length of one call.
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
    public class JsonKpiOwnership : IHttpHandler, IRequiresSessionState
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
            // int.Parse throws when page or rows is missing or not a number, so the request fails
            // before any query runs.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            string name = Request["Name"];
            string owner = Request["Owner"];

            string[] arrName = FilterHelper.SplitSearchString(name);
            string[] arrOwner = FilterHelper.SplitSearchString(owner);

            WriteResponse(arrName, arrOwner, sidx, sord, page, rows);
        }

        /// <summary>
        /// False because Request and Response live in instance fields, so each request needs its
        /// own handler instance.
        /// </summary>
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            RepoOwnership rep = new RepoOwnership();
            var queryResult = rep.SearchKpis(arrName, arrOwner);

            // page is one-based. For page 3 with rows 10, pageIndex is 2 and Skip(20).Take(10)
            // returns records 21 to 30.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = queryResult.Count();
            // Float division rounds a partial last page up: 25 records at 10 per page give
            // Ceiling(2.5) = 3 pages.
            int totalPages = (int)Math.Ceiling(totalRecords / (float)pageSize);
            string orderby = BuildOrderBy(typeof(Kpi), sidx, sord);

            List<Kpi> currentPage = queryResult.AsQueryable().OrderBy(orderby).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The user name list is read once and shared by every row's owner choices.
            List<string> kpiUserNames = rep.GetKpiUserNames();

            // Each cell array holds the name, the owner, the sorted owner choices and the id, in
            // the column order the grid expects.
            var result = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = currentPage.Select(row => new
                {
                    id = row.KpiId,
                    cell = new object[] 
                     {
                         row.Name, 
                         row.Owner,
                         GenOwnerList(row, kpiUserNames).ToArray(),
                         row.KpiId
                     }
                })
                .ToArray()
            };

            JavaScriptSerializer s = new JavaScriptSerializer();
            string json = s.Serialize(result);
            Response.Write(json);
        }

        /// <summary>
        /// Adds the KPI's owner to a copy of the shared list if missing and returns it sorted, so
        /// the shared list stays the same for every row.
        /// </summary>
        private List<string> GenOwnerList(Kpi kpi, List<string> kpiUserNames)
        {
            string owner = kpi.Owner;
            if (!kpiUserNames.Contains(owner))
            {
                kpiUserNames = new List<string>(kpiUserNames) { owner };
            }

            kpiUserNames = kpiUserNames.OrderBy(u => u).ToList();

            return kpiUserNames;
        }

        /// <summary>
        /// Builds an ordering string such as "Name desc" and rejects any sort column that is not a
        /// public instance property or field path of the given type. Each dot-separated segment is
        /// matched case-insensitively against the previous segment's type, so "Owner.Length" walks
        /// from Kpi to string to int. A blank sidx leaves one empty segment, which matches nothing
        /// and throws.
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

            // Only asc, desc, ascending or descending in any letter case, or a blank value, pass.
            // A blank order returns the column followed by a single space.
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
