/*
 * Serves one page of drilldown sets as JSON for a jqGrid. Paging and sort values and the Name and
 * Owner filters come from the request. The filters are split into search terms and passed to
 * RepoOwnership, and the matches are counted, sorted, paged and serialized. Each row carries the
 * set's name, its owner, the list of users it could be given to, and its ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2DataRepo.models;

namespace eXPorter2WebApplication
{
    public class JsonDrilldownSetOwnership : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //Paging parameters below:
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // Int32.Parse throws if page or rows is missing or not a number.
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);

            //request parameter::
            string Name = Request["Name"];
            string Owner = Request["Owner"];

            var arrName = FilterHelper.SplitSearchString(Name);
            var arrOwner = FilterHelper.SplitSearchString(Owner);

            WriteResponse(arrName, arrOwner, sidx, sord, page, rows);
        }

        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            //Set your JQGrid properties

            //Calculate Total no of Pages as 
            int currentpageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;

            var repoOwn = new RepoOwnership();
            var items = repoOwn.SearchDrilldownSets(arrName, arrOwner);

            int totalRecords = items.Count();
            // Rounds up so that a partial last page counts; for example, 45 records at 20 per page
            // gives 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
            String sOrder = BuildSortExpression<DrilldownSet>(sidx, sord);

            // Pages in the request start at 1: page 3 with 20 rows skips 40 and takes up to 20.
            var skip = currentpageIndex * pageSize;

            List<DrilldownSet> data = items
                  .AsQueryable()
                  .OrderBy(sOrder)
                  .Skip(skip)
                  .Take(pageSize)
                  .ToList();

            // Fetched once and passed to every row's owner list.
            List<string> drilldownUserNames = repoOwn.GetDrilldownUserNames();

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = data.Select(row => new
                {
                    id = row.IDDrilldownSet,
                    cell = new Object[]{
                        row.Name,
                        row.Owner,
                        GenOwnerList(row, drilldownUserNames).ToArray(),
                        row.IDDrilldownSet
                    }
                }).ToArray()
            };

            JavaScriptSerializer js = new JavaScriptSerializer();
            String jsonString = js.Serialize(jsonData);

            Response.Write(jsonString);
        }

        /// <summary>
        /// Adds the row's owner when it is not a drill-down user, so the current owner is always
        /// offered. The add works on a copy, so the shared list stays the same for every row.
        /// </summary>
        private List<String> GenOwnerList(DrilldownSet drilldown, List<String> drilldownUserNames)
        {
            String drilldownOwner = drilldown.Owner;
            if (!drilldownUserNames.Contains(drilldownOwner))
            {
                drilldownUserNames = new List<String>(drilldownUserNames) { drilldownOwner };
            }
            // Sorts into a new list, so the shared list passed in is never reordered.
            drilldownUserNames = drilldownUserNames.OrderBy(u => u).ToList();
            return drilldownUserNames;
        }

        private static string BuildSortExpression<T>(string sidx, string sord)
        {
            // Only a real public property of T, matched without regard to case, can become the
            // sort column, and its declared name is used. For example, sidx "name" with sord
            // "DESC" yields "Name desc". Any sord other than "desc" sorts ascending.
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
