using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Logic.tables;
using System.Linq.Dynamic.Core;
using Table = eXPorter2Logic.tables.Table;

namespace eXPorter2WebApplication
{
    public partial class JsonProposeRepTables : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set the server response format to JSON
            Response.ContentType = "text/json";

            // The parameters sent along the POST request (in the URL) are [_search, nd, rows, page, sidx, sord] 
            // They are retrieved and parsed here
            var searchString = Request["sidx"];
			var ordString = Request["sord"];
			// int.Parse throws when page or rows is missing or not a number, so a malformed
			// request fails before any search runs.
			int page = int.Parse(Request["page"]);
			int rows = int.Parse(Request["rows"]);

			// storeIdx selects the TableProposer held in the DataStore, so it has to be the index
			// the page was built with via GetUrl.
			int storeIdx = int.Parse(Request["storeIdx"]);
			string repTableDesc = Request["repTableDesc"];

            // Prepare the filter values
			bool? chkSearch;
			bool? dataSelected;
			Dictionary<int, bool> rowSelectionInfo;

            // Parse the _search parameters in the request
			WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out chkSearch, out dataSelected, out rowSelectionInfo);

            // Split the search string provided in the repTableDesc parameter
			string[] arrRepTableDesc = FilterHelper.SplitSearchString ( repTableDesc );

            // Write the response back to the client
            WriteResponse (storeIdx, arrRepTableDesc, chkSearch, dataSelected, rowSelectionInfo, searchString, ordString, page, rows);
        }

		/// <summary>
		/// Builds the grid's data URL; the grid adds its own paging, sorting and search parameters
		/// to it.
		/// </summary>
		public static string GetUrl(int storeIdx)
		{
			return string.Format("JsonProposeRepTables.aspx?storeIdx={0}", storeIdx);
		}

        private void WriteResponse(int storeIdx, string[] arrRepTableDesc, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
			// Get the data
			IEnumerable<Table> searchResult = SearchReportItems (storeIdx, arrRepTableDesc, searchChecked, allSelected, rowSelectionInfo);

			// Calculate the paging and sorting condition
			int pageIndex = Convert.ToInt32(page) - 1; 
			int pageSize = rows; 
			// Count runs before paging, so records and total reflect the whole filtered set and
			// not just the current page.
			int totalRecords = searchResult.Count();
			
			// Float division keeps the partial last page: 21 records at 10 rows gives 2.1, rounded
			// up to 3 pages. Zero records gives 0 pages.
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
			string ordering = BuildOrdering (sidx, sord);

			// Get the order and filter set requested by the client
			List<Table> results = searchResult.AsQueryable().OrderBy(ordering).Skip(pageIndex * pageSize).Take(pageSize).ToList();

			// Write back the JSON response
			var response = new {
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = results.Select(
					row => new { id = row.idDictTable, cell = new string[] { row.selected ? "1" : "0", row.idDictTable.ToString(), row.repTableDesc } }
				).ToArray()
			};

			JavaScriptSerializer jsonSerialiser = new JavaScriptSerializer();
			string json = jsonSerialiser.Serialize(response);

			Response.Write(json);
        }

		/// <summary>
		/// Builds the ordering expression from a member name of Table and a sort direction
		/// </summary>
		private static string BuildOrdering(string sidx, string sord)
		{
			string name = (sidx ?? string.Empty).Trim ();
			BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
			// sidx only becomes a sort column when it names a real public member of Table, so the
			// dynamic OrderBy string never holds arbitrary client text. Properties win over fields
			// when both match.
			MemberInfo member = (MemberInfo)typeof(Table).GetProperty (name, flags) ?? typeof(Table).GetField (name, flags);
			if (member == null)
				throw new ArgumentException ("Unknown sort column.", "sidx");

			// Anything other than "desc", in any case, sorts ascending, including an empty or
			// missing sord.
			string direction = string.Equals ((sord ?? string.Empty).Trim (), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
			// member.Name restores the declared casing, so "REPTABLEDESC" becomes the real member
			// name.
			return string.Format ("{0} {1}", member.Name, direction);
		}

		/// <summary>
		/// Searches for Report Dictionary Items per criteria 
		/// </summary>
		/// <param name="storeIdx"></param>
		/// <param name="arrRepTableDesc"></param>
		/// <param name="searchChecked"></param>
		/// <param name="allSelected"></param>
		/// <param name="rowSelectionInfo"></param>
		/// <returns></returns>
		public static List<Table> SearchReportItems(int storeIdx, string[] arrRepTableDesc, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
		{
			TableProposer proposer = eXPorter2Utils.DataStore<TableProposer>.GetFromStore (storeIdx);
			List<Table> added = proposer.addedTables;

			// Start the query
			IQueryable<Table> context = added.AsQueryable ();

			// Apply the filters
			if (arrRepTableDesc != null && arrRepTableDesc.Length > 0) {
				foreach ( string s in arrRepTableDesc ) {
					string repTableDesc = s;
					// Each term adds its own Where, so a row must contain every term (AND),
					// compared without regard to case. The copy into a local keeps each lambda
					// bound to its own term.
					context = context.Where (x => x.repTableDesc.ToLower ().Contains (repTableDesc.ToLower ()));
				}
			}

			// With no checkbox search, selection state is ignored and every text-matched row is
			// returned.
			if (searchChecked != null)
				return FilterSelection (context, searchChecked.Value, allSelected, rowSelectionInfo);

			return context.ToList ();
		}

		/// <summary>
		/// Filters the table by selection status
		/// </summary>
		/// <param name="context"></param>
		/// <param name="searchChecked"></param>
		/// <param name="allSelected"></param>
		/// <param name="rowSelectionInfo"></param>
		/// <returns></returns>
		private static List<Table> FilterSelection(IQueryable<Table> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
		{
			List<Table> data = context.ToList ();

			List<Table> filteredList = new List<Table> ();

			foreach (Table t in data) {

				bool isChecked;

				// A row's explicit choice overrides the select-all flag. When neither is known the
				// row keeps its own selected value.
				if (rowSelectionInfo.ContainsKey (t.idDictTable))
					isChecked = rowSelectionInfo [t.idDictTable];
				else if (allSelected != null)
					isChecked = allSelected.Value;
				else
					isChecked = t.selected;

				if (isChecked == searchChecked)
					filteredList.Add (t);
			}

			return filteredList;
		}

    }
}
