/*
 * Serves one page of drilldowns as JSON for a jqGrid table. Page_Load reads the paging, sorting
 * and Name/Owner filter values from the request. WriteResponse searches the ownership repository,
 * counts the matches, sorts by a validated column, cuts out the requested page and writes total,
 * page, records and rows. Each row also carries the sorted list of drilldown user names, with the
 * row's own owner added if absent.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Logic;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2Logic.reportExport;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.fileManager;
using eXPorter2DataRepo.models;

using System.Web.Script.Serialization;

using m = System.Collections.Generic.Dictionary<string, string>;
using lst = System.Collections.Generic.List<string>;
using Ll = System.Collections.Generic.KeyValuePair<int, object[]>;
using l = System.Collections.Generic.KeyValuePair<string, string[]>;

#endregion

namespace eXPorter2WebApplication
{
    public class JsonDrilldownOwnership : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            #region Parameters

            Response.ContentType = "text/json";

            global::System.String sidx = Request["sidx"];
            global::System.String sord = Request["sord"];
            // Int32.Parse throws when page or rows is missing or not a number, so every request
            // must carry both.
            global::System.Int32 page = Int32.Parse(Request["page"]);
            global::System.Int32 rows = Int32.Parse(Request["rows"]);

            global::System.String Name = Request["Name"];
            global::System.String Owner = Request["Owner"];
                        
            // Search text is split into terms by FilterHelper before it is passed to the
            // repository search.
            string[] arrName = FilterHelper.SplitSearchString(Name);
            string[] arrOwner = FilterHelper.SplitSearchString(Owner);

            #endregion
            WriteResponse(arrName, arrOwner, sidx, sord, page, rows);
        }
       
        private void WriteResponse(string[] arrName, string[] arrOwner, global::System.String sidx, global::System.String sord, global::System.Int32 page, global::System.Int32 rows)
        {
            var repo = new eXPorter2DataRepo.models.RepoOwnership();
            var items = repo.SearchDrilldowns(arrName, arrOwner);
            // jqGrid pages start at 1. Example: 23 records with rows 10 gives totalPages 3, and
            // page 3 skips 20 and takes the last 3.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = items.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // The sort column is checked against the row type's public properties before it
            // reaches Dynamic LINQ, so only real property paths are used.
            string SortExpression = GetSortExpression(items, sidx, sord);
            var items2 = items
                .AsQueryable().OrderBy(SortExpression)
                .Skip(pageIndex * pageSize)
                .Take(pageSize)
                .ToList();

            // Fetched once per request and shared by all rows; GenOwnerList returns new lists and
            // leaves this one unchanged.
            var drilldownUserNames = repo.GetDrilldownUserNames();

            // The client reads each row's cells by position: name, owner, owner choices, then the
            // drilldown id.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = items2.Select(row => new
                {
                    id = row.IDDrilldown,
                    cell = new object[] {
                        row.Name,
                        row.Owner,
                        GenOwnerList(row,drilldownUserNames).ToArray(),
                        row.IDDrilldown
                    }
                })
                .ToArray()
            };
            var jss = new System.Web.Script.Serialization.JavaScriptSerializer();
            var sJson = jss.Serialize(jsonData);
            Response.Write(sJson);
        }
        /// <summary>
        /// Walks the dot-separated sidx through public instance properties, ignoring case, and
        /// throws ArgumentException on the first unknown part. An empty or missing sidx also
        /// throws, because its empty part matches no property. Example: sidx Owner with sord DESC
        /// gives Owner desc; any other sord gives asc.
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
        /// <summary>
        /// Adds the row's current owner when it is missing, so the drop-down can always show the
        /// present owner. The add works on a copy, so the shared list stays the same for every row.
        /// </summary>
        private lst GenOwnerList(Drilldown drilldown, lst drilldownUserNames)
        {
            string current = drilldown.Owner;
            if(!drilldownUserNames.Contains(current))
                    drilldownUserNames = new lst(drilldownUserNames) { current };
            // Example: a shared list [b, c] with owner a gives [a, b, c]; owner c gives [b, c].
            drilldownUserNames = drilldownUserNames.OrderBy(u=>u).ToList();
            return drilldownUserNames;
        }
    }
}
