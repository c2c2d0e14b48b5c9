/*
 * Returns JSON pages of KPIs for jqGrid. ProcessRequest reads the paging, sort and name/owner
 * filters, then picks one of three writers: the base-KPI picker, the KPI list, or the
 * add-to-scorecard selection grid. Each writer gets a user-scoped query from RepoKpi.SearchKPIs
 * and counts it. It then orders the query with a checked Dynamic LINQ sort string, takes one page,
 * and serializes total, page, records and rows, where each row's cell array follows that grid's
 * column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.Services;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Web.Script.Serialization;

namespace eXPorter2WebApplication.scorecards
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    public class JsonKPIs : IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Set at the start of each ProcessRequest. They do not cross requests because IsReusable
        /// is false, so every request gets a new handler.
        /// </summary>
        private HttpRequest Request;
        private HttpResponse Response;

        public void ProcessRequest(HttpContext context)
        {
            Request = context.Request;
            Response = context.Response;

            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page and rows are required: int.Parse throws on a missing or non-numeric value
            // before anything is written.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            string kpiName = Request["Name"];
            string owner = Request["Owner"];
            // A flag counts only when its value is exactly "1".
            bool getBaseKpis = Request["getBaseKpis"] == "1";
            string[] arrName = FilterHelper.SplitSearchString(kpiName);
            string[] arrOwner = FilterHelper.SplitSearchString(owner);

            // getBaseKpis is checked before getKpiList, so the picker wins if both are "1". With
            // neither flag set, the request is treated as the add-to-scorecard grid.
            if (getBaseKpis)
            {
                int? thisKpiId = Utils.ParseInt(Request["thisKpiId"]);
                WriteResponse_PickBaseKpi(thisKpiId, arrName, arrOwner, sidx, sord, page, rows);
                return;
            }

            bool getKpiList = Request["getKpiList"] == "1";
            if (getKpiList)
            {
                WriteResponse_KpiList(arrName, arrOwner, sidx, sord, page, rows);
                return;
            }

            bool? searchChecked;
            bool? allSelected;
            Dictionary<int, bool> rowSelectionInfo;
            Utils.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            int? scorecardId = Utils.ParseInt(Request["scId"]);
            WriteResponse_AddKpiToScorecard(arrName, arrOwner, scorecardId, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        public static string GetRedirectAddress_KpiList()
        {
            return "~/scorecards/JsonKPIs.ashx?getKpiList=1";
        }

        /// <summary>
        /// For example, thisKpiId 7 gives
        /// "~/scorecards/JsonKPIs.ashx?getBaseKpis=1&amp;thisKpiId=7"; a null id leaves the
        /// parameter out.
        /// </summary>
        public static string GetRedirectAddress_GetBaseKpis(int? thisKpiId)
        {
            string s = "~/scorecards/JsonKPIs.ashx?getBaseKpis=1";

            if (thisKpiId != null)
                s += string.Format("&thisKpiId={0}", thisKpiId.Value);

            return s;
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Each dot-separated part of sidx must be a public instance property, in any case, of Kpi
        /// or of the previous part's type; "Owner" passes and "Foo" throws. An empty sidx splits to
        /// one empty part, which finds no property and throws. sord may be empty or one of four
        /// direction words, and "Name" with "desc" becomes "Name desc". Only property paths and
        /// these directions reach OrderBy.
        /// </summary>
        private static string BuildSortExpression(string sidx, string sord)
        {
            string column = (sidx ?? string.Empty).Trim();
            Type type = typeof(Kpi);
            foreach (string part in column.Split('.'))
            {
                PropertyInfo prop = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null)
                    throw new ArgumentException("Invalid sort column.", "sidx");
                type = prop.PropertyType;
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

        private void WriteResponse_PickBaseKpi(int? thisKpiId, string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            RepoKpi repo = new RepoKpi();

            EDemoInclude demoInclude = Current.GetDemoKpiInclude();
            var query = repo.SearchKPIs(null, arrName, arrOwner, null, null, null, null,  Current.user.UserName, Current.UserIsKpi(), demoInclude);

            // Leaves the KPI itself out of the candidates it could choose as its own base.
            if (thisKpiId != null)
                query = query.Where(k => k.KpiId != thisKpiId);

            // jqGrid pages start at 1. For example, 45 records with rows 10 give ceil(4.5) = 5
            // pages, and page 3 skips 20 and takes 10.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = query.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string sortCols = BuildSortExpression(sidx, sord);
            // The count above runs on the unordered query. Ordering, paging and loading happen
            // here in one query.
            List<Kpi> kpis = query.OrderBy(sortCols).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in kpis
                        select new
                        {
                            id = row.KpiId, //Requered at least for the export
                            cell = new string[] 
                            { 
                                row.KpiId.ToString(),
                                row.Name,
                                Utils.PrintTimePeriod(row.GetAggrFreq()),
                                (row.Owner == null ? "" : row.Owner) 
                            } //A value for every column in the jqGrid  
                        }).ToArray()
            };

            // The anonymous object is turned into jqGrid's reader shape: total, page, records and
            // rows of id and cell.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string jsonString = serializer.Serialize(jsonData);
            Response.Write(jsonString);
        }

        /// <summary>
        /// Loads the scorecard only when an id is given, checked against the current user. It
        /// passes the jqGrid selection state on to SearchKPIs and returns the query without running
        /// it.
        /// </summary>
        public static IQueryable<Kpi> SearchKpis_KpiList(string[] arrName, string[] arrOwner, int? scorecardId, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            RepoKpi repo = new RepoKpi();

            Scorecard scorecard = null;
            if (scorecardId != null)
            {
                scorecard = repo.GetScorecard((int)scorecardId, Current.user.UserName, Current.UserIsKpi());
            }

            EDemoInclude demoInclude = Current.GetDemoKpiInclude();
            var query = repo.SearchKPIs(scorecard, arrName, arrOwner, null, searchChecked, allSelected, rowSelectionInfo, Current.user.UserName, Current.UserIsKpi(), demoInclude);
            return query;
        }

        private void WriteResponse_AddKpiToScorecard(string[] arrName, string[] arrOwner, int? scorecardId, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows) 
        {
            var query = SearchKpis_KpiList(arrName, arrOwner, scorecardId, searchChecked, allSelected, rowSelectionInfo);

            // Ids of KPIs already on the scorecard are loaded into memory to fill the first cell.
            // Without a scorecard the list is empty, so every row shows "0".
            List<int> selectedKpiIds = new List<int>();
            if (scorecardId != null)
            {
                RepoKpi repoThis = new RepoKpi();
                selectedKpiIds = repoThis.db.ScorecardKpis.Where(sk => sk.ScorecardId == (int)scorecardId).Select(sk => sk.KpiId).ToList();
            }

            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = query.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string sortCols = BuildSortExpression(sidx, sord);
            List<Kpi> kpis = query.OrderBy(sortCols).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in kpis
                        select new
                        {
                            id = row.KpiId, //Requered for the selection
                            cell = new string[] 
                            { 
                                selectedKpiIds.Contains(row.KpiId) ? "1" : "0",
                                row.KpiId.ToString(),
                                row.Name,
                                row.PrintPOT(),
                                row.PrintLatestValue(),
                                (row.Owner == null ? "" : row.Owner),
                                row.DateCreated.ToString("yyyy-MM-dd"),
                                row.DateModified.ToString("yyyy-MM-dd")
                            } //A value for every column in the jqGrid  
                        }).ToArray()
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string jsonString = serializer.Serialize(jsonData);
                Response.Write(jsonString);
        }

        private void WriteResponse_KpiList(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            // Same search as the scorecard grid, with no scorecard and no selection filters.
            var query = SearchKpis_KpiList(arrName, arrOwner, null, null, null, null);

            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = query.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string sortCols = BuildSortExpression(sidx, sord);
            List<Kpi> kpis = query.OrderBy(sortCols).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in kpis
                        select new
                        {
                            // The last three cells are "1"/"0" flags. Import is possible, or the
                            // user may edit or delete, and the edit and delete flags also need the
                            // KPI designer role.
                            id = row.KpiId, //Requered at least for the export
                            cell = new string[] 
                            { 
                                row.KpiId.ToString(),
                                row.Name,
                                row.PrintAggrFreq(),
                                row.PrintLatestValue(),
                                (row.Owner == null ? "" : row.Owner),
                                row.DateCreated.ToString("yyyy-MM-dd"),
                                row.DateModified.ToString("yyyy-MM-dd"),
                                row.InitialImportPossible ? "1" : "0",
                                row.CanBeEditedBy(Current.user.UserName, false) && Current.UserIsKpiDesigner() ? "1" : "0",
                                row.CanBeDeletedBy(Current.user.UserName) && Current.UserIsKpiDesigner() ? "1" : "0"
                            } //A value for every column in the jqGrid  
                        }).ToArray()
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string jsonString = serializer.Serialize(jsonData);
            Response.Write(jsonString);
        }
    }
}
