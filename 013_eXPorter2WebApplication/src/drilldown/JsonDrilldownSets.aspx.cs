/*
 * Returns one page of the current user's drilldown sets as JSON for a grid. Page_Load reads the
 * sort, paging and filter values from the request. WriteResponse then searches the repository,
 * counts, sorts, pages and serializes the rows. The sort field must be a chain of public
 * properties and the direction must be asc, desc or empty before they reach a dynamic LINQ
 * OrderBy.
 */
using eXPorter2Common;
using eXPorter2Logic;
using System;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using eXPorter2DataRepo.models;

using System.Web.Script.Serialization;

namespace eXPorter2WebApplication.drilldown
{
    public class JsonDrilldownSets : DrilldownUserFrm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

			// parametri per l'ordinamento e la paginazione
			string sortExpression = Request["sidx"];
			string sortDirection = Request["sord"];
			// int.Parse throws on a missing or non-numeric page or rows value, so such requests
			// fail instead of using defaults.
			int currentPage = int.Parse(Request["page"]);
			int pageSize = int.Parse(Request["rows"]);

			string drillName = Request["Name"];
			string drillOwner = Request["Owner"];

			// strings representing the filters
			string[] arrName = eXPorter2Common.FilterHelper.SplitSearchString(drillName);
			string[] arrOwner = eXPorter2Common.FilterHelper.SplitSearchString(drillOwner);

			this.WriteResponse(arrName, arrOwner, sortExpression, sortDirection, currentPage, pageSize);
        }
        
        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
		{
			var rp = new RepoDrilldown();

			var drillIncl = Current.GetDemoDrillInclude();

            var query = rp.SearchDrilldownSets(Current.user.UserName, Current.UserIsDrilldown(),
				arrName, arrOwner, drillIncl);

			// 1-base page number
			int toSkip = Convert.ToInt32(page) - 1;
			int toTake = rows;

			// Counted before sorting and paging, so records is the full filtered total.
			int totalCounter = query.Count();
			// For example, 45 records with rows 20 give ceil(2.25) = 3 pages.
			int totalPages = (int)Math.Ceiling((float)totalCounter / (float)rows);

			string sortField = sidx == null ? null : sidx.Trim();
			string sortDir = sord == null ? string.Empty : sord.Trim();

			// An empty or unknown sort field is rejected, so sidx is required.
			if (!IsSortableProperty(query.ElementType, sortField))
				throw new ArgumentException("Invalid sort field.", "sidx");
			// An empty direction is allowed and leaves dynamic LINQ's default ascending order.
			if (sortDir.Length > 0 &&
				!string.Equals(sortDir, "asc", StringComparison.OrdinalIgnoreCase) &&
				!string.Equals(sortDir, "desc", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("Invalid sort direction.", "sord");

			// With sidx "Name" and sord "desc" this gives "Name desc".
			var sortExp = (string.Format("{0} {1}", sortField, sortDir));

            var final = query.OrderBy(sortExp).AsQueryable().Skip(toSkip*toTake).Take(toTake).ToList();
			// The property names become the JSON keys. Each cell array is positional: name, owner,
			// created date and modified date as yyyy-MM-dd (empty if never modified), item count,
			// edit flag, delete flag, and the ID again. A flag is "1" only if the current user may
			// act on the row and is a drilldown designer.
			var response = new { total = totalPages, page = page, records = totalCounter, rows =
				from row in final
				select new { i = row.IDDrilldownSet , cell = new string[]
					{
							row.Name, row.Owner, row.DateCreated.ToString("yyyy-MM-dd"), row.DateModified != null ? row.DateModified.Value.ToString("yyyy-MM-dd") : "",
							row.DrilldownSetItems.Count().ToString(),
							(row.CanBeEditedBy(Current.user.UserName, false) && Current.UserIsDrilldownDesigner()) ? "1" : "0",
							(row.CanBeDeletedBy(Current.user.UserName) && Current.UserIsDrilldownDesigner()) ? "1" : "0",
                            row.IDDrilldownSet.ToString()
					}
				}
			};

			// serialize response to JASON
            JavaScriptSerializer serializer = new JavaScriptSerializer();
			string s = serializer.Serialize(response);

			// Compose response
			Response.Write(s);
		}

		/// <summary>
		/// Resolves each dot-separated part case-insensitively as a public instance property of the
		/// type reached so far. For example, "Name.Length" passes because strings have Length,
		/// while an unknown part fails.
		/// </summary>
		private static bool IsSortableProperty(Type type, string path)
		{
			if (string.IsNullOrEmpty(path)) return false;
			foreach (string part in path.Split('.'))
			{
				PropertyInfo prop = type.GetProperty(part, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
				if (prop == null) return false;
				type = prop.PropertyType;
			}
			return true;
		}
    }
}
