/*
 * Serves one page of user groups for a report as JSON for a jqGrid table with checkboxes.
 * Page_Load reads the paging and sorting values, the report id, a user group filter and the
 * checkbox search and selection state. WriteResponse searches RepoSecurity with these, counts the
 * matches, sorts by a validated column and pages them. Each row is marked 1 or 0 for whether the
 * group has rights to the report.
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

#endregion

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjEPUserGroups : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region Parameters

            Response.ContentType = "text/json";

            global::System.String sidx = Request["sidx"];
            global::System.String sord = Request["sord"];
            global::System.Int32 page = Int32.Parse(Request["page"]);
            global::System.Int32 rows = Int32.Parse(Request["rows"]);

            // idReport is required: Int32.Parse throws when it is missing or not a number, as it
            // does for page and rows.
            global::System.Int32 idReport = Int32.Parse(Request["idReport"]);

            global::System.String UsergroupName = Request["UsergroupName"];

            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            // The grid's selection state is parsed into searchChecked, allSelected and a per-row
            // dictionary, which are passed unchanged to the repository search.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            string[] arrName = FilterHelper.SplitSearchString(UsergroupName);

            #endregion
            WriteResponse(idReport, arrName, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }


        private void WriteResponse(global::System.Int32 idReport, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, global::System.String sidx, global::System.String sord, global::System.Int32 page, global::System.Int32 rows)
        {
            var RepoS = new RepoSecurity();
            var items = RepoS.SearchEPUsergroups(idReport, arrName, searchChecked, allSelected, rowSelectionInfo);
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // Records are counted before paging, so records and total describe all matches.
            // Example: 41 groups with rows 20 give total 3, and page 2 skips 20 and takes 20.
            int totalRecords = items.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string SortExpression = GetSortExpression(items, sidx, sord);
             var items2 = items
                .AsQueryable().OrderBy(SortExpression)
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .ToList();

            // The group name is the row id. The first cell is 1 when HasRightToEP(idReport) is
            // true and 0 otherwise, followed by the name.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = items2.Select(row => new
                {
                    id = row.UsergroupName,
                    cell = new string[] {
                                (row.HasRightToEP(idReport))? "1":"0",
		                        row.UsergroupName
                    }
                })
                .ToArray()
            };

            var jss = new System.Web.Script.Serialization.JavaScriptSerializer();
            var sJson = jss.Serialize(jsonData);
            Response.Write(sJson);
        }

        /// <summary>
        /// Each dot-separated part of sidx must name a public instance property of the row type,
        /// case ignored, or ArgumentException is thrown. A sord of desc in any case gives desc;
        /// anything else gives asc.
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
