/*
 * HTTP handler that returns one page of scorecard search results for the current user as JSON for
 * a jqGrid table. ProcessRequest reads the grid's sort, page and row-count values and the Name and
 * Owner search text, splits the search text into terms and passes everything to WriteResponse.
 * WriteResponse asks RepoKpi for matching scorecards, counts and sorts them, and takes one page.
 * It then turns each scorecard into a row of display strings with edit and delete flags and writes
 * the serialized result.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using Logic = eXPorter2Logic;
using ScorecardRow = System.Tuple<int, string[]>;
using ScorecardGridData = System.Tuple<int, int, int, System.Tuple<int, string[]>[]>;


namespace eXPorter2WebApplication.scorecards
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JsonScorecards : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// These fields are set at the start of each request; this works because IsReusable is
        /// false, so no instance is shared between requests.
        /// </summary>
        HttpRequest Request;
        HttpResponse Response;

        public void ProcessRequest(HttpContext context)
        {
            Request = context.Request;
            Response = context.Response;


            Response.ContentType = "text/json";

            // Get the parameters sent by JqGrid
            string sortColumnName = Request["sidx"];
            string sortOrderBy = Request["sord"];
            // page and rows must be integers; int.Parse throws otherwise, so the request fails
            // before any query runs.
            int requestedPage = int.Parse(Request["page"]);
            int pageSize = int.Parse(Request["rows"]);


            // Get what's being searched for
            string name = Request["Name"];
            string owner = Request["Owner"];

            string[] arrName  = FilterHelper.SplitSearchString(name);
            string[] arrOwner = FilterHelper.SplitSearchString(owner);

            WriteResponse(arrName, arrOwner, sortColumnName, sortOrderBy, requestedPage, pageSize);
        }

        public static string GetRedirectAddress()
        {
            return "~/scorecards/JsonScorecards.ashx";
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            RepoKpi repo = new RepoKpi();
            EDemoInclude demoInclude = Logic.Current.GetDemoKpiInclude();
            var query = repo.SearchScorecards(arrName, arrOwner, Logic.Current.user.UserName, Logic.Current.UserIsKpi(), demoInclude);

            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;

            // total number of rows
            var totalRecords = query.Count();

            // totalRecords is counted before sorting and paging, so it covers every match.
            // Rounding up counts a partial last page: 45 records at 20 rows gives 2.25, so 3
            // pages, and page 3 skips 2*20 = 40 records and takes the last 5.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // The column name goes into a Dynamic LINQ order string, so it must be a plain
            // identifier; anything else throws ArgumentException and nothing is written.
            if (sidx == null || !Regex.IsMatch(sidx, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new ArgumentException("Invalid sort column.");
            }
            // Only "desc", in any letter case, sorts descending; any other value, or no value,
            // sorts ascending.
            string sortDirection = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            string orderBy = string.Format("{0} {1}", sidx, sortDirection);

            var result = query.AsQueryable()
                              .OrderBy(orderBy)
                              .Skip(pageIndex * pageSize)
                              .Take(pageSize)
                              .ToList();

            // Each row pairs the scorecard id with eight strings, in this order: id, name, KPI
            // count, owner or empty, created and modified dates as yyyy-MM-dd, then 1 or 0 for
            // edit and delete rights. Both flags also require the user to be a KPI designer.
            ScorecardGridData data = new ScorecardGridData(totalPages, page, totalRecords, result.Select(row => new ScorecardRow(row.ScorecardId, new string[] { row.ScorecardId.ToString(),
                                                                                                                      row.Name,   
                                                                                                                      row.ScorecardKpis.Count().ToString(),
                                                                                                                      row.Owner ?? "",
                                                                                                                      row.DateCreated.ToString("yyyy-MM-dd"),
                                                                                                                      row.DateModified.ToString("yyyy-MM-dd"),
                                                                                                                      (row.CanBeEditedBy(Logic.Current.user.UserName, false) && Logic.Current.UserIsKpiDesigner()) ? "1" : "0",
                                                                                                                      (row.CanBeDeletedBy(Logic.Current.user.UserName) && Logic.Current.UserIsKpiDesigner()) ? "1" : "0"})).ToArray());

            // JavaScriptSerializer writes the tuple's Item1 to Item4 properties, so the client
            // receives total pages, page, total records and rows under those names.
            JavaScriptSerializer jss = new JavaScriptSerializer();
            string json = jss.Serialize(data);

            Response.Write(json);

        }
    }
}
