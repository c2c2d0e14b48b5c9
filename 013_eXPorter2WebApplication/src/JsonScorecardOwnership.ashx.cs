/*
 * HTTP handler that returns one page of scorecards as jqGrid JSON. Each row carries a sorted list
 * of user names: the repository's KPI user names plus that row's owner. ProcessRequest stores the
 * request and response in fields, parses paging, sorting and the name and owner filters, and calls
 * WriteResponse. WriteResponse gets the filtered scorecards from RepoOwnership, counts, sorts and
 * pages them, then builds each row's name list with GenOwnerList from one list fetched per
 * request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    /// <summary>
    /// The session-state marker interface makes ASP.NET load the session before ProcessRequest
    /// runs.
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JsonScorecardOwnership : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Set at the start of ProcessRequest and read by WriteResponse; because IsReusable returns
        /// false, each instance serves one request and these fields are not shared.
        /// </summary>
        private HttpRequest Request;
        private HttpResponse Response;

        public void ProcessRequest(HttpContext context)
        {
            Request = context.Request;
            Response = context.Response;
            Response.ContentType = "text/json";
            var sidx = Request["sidx"];
            var sord = Request["sord"];
            // page and rows must be present integers; Int32.Parse throws otherwise.
            var page = Int32.Parse(Request["page"]);
            var rows = Int32.Parse(Request["rows"]);
            var name = Request["Name"];
            var owner = Request["Owner"];
            var arrName = FilterHelper.SplitSearchString(name);
            var arrOwner = FilterHelper.SplitSearchString(owner);

            WriteResponse(arrName, arrOwner, sidx, sord, page, rows);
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
            var dataRepo = new RepoOwnership();
            var totalRecords = dataRepo.SearchScorecards(arrName, arrOwner);

            // Converts the 1-based page to a 0-based index: page 4 with rows 20 skips 60 rows.
            var pageIndex = Convert.ToInt32(page) - 1;
            var pageSize = rows;
            var totalRecordsCount = totalRecords.Count();
            // Rounded up: 41 records at 20 per page gives 3 pages.
            var totalPages = (int)Math.Ceiling((float)totalRecordsCount / (float)pageSize);

            // Only real Scorecard property names reach the dynamic OrderBy; an unknown sidx or
            // sord throws ArgumentException.
            var sortCriteria = BuildSortCriteria(typeof(Scorecard), sidx, sord);
            var rowList = totalRecords.AsQueryable().OrderBy(sortCriteria).Skip(pageIndex * pageSize).Take(pageSize).ToList();
            // Fetched once for the whole page and shared by every row.
            var scorecardUserNames = dataRepo.GetKpiUserNames();
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecordsCount,
                rows = (from row in rowList
                        select new
                        {
                            // The id is the scorecard's key, and the key is repeated as the last
                            // cell.
                            id = row.ScorecardId,
                            cell = new object[] 
                            { 
                                row.Name,
                                row.Owner,
                                GenOwnerList(row, scorecardUserNames).ToArray(), 
                                row.ScorecardId
                            }
                        }).ToArray()
            };

            var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var result = serializer.Serialize(jsonData);
            Response.Write(result);
        }

        /// <summary>
        /// Resolves sidx segment by segment against Scorecard's property types, case-insensitively.
        /// It accepts only asc, desc, ascending, descending or an empty sord; for example, "name"
        /// with "asc" gives "Name asc".
        /// </summary>
        private static string BuildSortCriteria(Type type, string sidx, string sord)
        {
            var current = type;
            var names = new List<string>();
            foreach (var part in (sidx ?? "").Split('.'))
            {
                var prop = part.Length == 0 ? null : current.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null)
                    throw new ArgumentException("Unknown sort column.", "sidx");
                names.Add(prop.Name);
                current = prop.PropertyType;
            }
            var direction = (sord ?? "").Trim().ToLowerInvariant();
            if (direction.Length != 0 && direction != "asc" && direction != "desc" && direction != "ascending" && direction != "descending")
                throw new ArgumentException("Unknown sort order.", "sord");
            return string.Format("{0} {1}", string.Join(".", names), direction);
        }

        /// <summary>
        /// Adds the owner to a copy of the shared list passed in when it is missing. The shared list
        /// is left as it was for later rows.
        /// </summary>
        private List<string> GenOwnerList(Scorecard scorecard, List<string> scorecardUserNames)
        {
            var owner = scorecard.Owner;
            scorecardUserNames = new List<string>(scorecardUserNames);
            if (!scorecardUserNames.Contains(owner))
                scorecardUserNames.Add(owner);

            // Sorting after the merge puts the owner in order: users ["b", "c"] with owner "a"
            // give ["a", "b", "c"], and an owner already listed leaves the list only sorted.
            scorecardUserNames = scorecardUserNames.OrderBy(u => u).ToList();
            return scorecardUserNames;
        }
    }
}
