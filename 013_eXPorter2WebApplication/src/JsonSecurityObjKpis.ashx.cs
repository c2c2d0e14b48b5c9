/*
 * HTTP handler that returns one page of KPI search results as JSON. It reads paging, sorting and
 * Name/Owner filters, queries the matching KPIs, counts them, orders by a checked column and
 * writes rows of name, owner, creation day and KPI id. ProcessRequest parses the input, and
 * WriteResponse does the querying and the output.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JsonSecurityObjKpis : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        // Global variables
        private HttpRequest Request;
        /// <summary>
        /// Request and Response are held in fields for WriteResponse to use. This works because
        /// IsReusable is false, so ASP.NET does not reuse an instance across requests.
        /// </summary>
        private HttpResponse Response;

        public void ProcessRequest(HttpContext context)
        {
            Request = context.Request;
            Response = context.Response;

            Response.ContentType = "text/json";
            
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page and rows must be integers; a missing or malformed value makes int.Parse throw
            // before any output.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);
            
            string strName = Request["Name"];
            string strOwner = Request["Owner"];
            
            string[] arrName = FilterHelper.SplitSearchString(strName);
            string[] arrOwner = FilterHelper.SplitSearchString(strOwner);
            
            WriteResponse(arrName, arrOwner, sidx, sord, page, rows);
        }


        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #region WriteResponse
        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            RepoSecurity repo = new RepoSecurity();

            var tables = repo.SearchAllKpis(arrName, arrOwner);

            //PAGING-----------------------
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // The total counts every matching KPI and is taken before Skip/Take. With 7 matches
            // and rows=5, totalPages is ceil(1.4) = 2.
            int totalRecords = tables.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
            //-----------------------------

            //SORTING-----------------------
            string order_by = BuildOrderBy(tables.ElementType, sidx, sord);
            //-----------------------------

            var rowsQ = tables.OrderBy(order_by).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // page echoes the requested value. Key is the KPI id, and Value lists name, owner,
            // creation date as year-month-day and the id as text.
            var jsonData = new
            {
                total = totalPages, //total pages
                page = page, //page index
                records = totalRecords, //total records
                rows = rowsQ.Select(row => new
                {
                    Key = row.KpiId,
                    Value = new string[]
                    { 
                        row.Name,
                        row.Owner,
                        row.DateCreated.ToString("yyyy-MM-dd"),
                        row.KpiId.ToString()
                    }
                }).ToArray()
            };

            var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string result = jsSerializer.Serialize(jsonData);
            Response.Write(result);
        }
        #endregion WriteResponse

        /// <summary>
        /// Accepts sidx only when it names a public instance property or field of the row type,
        /// ignoring case, and sord only when it is empty, asc or desc. This way the text handed to
        /// Dynamic LINQ is always a known column and direction; otherwise ArgumentException is
        /// thrown. For example, "owner" and "asc" give "owner asc".
        /// </summary>
        private static string BuildOrderBy(Type elementType, string sidx, string sord)
        {
            string column = (sidx ?? string.Empty).Trim();
            string direction = (sord ?? string.Empty).Trim();
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            bool knownColumn = column.Length > 0 && (elementType.GetProperty(column, flags) != null || elementType.GetField(column, flags) != null);
            bool knownDirection = direction.Length == 0
                || direction.Equals("asc", StringComparison.OrdinalIgnoreCase)
                || direction.Equals("desc", StringComparison.OrdinalIgnoreCase);
            if (!knownColumn || !knownDirection)
            {
                throw new ArgumentException("Invalid sort parameters.");
            }
            return String.Format("{0} {1}", column, direction);
        }
    }
}
