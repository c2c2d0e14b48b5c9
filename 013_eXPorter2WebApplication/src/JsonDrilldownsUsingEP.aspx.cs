/*
 * Serves one page of drilldowns as JSON for a jqGrid table. Page_Load reads the paging, sort and
 * filter values from the request, splits the name and owner searches into arrays, and lets
 * JqGridHelper parse the checkbox selection state. WriteResponse then asks RepoDrilldown for the
 * matching drilldowns, sorts and pages them, and writes the total pages, page, record count and
 * row cells.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using System.Web;
using System.Web.UI;
using System.Web.Configuration;
using System.Web.Script.Serialization;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
    public partial class JsonDrilldownsUsingEP : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page and rows are parsed with Int32.Parse, so a missing or non-numeric value throws
            // before any output is written.
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);
            string epName = Request["epName"];                              // who are we searching? 
            string dictName = Request["dictName"];                          // Only search drilldown that are using this dictionary
            string arrNameStr = Request["Name"];                            // search name
            string arrOwnerStr = Request["Owner"];                          // search owner name
            string[] arrName = FilterHelper.SplitSearchString(arrNameStr);    // the search name array
            string[] arrOwner = FilterHelper.SplitSearchString(arrOwnerStr);  // the search owner array
            bool? searchChecked;                                            // search for checked or unchecked ones
            bool? allSelected;                                              // did the user select all rows?
            Dictionary<int, bool> rowSelectionInfo = null;                  // if exists, this dictionary contains the records which selection state has been changed by the user
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            WriteResponse(epName, dictName, arrName, arrOwner, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        /// <param name="dictName">If not null, the search will be limited to reports which uses this dictionary</param>
        private void WriteResponse(string epName, string dictName, string[] arrName, string[] arrOwner, bool? searchChecked, bool? allSelected,
                                   Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            RepoDrilldown repo = new RepoDrilldown();
            IEnumerable<Drilldown> drilldowns = repo.SearchDrilldownsUsingEP(epName, dictName, arrName, arrOwner, searchChecked, allSelected, rowSelectionInfo);

            // The page number is 1-based. For example, page 2 with 20 rows gives pageIndex 1,
            // which skips 20 records and takes the next 20.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = drilldowns.Count();
            // Rounds up so a partial last page counts. For example, 45 records at 20 per page give
            // 2.25, so 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // The sort clause is a string for System.Linq.Dynamic.Core, and both parts are reduced
            // to known values. For example, sidx "name" with sord "DESC " becomes "Name desc".
            string s = String.Format("{0} {1}", GetSortColumn(sidx), GetSortOrder(sord));

            // Count above and this query both enumerate drilldowns. Sorting and paging then run
            // over that sequence through AsQueryable.
            List<Drilldown> listDrilldown = drilldowns.AsQueryable<Drilldown>().OrderBy(s).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            string username = Current.user.UserName;
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in listDrilldown
                        select new
                        {
                            // The cell order must match the grid's column order: selection state,
                            // id, name, owner, and creation date as yyyy/MM/dd.
                            Id = row.IDDrilldown,
                            cell = new object[] { GetSelectionState(row, username), row.IDDrilldown, row.Name, row.Owner, row.DateCreated.ToString("yyyy/MM/dd") }
                        }).ToArray()
            };

            //Code to serialize the object
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string data = serializer.Serialize(jsonData);
            //end of code to Serialize the object

            Response.Write(data);
        }

        /// <summary>
        /// Looks up sidx, ignoring case, among Drilldown's public instance properties and returns
        /// the property's own spelling, so only a real member name reaches the dynamic OrderBy.
        /// Empty or unknown values fall back to IDDrilldown.
        /// </summary>
        private static string GetSortColumn(string sidx)
        {
            if (!string.IsNullOrEmpty(sidx)) {
                PropertyInfo property = typeof(Drilldown).GetProperty(sidx.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property != null)
                    return property.Name;
            }
            return "IDDrilldown";
        }

        /// <summary>
        /// Only "desc", in any letter case and with surrounding spaces, sorts descending. Null or
        /// any other value sorts ascending.
        /// </summary>
        private static string GetSortOrder(string sord)
        {
            if (sord != null && sord.Trim().Equals("desc", StringComparison.OrdinalIgnoreCase))
                return "desc";
            return "asc";
        }

        /// <summary>
        /// Returns 0 for rows whose owner equals the current user name and -1 for all others.
        /// </summary>
        private int GetSelectionState(Drilldown drilldown, string username)
        {
            if (drilldown.Owner == username)
                return 0;

            return -1;
        }
    }
}
