/*
 * Serves one page of proposed relation routes as JSON for a jqGrid table. Page_Load reads the
 * grid's paging and sort values, the store index and three search strings, then hands them to
 * WriteResponse. WriteResponse loads the RelationProposer kept in DataStore under that index, and
 * SearchRoutes turns its table links into RouteItem rows and filters them by text and by checkbox
 * state. The rows are then sorted, but only by a real RouteItem member, before being cut to one
 * page and serialized. Both FilterSelection overloads settle each row's checked state the same
 * way: a per-row entry wins, then the all-selected flag, then the item's own selection state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI.HtmlControls;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2Utils;
using eXPorter2Controls;
using eXPorter2Logic;
using System.Linq.Dynamic.Core;
using eXPorter2Logic.relations;

namespace eXPorter2WebApplication {
	public class JsonProposeRepRelationsResults : Page {
		protected void Page_Load(object sender, EventArgs e) {
			Response.ContentType = "text/json";

			string sortName = Request["sidx"];
			string sortOrder = Request["sord"];
			// A missing or non-numeric page, rows or storeIdx value makes Parse throw, so the
			// request fails instead of falling back to defaults.
			int pageIndex = Int32.Parse(Request["page"]);
			int rowCount = Int32.Parse(Request["rows"]);

			int storeIdx = Int32.Parse(Request["storeIdx"]);

			var dictTable1 = Request["dictTable1"];
			var dictTable2 = Request["dictTable2"];
			var via = Request["via"];

			bool? searchChecked;
			bool? allSelected;
			Dictionary<int, bool> rowSelectionInfo;
			// A null searchChecked means the grid asked for no checkbox filter, and SearchRoutes
			// then skips FilterSelection.
			JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

			// Each field may hold several terms, and every term narrows the result further.
			var arrDictTable1 = FilterHelper.SplitSearchString(dictTable1);
			var arrDictTable2 = FilterHelper.SplitSearchString(dictTable2);
			var arrVia = FilterHelper.SplitSearchString(via);
			WriteResponse(storeIdx, arrDictTable1, arrDictTable2, arrVia, searchChecked, allSelected, rowSelectionInfo, sortName, sortOrder, pageIndex, rowCount);


		}

		public static string GetUrl(int storeIdx) {
			return string.Format("JsonProposeRepRelationsResults.aspx?storeIdx={0}", storeIdx);
		}

		private void WriteResponse(int storeIdx, string[] arrDictTable1, string[] arrDictTable2, string[] arrVia, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows) {
			// The store index chooses which proposer's table links are listed; the result is used
			// without a null check.
			RelationProposer rpp = DataStore<RelationProposer>.GetFromStore(storeIdx);
			List<TableLink> tableLinks = rpp.tableLinks;

			var rows2 = SearchRoutes(tableLinks, arrDictTable1, arrDictTable2, arrVia, searchChecked, allSelected, rowSelectionInfo);

			// jqGrid pages start at 1, so the page is shifted to a zero-based index: page 3 with
			// rows 20 skips 40 items and takes 20.
			var pageIndex = Convert.ToInt32(page) - 1;
			var pageSize = rows;
			var totalRecords = rows2.Count();
			// The page count rounds up: 45 records at 20 per page gives 2.25, which becomes 3.
			var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
			var query = rows2.AsQueryable();
			// sidx goes into a Dynamic LINQ order string only after IsSortableMember accepts it;
			// otherwise rows keep the order SearchRoutes produced.
			if (IsSortableMember(sidx)) {
				// Any sord other than "desc", in any letter case, sorts ascending.
				var direction = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
				var sort = string.Format("{0} {1}", sidx, direction);
				query = query.OrderBy(sort);
			}
			var elementsToDisplay = query.Skip(pageIndex * pageSize).Take(pageSize).ToList();
			// The property names total, page, records, rows, i and cell form the JSON shape the
			// grid reads. Cell values are positional, so their order must match the grid's
			// columns: the selection state is sent as the enum's integer, the id appears in both
			// the second and the sixth cell, a null via becomes an empty string, and the flags
			// become "1" or "0".
			var data = new {
				total = totalPages,
				page,
				records = totalRecords,
				rows = from row in elementsToDisplay
					   select new {
						   i = row.id,
						   cell = new[] { 
						((int)row.GetSelectionState()).ToString(),
						row.id.ToString(),
						row.dictTable1,
						row.dictTable2,
						row.via??"",
						 row.id.ToString(),
						 row.existsInReport?"1":"0",
						 row.isAchievable?"1":"0"
					}
					   }
			};

			JavaScriptSerializer json = new JavaScriptSerializer();
			string result = json.Serialize(data);
			Response.Write(result);
		}

		private static bool IsSortableMember(string name) {
			// Only letters, digits and underscores pass, so the order string can hold nothing but
			// one member name and a direction.
			if (string.IsNullOrEmpty(name) || !name.All(c => char.IsLetterOrDigit(c) || c == '_')) {
				return false;
			}
			// The lookup ignores case and includes inherited public instance fields and
			// properties, so "DictTable1" matches dictTable1.
			return typeof(RouteItem).GetMember(name, MemberTypes.Field | MemberTypes.Property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy).Length > 0;
		}

		/// <summary>
		/// The filters are chained onto an IQueryable over the in-memory list, so a row must
		/// contain every term, ignoring case. With dictTable1 terms "ord" and "cust",
		/// "CustomerOrders" is kept and "Orders" is dropped.
		/// </summary>
		public static List<RouteItem> SearchRoutes(List<TableLink> tableLinks, string[] arrDictTable1, string[] arrDictTable2, string[] arrVia, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo) {
			var rows = RouteItem.CreateList(tableLinks);
			var context = rows.AsQueryable();

			if (arrDictTable1 != null && arrDictTable1.Length > 0) {
				foreach (var dictTable1 in arrDictTable1) {
					// The local copy gives each lambda its own term.
					var tmp = dictTable1;
					context = context.Where(e => e.dictTable1.ToLower().Contains(tmp.ToLower()));
				}
			}
			if (arrDictTable2 != null && arrDictTable2.Length > 0) {
				foreach (var dictTable2 in arrDictTable2) {
					var tmp = dictTable2;
					context = context.Where(e => e.dictTable2.ToLower().Contains(tmp.ToLower()));
				}
			}

			if (arrVia != null && arrVia.Length > 0) {
				foreach (var via in arrVia) {
					var tmp2 = via;
					// Rows with a null via are dropped whenever at least one via term is given.
					context = context.Where(e => e.via != null && e.via.ToLower().Contains(tmp2.ToLower()));
				}
			}

			if (searchChecked == null) {
				return context.ToList();
			}
			else {
				return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);
			}
		}

		/// <summary>
		/// The query is materialized first, and each row's effective state is then checked against
		/// searchChecked. rowSelectionInfo must not be null here. Example: with allSelected true,
		/// rowSelectionInfo {5: false} and searchChecked true, row 5 is left out and every other
		/// row is kept.
		/// </summary>
		static List<RouteItem> FilterSelection(IQueryable<RouteItem> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo) {
			var toProcess = context.ToList();
			var toReturn = new List<RouteItem>();
			foreach (RouteItem rite in toProcess) {
				bool s2;
				if (rowSelectionInfo.ContainsKey(rite.id)) {
					s2 = rowSelectionInfo[rite.id];
				}
				else if (allSelected != null) {
					s2 = (bool)allSelected;
				}
				else {
					s2 = rite.GetSelectionState() == ESelState3.Yes;
				}

				if (s2 == searchChecked) {
					toReturn.Add(rite);
				}
			}

			return toReturn;
		}


		/// <summary>
		/// Table links get only the checkbox filter; a null searchChecked returns them all in their
		/// original order.
		/// </summary>
		public static List<TableLink> SearchTableLinks(List<eXPorter2Logic.relations.TableLink> tableLinks, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo) {
			IQueryable<TableLink> context = tableLinks.AsQueryable();

			if (searchChecked == null) {
				return context.ToList();
			}
			else {
				return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);
			}
		}

		/// <summary>
		/// The precedence is the same as in the RouteItem overload, with entries keyed by
		/// tableLink.id.
		/// </summary>
		static List<TableLink> FilterSelection(IQueryable<TableLink> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo) {
			var toProcess = context.ToList();
			var toReturn = new List<TableLink>();
			foreach (TableLink tableLink in toProcess) {
				bool s2;
				if (rowSelectionInfo.ContainsKey(tableLink.id)) {
					s2 = rowSelectionInfo[tableLink.id];
				}
				else if (allSelected != null) {
					s2 = (bool)allSelected;
				}
				else {
					s2 = tableLink.GetSelectionState() == ESelState3.Yes;
				}

				if (s2 == searchChecked) {
					toReturn.Add(tableLink);
				}
			}

			return toReturn;
		}
	}
}
