using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;

using eXPorter2DataRepo.models;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
	/// <summary>
	/// Returns one page of user groups for a drilldown as JSON for a jqGrid with checkboxes.
	/// </summary>
	public class JsonSecurityObjDrilldownUserGroups : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			// To tell the browser we want text back in response.
			Response.ContentType = "text/json";

			string sidx = Request["sidx"];
			string sord = Request["sord"];
			// page, rows and idDrilldown must be present and numeric; otherwise int.Parse throws
			// and no JSON is written.
			int page = int.Parse(Request["page"]);
			int rows = int.Parse(Request["rows"]);
            int idDrilldown = int.Parse(Request["idDrilldown"]);
            string UsergroupName = (string)Request["UsergroupName"];

		    bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;

            WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

			// The name filter is split into search terms before the repository query.
			string[] arrName = FilterHelper.SplitSearchString(UsergroupName);

			WriteResponse(idDrilldown, arrName, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
		}

		/// <summary>
		/// write a JSON response (Javascript Object Notation) 
		/// a lightweight format for exchanging formatted data)
		/// </summary>
		private void WriteResponse(int idDrilldown, string[] arrName, 
            bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo,
            string sidx, string sord, int page, int rows)
		{
			// Current page number of the paged data.
			int page_index = Convert.ToInt32(page) - 1;
			int page_size = rows;

            RepoSecurity repoSec = new RepoSecurity();
			var list = repoSec.
                SearchDrilldownUsergroups(idDrilldown, arrName, searchChecked, allSelected, rowSelectionInfo);

			// Total of the list items.
			int total = list.Count();

			// Calculate the total pages available in our list.
			int total_pages = (int)Math.Ceiling((float)total / (float)page_size);

            // sidx and sord are put into a dynamic OrderBy string, so only a plain identifier and
            // "asc" or "desc" are let through; anything else falls back to sorting by name
            // ascending.
            if (sidx == null || !Regex.IsMatch(sidx, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                sidx = "UsergroupName";
            }
            if (!string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase))
            {
                sord = "asc";
            }

            string orderBy = string.Format("{0} {1}", sidx, sord);

			// List of user groups filtered by our current page number (index) and number of rows
			List<Usergroup> regions = list
				.AsQueryable()
				.OrderBy(orderBy)
				.Skip(page_index * page_size)
				.Take(page_size)
				.ToList();

			// JSON response
			var json_out = new {
				total       = total_pages,
				page        = page,
				records     = total,
				rows        = regions.Select(row => new {
					id = row.UsergroupName, 
					cell = new string[] { 
						row.HasRightToDrilldown(idDrilldown) ? "1" : "0",
						row.UsergroupName
					}
				}).ToArray()
			};

			// A Javascript serializer for marshalling data between JavaScript and server side.
			var ser = new JavaScriptSerializer();

			// serialize our response as JSON and return as a string.
			String response_data = ser.Serialize(json_out);

			// Write string response to our page response.
			Response.Write(response_data);
		}
	}
}
