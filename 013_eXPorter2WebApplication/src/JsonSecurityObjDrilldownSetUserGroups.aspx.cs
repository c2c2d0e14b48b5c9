/*
 * Answers a jqGrid request with one page of user groups for a drilldown set, as JSON. Page_Load
 * reads the paging, sort, name-search and checkbox-selection parameters, and WriteResponse asks
 * the repository for the matching groups. It then counts them, sorts by a column checked against
 * the Usergroup type, cuts out the requested page and serializes total, page, records and rows.
 * Each row uses the group name as its id and carries a 1 or 0 cell showing whether the group has
 * the right to the set.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;
using System.Collections.Generic;
using System.Data.Linq;
using eXPorter2DataAccess;
using eXPorter2Configuration;

using eXPorter2DataRepo.models;
using System.Linq.Expressions;
using System.Reflection;
using System.Data.Linq.SqlClient;

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjDrilldownSetUserGroups : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            string sortColumn = Request["sidx"];
            string sortOrder = Request["sord"];
            // int.Parse throws when page, rows or idDrilldownSet is missing or not a number, so
            // the request needs all three.
            int pageNumber = int.Parse(Request["page"]);
            int rowsPerPage = int.Parse(Request["rows"]);
            int idDrilldownSet = int.Parse(Request["idDrilldownSet"]);

            string strUsergroupName = Request["UsergroupName"];

            bool? searchChecked;
            bool? allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // searchChecked and allSelected stay null when their parameters are absent; the
            // string-keyed overload is used because rowSelectionInfo is declared with string keys.
            WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            
            string[] arrName = FilterHelper.SplitSearchString(strUsergroupName);

            WriteResponse(idDrilldownSet, arrName, searchChecked, allSelected, rowSelectionInfo, sortColumn, sortOrder, pageNumber, rowsPerPage);
        }


        private void WriteResponse(int idDrilldownSet, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            RepoSecurity repository = new RepoSecurity();

            IEnumerable<Usergroup> reportList = repository.SearchDrilldownSetUsergroups(idDrilldownSet, arrName, searchChecked, allSelected, rowSelectionInfo);
            

            // The page number is 1-based, so page 3 with 10 rows per page skips 20 items and takes
            // the next 10; with 25 records that page holds 5 rows.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = reportList.Count();
            // Float division followed by a ceiling counts the last, partly filled page: 25 records
            // at 10 per page give ceil(2.5) = 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // Builds a Dynamic LINQ ordering string such as "UsergroupName desc" from the checked
            // member name and direction; an empty direction leaves only the name, which sorts
            // ascending.
            string sortColumn = String.Format("{0} {1}", GetSortMember(sidx), GetSortDirection(sord));


            // Sorting happens before Skip and Take, so the pages follow the requested order across
            // the whole result and not within one slice.
            List<Usergroup> reports = reportList
                .AsQueryable()
                .OrderBy(sortColumn)
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .ToList();

            var response = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = reports.Select(row => new
                {
                    id = row.UsergroupName,
                    cell = new string[] {
                     (row.HasRightToDrilldownSet(idDrilldownSet)?"1":"0"),                                         
                     row.UsergroupName
                }
                }).ToArray()
            };

            var serializer = new JavaScriptSerializer();
            var sb = serializer.Serialize(response);
            Response.Write(sb);
        }

        /// <summary>
        /// Finds a public instance property or field of Usergroup whose name matches sidx, ignoring
        /// case, and returns its declared spelling, so "usergroupname" becomes "UsergroupName";
        /// null is treated as empty.
        /// </summary>
        private static string GetSortMember(string sidx)
        {
            MemberInfo[] members = typeof(Usergroup).GetMember((sidx ?? string.Empty).Trim(),
                MemberTypes.Property | MemberTypes.Field,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // A name that matches no member stops the request with an ArgumentException, so only
            // Usergroup members ever reach the ordering string.
            if (members.Length == 0)
                throw new ArgumentException("Unknown sort column.", "sidx");
            return members[0].Name;
        }

        private static string GetSortDirection(string sord)
        {
            string direction = (sord ?? string.Empty).Trim().ToLowerInvariant();
            // Only an empty value or asc, desc, ascending or descending, lowercased and trimmed,
            // is accepted; anything else throws.
            if (direction != string.Empty && direction != "asc" && direction != "desc"
                && direction != "ascending" && direction != "descending")
                throw new ArgumentException("Unknown sort order.", "sord");
            return direction;
        }


    }
}
