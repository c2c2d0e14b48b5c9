/*
 * HTTP handler that returns a page of users for one scorecard as JSON, with each row flagged by
 * whether the user has a right to that scorecard. ProcessRequest reads paging, sorting, the
 * scorecard id, the user name and user group filters, and the checkbox-filter state. WriteResponse
 * queries through RepoSecurity, drops the system admin account in memory, counts, sorts by a
 * checked column, pages and serializes.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JsonSecurityObjScorecardUsers : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        // Global variables
        private HttpRequest Request;
        /// <summary>
        /// The fields are set per request in ProcessRequest and read by WriteResponse; IsReusable
        /// returns false, so an instance is not shared between requests.
        /// </summary>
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

            // idScorecard is required, like page and rows; int.Parse throws when it is missing or
            // not numeric.
            int idScorecard = int.Parse(Request["idScorecard"]);
            string strUserName = Request["UserName"];
            string strUserGroup = Request["UsergroupName"];

            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // Turns the request's checkbox filter into three values: whether to filter on checked
            // state, whether all rows are selected, and a dictionary of row selection flags. All
            // three are passed on to the repository query.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            string[] arrName = FilterHelper.SplitSearchString(strUserName);
            string[] arrUserGroup = FilterHelper.SplitSearchString(strUserGroup);

            WriteResponse(idScorecard, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        #region WriteResponse
        private void WriteResponse(int idScorecard, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, 
                                        Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            RepoSecurity repo = new RepoSecurity();

            // AsEnumerable moves the system admin exclusion into memory, so Count below and the
            // later ToList each enumerate the repository results.
            var tables = repo.SearchScorecardUsers(idScorecard, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo).AsEnumerable().Where(u => u.UserName != Constants.sysAdminUserName);

            //PAGING-----------------------
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = tables.Count();
            // With 21 users left after the exclusion and rows=10, totalPages is ceil(2.1) = 3.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
            //-----------------------------

            //SORTING-----------------------
            string order_by = BuildOrderBy(tables.AsQueryable().ElementType, sidx, sord);
            //-----------------------------

            var rowsQ = tables.AsQueryable().OrderBy(order_by).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            var jsonData = new
            {
                total = totalPages, //total pages
                page = page, //page index
                records = totalRecords, //total records
                rows = rowsQ.Select(row => new
                {
                    Key = row.UserName,
                    Value = new string[]
                    { 
                        row.HasRightToScorecard(idScorecard) ? "1" : "0",
                        row.UserName,
                        row.UsergroupName
                    }
                }).ToArray()
            };

            var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string result = jsSerializer.Serialize(jsonData);
            Response.Write(result);
        }
        #endregion WriteResponse

        /// <summary>
        /// Uses the same check as the other grid handlers: the column must be a public instance
        /// property or field of the row type, ignoring case, and the direction must be empty, asc
        /// or desc, or ArgumentException is thrown.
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
