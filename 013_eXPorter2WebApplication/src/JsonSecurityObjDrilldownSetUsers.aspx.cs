/*
 * Serves one page of users for a jqGrid bound to a drilldown set, as JSON. It reads the paging,
 * sort, filter and checkbox-selection parameters from the request and searches through
 * RepoSecurity. It then drops the system administrator account, sorts by a whitelisted property of
 * User, and writes the rows together with the paging totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;
using System.Linq.Dynamic.Core;
using System.Reflection;

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjDrilldownSetUsers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //JqGrid variables
            string sidx = Request["sidx"];  // get index row - i.e. user click to sort
            string sord = Request["sord"];  // get the direction

            // int.Parse throws when page, rows or idDrilldownSet is missing or not numeric, so
            // such a request fails instead of getting JSON.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            int idDrilldownSet = int.Parse(Request["idDrilldownSet"]);

            string userName = Request["UserName"];
            string usergroupName = Request["UsergroupName"];

            bool? searchChecked;
            bool? allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // Parses the checkbox filter and the client's selection state from the request. All
            // three values go unchanged into the repository search.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            // The name and usergroup filters are split into arrays of search terms.
            string[] arrName = FilterHelper.SplitSearchString(userName);
            string[] arrUserGroup = FilterHelper.SplitSearchString(usergroupName);

            WriteResponse(idDrilldownSet, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        private void WriteResponse(int idDrilldownSet, string[] arrName, string[] arrUserGroup
            , bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            RepoSecurity repoSecurity = new RepoSecurity();
            // The system administrator account is removed before counting, so it appears neither
            // in the rows nor in the record and page totals.
            IEnumerable<User> users = repoSecurity.SearchDrilldownSetUsers(idDrilldownSet, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo)
                .Where(u => u.UserName != Constants.sysAdminUserName); //remove sysadmin

            int index = Convert.ToInt32(page) - 1;//khi load page lên thì mặc định page = 1 nhưng ở đay phải cho bằng 0 để lấy đúng số rows
            int pageSize = rows;
            int count = users.Count();
            // With 45 users and 20 rows per page, totalPages is ceil(2.25) = 3. Page 3 skips 40
            // and returns the last 5 users.
            int totalPages = (int)Math.Ceiling((float)count / (float)pageSize);
            // The sort string is built before paging. An unknown sort column throws here, before
            // any response is written.
            string order = GetOrdering(sidx, sord);

            List<User> rslt = users.AsQueryable().OrderBy(order).Skip(index * pageSize).Take(pageSize).ToList();

            // Response in jqGrid's JSON reader shape. Each row's id is the user name, and its
            // cells are, in order, "1" or "0" for the drilldown-set right, the user name and the
            // usergroup name.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = count,
                rows = rslt.Select(row => new
                {
                    id = row.UserName,
                    cell = new string[]
                    {
                        (row.HasRightToDrilldownSet(idDrilldownSet)) ? "1" : "0",
                        row.UserName,
                        row.UsergroupName
                    }
                }).ToArray()
            };


            JavaScriptSerializer oSerializer = new JavaScriptSerializer();
            string json = oSerializer.Serialize(jsonData);
            Response.Write(json);
        }

        /// <summary>
        /// Accepts sidx only when it names a public instance property of User, ignoring case, and
        /// otherwise throws. The property's real name is used, so only actual property names reach
        /// the dynamic OrderBy string.
        /// </summary>
        private static string GetOrdering(string sidx, string sord)
        {
            PropertyInfo property = string.IsNullOrEmpty(sidx) ? null
                : typeof(User).GetProperty(sidx.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                throw new ArgumentException("Unknown sort column.", "sidx");
            }

            // Only a trimmed "desc" in any letter case sorts descending; null or anything else
            // sorts ascending. For example sidx "username" with sord "DESC" gives "UserName desc".
            string direction = string.Equals((sord ?? string.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            return string.Format("{0} {1}", property.Name, direction);
        }
    }
}
