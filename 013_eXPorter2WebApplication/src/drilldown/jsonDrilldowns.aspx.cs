/*
 * JSON endpoint for a paged drilldown grid. Page_Load reads paging, sort and filter values from
 * the request. WriteResponse searches the repository for the drilldowns the current user may see,
 * then counts, orders and pages them. It serializes an object holding the total pages, the page,
 * the record count and one row per drilldown.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2DataRepo;
using System.Linq.Dynamic.Core;
using System.Web.Script.Serialization;
using eXPorter2Common;
using System.Web.Configuration;
using eXPorter2Logic.drilldown;
using System.Text.RegularExpressions;
using eXPorter2Logic;

namespace eXPorter2WebApplication.drilldown
{
    public class JsonDrilldowns : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //-------------------- INPUT --------------------//
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page and rows must be present and numeric; otherwise Int32.Parse throws before any
            // search runs.
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);
            string Name_Filter = Request["Name"];
            string Owner_Filter = Request["Owner"];
            // FilterHelper splits each filter string into separate search terms, which go to the
            // repository search as arrays.
            string[] arrName_Filter = FilterHelper.SplitSearchString(Name_Filter);
            string[] arrOwner_Filter = FilterHelper.SplitSearchString(Owner_Filter);


            WriteResponse(arrName_Filter, arrOwner_Filter, sidx, sord, page, rows);
        }

        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            //-------------------- SEARCH FIRST --------------------//
	    eXPorter2DataRepo.models.RepoDrilldown repo = new eXPorter2DataRepo.models.RepoDrilldown();
	    EDemoInclude demoInclude = Current.GetDemoDrillInclude();
	    var sqlDDs = repo.SearchDrilldowns(Current.user.UserName, Current.UserIsDrilldown(),
		arrName, arrOwner, demoInclude);

            //-------------------- PAGE --------------------//
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // The count covers the whole search result before paging, and pageIndex is zero-based.
            // For example, page 2 with 10 rows skips 10 records, and 25 records give totalPages =
            // Ceiling(2.5) = 3.
            int totalRecords = sqlDDs.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            //-------------------- ORDER --------------------//
            if (!Regex.IsMatch(sidx ?? "", "^[A-Za-z_][A-Za-z0-9_]*$"))
                sidx = "Name";
            // The sort column must look like an identifier or it becomes Name, and any direction
            // other than desc becomes asc. Only text of that shape reaches the dynamic OrderBy
            // string; for example, sidx Owner with sord DESC yields "Owner desc", while "Name;x"
            // with no sord yields "Name asc".
            sord = String.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            string ordering = String.Format("{0} {1}", sidx, sord); //sord is ASC/DESC
            var sqlDDsOrdered = sqlDDs.OrderBy(ordering);


            //-------------------- TYPED RESULT --------------------//
            var sqlLines = sqlDDsOrdered.Skip(pageIndex * pageSize).Take(pageSize).ToList();

            //-------------------- INNER JSON RESULT --------------------//
            var typedResult = new
            {
                total = totalPages,
                page = page,
                count = totalRecords,
                data = (from row in sqlLines
                        select new
                        {
                            // The cell array holds, in this order: name, owner, creation date,
                            // modified date (empty when never modified), edit flag, delete flag
                            // and id. Dates use yyyy-MM-dd. Each flag is "1" only when the row
                            // allows the action for the user and the user also has the drilldown
                            // designer role.
                            i = row.IDDrilldown,
                            cell = new string[] {
											row.Name,
											row.Owner,
											row.DateCreated.ToString("yyyy-MM-dd"),
											row.DateModified.HasValue ? row.DateModified.Value.ToString("yyyy-MM-dd") : "",
											(row.CanBeEditedBy(Current.user.UserName, false) && Current.UserIsDrilldownDesigner()) ? "1" : "0",
											(row.CanBeDeletedBy(Current.user.UserName) && Current.UserIsDrilldownDesigner()) ? "1" : "0",
											row.IDDrilldown.ToString()
									}
                        }).ToArray()
            };

            //-------------------- SERIALIZE --------------------//
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string result = ser.Serialize(typedResult);
            Response.Write(result);
        }


    }
}
