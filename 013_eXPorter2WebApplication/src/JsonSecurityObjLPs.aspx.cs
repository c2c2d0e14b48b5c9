/*
 * Answers a jqGrid request with one page of LPs as JSON, filtered by LP name and owner user name.
 * Page_Load reads the sort, paging and filter values from the request and splits the two filters.
 * WriteResponse queries the security repository, checks the sort column against the LP type with
 * GetOrderBy, and writes the total pages, page, record count and one row per LP holding its name,
 * owner, creation date and name again.
 */
namespace eXPorter2WebApplication {
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using System.Linq.Dynamic.Core;
  using System.Reflection;
  using System.Web;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;

  using System.Web.Script.Serialization;
  using eXPorter2DataSets;
  using eXPorter2DataRepo.models;

	/// <summary>
	/// Json service for lps table in eXPorter
	/// </summary>
	public partial class JsonSecurityObjLPs : System.Web.UI.Page {
		protected void Page_Load(object sender, EventArgs e) {
			Response.ContentType = "text/json";

			//Parse sorting parameters
			string sortName = Request["sidx"];
			string sortOrder = Request["sord"];

			//Parse paging parameters
			int pageIndex = int.Parse(Request["page"]);
			// page and rows must be whole numbers; a missing or non-numeric value makes int.Parse
			// throw.
			int rowsCount = int.Parse(Request["rows"]);

			//Parse filtering parameters
			string filterLPName = Request["LPName"];
			// The owner filter arrives under the dotted column name used by the grid.
			string filterUserName = Request["OwnershipLP.UserName"];

			//Prepare filter by Names
			string[] arrLPName = eXPorter2Common.FilterHelper.SplitSearchString(filterLPName);
			string[] arrLPUser = eXPorter2Common.FilterHelper.SplitSearchString(filterUserName);

			//Prepare response
			WriteResponse(arrLPName, arrLPUser, sortName, sortOrder, pageIndex, rowsCount);
		}
		private void WriteResponse(
			string[] arrName,
			string[] arrOwner,
			string sidx, string sord, int page, int rows) {
			var repo = new RepoSecurity();
			IQueryable<LP> qLPs = repo.SearchAllLPs(arrName, arrOwner);

			// page is 1-based; e.g. page 2 with 10 rows skips 10 LPs and takes the next 10.
			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			int totalRecords = qLPs.Count();
			// Rounded up so a partial last page counts: 23 records at 10 rows give 3 pages.
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
			string orderBy = GetOrderBy(typeof(LP), sidx, sord);

			List<LP> rowList = qLPs.AsQueryable().OrderBy(orderBy).Skip(pageIndex * pageSize).Take(pageSize).ToList();

			var jsonData = new {
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = rowList.Select(row => new {
					id = rowList.IndexOf(row),
					cell = new string[]{
				  row.LPName, 
          row.OwnershipLP is eXPorter2DataRepo.models.OwnershipLP ? row.OwnershipLP.UserName:"", 
          row.DateCreated.ToString("yyyy-MM-dd"),
          row.LPName
					}
				}).ToArray()
			};

			JavaScriptSerializer serializer = new JavaScriptSerializer();
			Response.Write(serializer.Serialize(jsonData));
		}

		/// <summary>
		/// Validates sidx against public instance properties of type, following a dotted path such
		/// as "OwnershipLP.UserName" through OwnershipLP and then UserName, ignoring case. Only
		/// asc, desc or no direction is accepted. An empty or unknown column, or any other
		/// direction, throws an ArgumentException.
		/// </summary>
		private static string GetOrderBy(Type type, string sidx, string sord) {
			Type current = type;
			foreach (string part in (sidx ?? string.Empty).Split('.')) {
				PropertyInfo prop = current.GetProperty(part.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if (prop == null) {
					throw new ArgumentException("Invalid sort column", "sidx");
				}
				current = prop.PropertyType;
			}
			string direction = (sord ?? string.Empty).Trim();
			if (direction.Length > 0 &&
					!direction.Equals("asc", StringComparison.OrdinalIgnoreCase) &&
					!direction.Equals("desc", StringComparison.OrdinalIgnoreCase)) {
				throw new ArgumentException("Invalid sort order", "sord");
			}
			return string.Format("{0} {1}", sidx.Trim(), direction);
		}
	}
}//end namespace
