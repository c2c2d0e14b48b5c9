/*
 * Serves one page of users for a dashboard as JSON for a jqGrid table with checkboxes. Page_Load
 * reads the paging and sorting values, the dashboard name, the user and user group filters and the
 * checkbox state. WriteResponse searches RepoSecurity and drops the system administrator, then
 * counts, sorts and pages the rest. Each user is written with a 1 or 0 right flag, the user name
 * and the group name.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2Common.exportImport;
using eXPorter2Logic.reportExport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System.Linq.Dynamic.Core;
using System.Reflection;

using m = System.Collections.Generic.Dictionary<string, string>;
using lst = System.Collections.Generic.List<string>;
using l = System.Collections.Generic.KeyValuePair<string, string[]>;
using lstInt = System.Collections.Generic.List<int>;
#endregion

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjDashUsers : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region Parameters

            Response.ContentType = "text/json";

            global::System.String sidx = Request["sidx"];
            global::System.String sord = Request["sord"];
            global::System.Int32 page = Int32.Parse(Request["page"]);
            // page and rows must be integers; Int32.Parse throws otherwise.
            global::System.Int32 rows = Int32.Parse(Request["rows"]);

            // dashName is passed on as read and may be null, unlike the required numeric values.
            global::System.String dashName = Request["dashName"];

            global::System.String UserName = Request["UserName"];
            global::System.String UsergroupName = Request["UsergroupName"];
            
            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            // Each filter is split into terms on its own and passed as a separate array.
            string[] arrName = FilterHelper.SplitSearchString(UserName);
           
            string[] arrUseraGroup = FilterHelper.SplitSearchString(UsergroupName);

            #endregion
            WriteResponse(dashName, arrName, arrUseraGroup, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }


        private void WriteResponse(global::System.String dashName, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, global::System.String sidx, global::System.String sord, global::System.Int32 page, global::System.Int32 rows)
        {
            var RepoS = new RepoSecurity();
            var items = RepoS.SearchDashUsers(dashName, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo)
                            .Where(u => u.UserName != Constants.sysAdminUserName);
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = items.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string SortExpression = GetSortExpression(items, sidx, sord);
             var items2 = items
                .AsQueryable().OrderBy(SortExpression)
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .ToList();

            // Each row is keyed by user name. Its cells are the right flag from HasRightToDash,
            // then the user name and the group name, in the order the client reads them by
            // position.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = items2.Select(row => new
                {
                    id = row.UserName,
                    cell = new string[] {
                                (row.HasRightToDash(dashName))? "1":"0",
		                        row.UserName, row.UsergroupName
                    }
                })
                .ToArray()
            };
            var jss = new System.Web.Script.Serialization.JavaScriptSerializer();
            var sJson = jss.Serialize(jsonData);
            Response.Write(sJson);
        }

        /// <summary>
        /// Validates sidx against the public instance properties of the row type, part by part and
        /// ignoring case. An unknown or empty column throws ArgumentException, and only a sord of
        /// desc gives a descending sort.
        /// </summary>
        private static string GetSortExpression<T>(IEnumerable<T> items, string sidx, string sord)
        {
            string column = (sidx ?? string.Empty).Trim();
            Type type = typeof(T);
            foreach (string part in column.Split('.'))
            {
                PropertyInfo property = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                    throw new ArgumentException("Invalid sort column.", "sidx");
                type = property.PropertyType;
            }
            string direction = string.Equals((sord ?? string.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            return string.Format("{0} {1}", column, direction);
        }
    }
}
