/*
 * Serves one page of users as JSON for a jqGrid that assigns rights on a single EP report. The
 * report ID, the name and user-group filters, and the checkbox search and selection state parsed
 * by JqGridHelper all go to RepoSecurity.SearchEPUsers. The system administrator is removed from
 * the results, and the rest are counted, sorted, paged and serialized. Each row is keyed by user
 * name and starts with "1" or "0" for whether the user has rights to the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjEPUsers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //Paging parameters below:
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);

            //request parameter:
            int idReport = Int32.Parse(Request["idReport"]);
            string UserName = Request["UserName"];
            string UsergroupName = Request["UsergroupName"];

            bool? searchChecked, allSelected;

            Dictionary<string, bool> rowSelectionInfo;

            // Fills the three out values from the request; they are passed on to the search
            // together with the name filters.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            var arrName = FilterHelper.SplitSearchString(UserName);
            var arrUserGroup = FilterHelper.SplitSearchString(UsergroupName);

            WriteResponse(idReport, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        private void WriteResponse(int idReport, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            //Set your JQGrid properties

            //Calculate Total no of Pages as 
            int currentpageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;

            var rs = new RepoSecurity();

            var items = rs.SearchEPUsers(idReport, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo)
                .Where(u => u.UserName != Constants.sysAdminUserName);

            int totalRecords = items.Count();
            // Rounds up: 41 users at 20 rows gives 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
            string sOrder = BuildSortExpression<User>(sidx, sord);

            // Page 1 skips 0 rows; page 2 at 20 rows skips 20.
            var skip = currentpageIndex * pageSize;

            List<User> data = items
                  .AsQueryable()
                  .OrderBy(sOrder)
                  .Skip(skip)
                  .Take(pageSize)
                  .ToList();

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = data.Select(row => new
                {
                    id = row.UserName,
                    cell = new String[]
                    {
                          row.HasRightToEP(idReport) ? "1" : "0",
                          row.UserName,
                          row.UsergroupName
                    }
                }).ToArray()
            };

            JavaScriptSerializer js = new JavaScriptSerializer();
            string jsonString = js.Serialize(jsonData);

            Response.Write(jsonString);
        }

        private static string BuildSortExpression<T>(string sidx, string sord)
        {
            // Accepts only a public property of User, matched without regard to case, and uses its
            // declared name. An unknown sidx throws, and any sord other than "desc" sorts
            // ascending.
            PropertyInfo prop = typeof(T).GetProperty((sidx ?? string.Empty).Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop == null)
            {
                throw new ArgumentException("Unknown sort column.", "sidx");
            }
            string direction = string.Equals((sord ?? string.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            return String.Format("{0} {1}", prop.Name, direction);
        }
    }
}
