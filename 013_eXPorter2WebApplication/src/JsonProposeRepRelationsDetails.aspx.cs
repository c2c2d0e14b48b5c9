/*
 * Serves one page of grid JSON listing the relation items of one alternative route of a proposed
 * table link. Page_Load parses paging, sorting, six text filters and checkbox selection state from
 * the request. WriteResponse finds the RelationProposer in DataStore by storeIdx, the link by
 * itemIdx and the route by altIdx. It filters the items through SearchRelations, sorts only when
 * IsSafeOrderBy accepts the input, then pages and serializes the result. GetUrl builds the base
 * URL carrying the three indexes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using eXPorter2Logic.relations;
using eXPorter2Utils;
using System.Linq.Dynamic.Core;
using eXPorter2Common;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	public partial class JsonProposeRepRelationsDetails : System.Web.UI.Page
	{
		protected void Page_Load(object sender, EventArgs e)
		{
			Response.ContentType = "text/json";

			string sidx = Request["sidx"];
			string sord = Request["sord"];

			// A missing or non-numeric page, rows or index value makes int.Parse throw, so the
			// request ends with an exception.
			int page = int.Parse(Request["page"]);
			int rows = int.Parse(Request["rows"]);


			int storeIdx = int.Parse(Request["storeIdx"]);
			int itemIdx = int.Parse(Request["itemIdx"]);
			int altIdx = int.Parse(Request["altIdx"]);

			string tableSchema1 = Request["tableSchema1"];
			string tableDesc1 = Request["tableDesc1"];
			string column1 = Request["column1"];

			string tableSchema2 = Request["tableSchema2"];
			string tableDesc2 = Request["tableDesc2"];
			string column2 = Request["column2"];

			bool? searchChecked, allSelected;
			Dictionary<int, bool> rowSelectionInfo;
			// A null searchChecked means no filtering on selection state.
			JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

			// Each filter text is split into terms, and SearchRelations requires a row to match
			// every term.
			string[] arrTableSchema1 = FilterHelper.SplitSearchString(tableSchema1);
			string[] arrTableDesc1 = FilterHelper.SplitSearchString(tableDesc1);
			string[] arrColumn1 = FilterHelper.SplitSearchString(column1);

			string[] arrTableSchema2 = FilterHelper.SplitSearchString(tableSchema2);
			string[] arrTableDesc2 = FilterHelper.SplitSearchString(tableDesc2);
			string[] arrColumn2 = FilterHelper.SplitSearchString(column2);

			WriteResponse(
				storeIdx,
				itemIdx,
				altIdx,
				arrTableSchema1,
				arrTableDesc1,
				arrColumn1,
				arrTableSchema2,
				arrTableDesc2,
				arrColumn2,
				searchChecked,
				allSelected,
				rowSelectionInfo,
				sidx,
				sord,
				page,
				rows
			);
		}


		//genera l'url della pagina
		public static string GetUrl(
			int storeIdx,
			int itemIdx,
			int altIdx
		)
		{
			string url = String.Format("JsonProposeRepRelationsDetails.aspx?storeIdx={0}&itemIdx={1}&altIdx={2}",
				storeIdx,
				itemIdx,
				altIdx
			);
			return url;
		}


		private void WriteResponse(
			int storeIdx,
			int itemIdx,
			int altIdx,
			//---------
			string[] arrTableSchema1,
			string[] arrTableDesc1,
			string[] arrColumn1,
			//
			string[] arrTableSchema2,
			string[] arrTableDesc2,
			string[] arrColumn2,
			//
			bool? searchChecked,
			bool? allSelected,
			Dictionary<int, bool> rowSelectionInfo,
			//
			string sidx,
			string sord,
			int page,
			int rows
		)
		{
			RelationProposer stillRels = DataStore<RelationProposer>.GetFromStore(storeIdx);
			List<TableLink> rels = stillRels.tableLinks;
			// SingleOrDefault returns null when no link has the id, which is turned into an
			// explicit exception. It throws if two links share the id.
			TableLink tableLink = rels.Where(t => t.id == itemIdx).SingleOrDefault();

			if(tableLink == null)
				throw new Exception("Wrong tableLink id.");
			// altIdx is used directly as an index into the link's routes.
			Route selectedRoute = tableLink.routes[altIdx];//il route a cui appartiene la relazione

			IEnumerable<RelationItem> rowsToProcess = SearchRelations(
					selectedRoute,
					arrTableSchema1,
					arrTableDesc1,
					arrColumn1,
					//
					arrTableSchema2,
					arrTableDesc2,
					arrColumn2,
					//
					searchChecked,
					allSelected,
					rowSelectionInfo
				);

			// page is 1-based: page=3 with rows=20 skips 40 items and takes 20.
			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			int totalRecords = rowsToProcess.Count();
			// Float division rounded up: 45 records at 20 per page gives 2.25, so 3 pages.
			int totalPages = (int)Math.Ceiling(totalRecords / (float)pageSize);

			// For example, sidx "column1" and sord "desc" give "column1 desc" for the dynamic LINQ
			// OrderBy.
			string strOrderBy = String.Format("{0} {1}", sidx, sord);//dynamic linq query string

			IQueryable<RelationItem> orderedRows = rowsToProcess.AsQueryable();
			// When the check rejects the input, rows keep the filtered order.
			if(IsSafeOrderBy(sidx, sord))
				orderedRows = orderedRows.OrderBy(strOrderBy);

			List<RelationItem> pagedResults =
					orderedRows
						.Skip(pageIndex * pageSize)
						.Take(pageSize)
						.ToList()
				;

			//======
			var data = new {
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = pagedResults
					.Select(row =>
						new {
							id = row.id,
							cell = new[]{
						//elencarli cosi', mi fido se aggiungo o tolgo colonne
						 ((int)row.GetSelectionState()).ToString()
						,row.id.ToString()
						,row.tableSchema1 ?? ""
						,row.tableDesc1
						,row.column1
						,row.relOperator
						,row.tableSchema2 ?? ""
						,row.tableDesc2
						,row.column2
						,row.relJoin
						,row.posInRoute.ToString()
						,row.existsInReport ? "1" : "0"
					}
						}//chiude select
				)//chiude Select
					.ToArray()//preleva una serie di anonymous types
			};

			// The object follows the jqGrid JSON reader layout. Each cell array is positional and
			// must match the client's column order: selection state, id, schema1, desc1, column1,
			// operator, schema2, desc2, column2, join, position in route, and existsInReport as
			// "1" or "0".
			JavaScriptSerializer oSerializer = new JavaScriptSerializer();
			string retVal = oSerializer.Serialize(data);

			Response.Write(retVal);
		}//chiude WriteResponse()


		//accetta solo un nome di colonna e una direzione di ordinamento
		private static bool IsSafeOrderBy(string sidx, string sord)
		{
			// sidx must be a single identifier, so "tableDesc1" passes and "tableDesc1 desc" or
			// "a.b" fail. sord may be blank, or asc or desc in any case.
			if(sidx == null || !Regex.IsMatch(sidx, @"^\s*[A-Za-z_][A-Za-z0-9_]*\s*$"))
				return false;

			return string.IsNullOrWhiteSpace(sord)
				|| Regex.IsMatch(sord, @"^\s*(asc|desc)\s*$", RegexOptions.IgnoreCase);
		}


		public static List<RelationItem> SearchRelations(
			Route route,
			//----
			string[] arrTableSchema1,
			string[] arrTableDesc1,
			string[] arrColumn1,
			//
			string[] arrTableSchema2,
			string[] arrTableDesc2,
			string[] arrColumn2,
			//
			bool? searchChecked,
			bool? allSelected,
			Dictionary<int, bool> rowSelectionInfo
		)
		{
			List<RelationItem> rowsToProcess = RelationItem.CreateList(route, false);

			var context = rowsToProcess.AsQueryable();

			//filter on the fields

			//--------
			if(arrTableSchema1 != null && arrTableSchema1.Length > 0) {
				// Each term adds its own Where, so the conditions combine with AND as
				// case-insensitive substring matches. Copying the term gives each lambda its own
				// variable. Rows with a null schema never match a schema filter.
				foreach(var tableSchema1 in arrTableSchema1) {
					var schema = tableSchema1;
					context = context.Where(
						e => e.tableSchema1 != null && e.tableSchema1.ToLower().Contains(schema.ToLower())
					);
				}//chiude il foreach 1
			}

			if(arrTableDesc1 != null && arrTableDesc1.Length > 0) {
				foreach(var tableDesc1 in arrTableDesc1) {
					var table = tableDesc1;
					context = context.Where(
						e => e.tableDesc1.ToLower().Contains(table.ToLower())
					);
				}//chiude il foreach 2
			}

			if(arrColumn1 != null && arrColumn1.Length > 0) {
				foreach(var column1 in arrColumn1) {
					var column = column1;
					context = context.Where(
						e => e.column1.ToLower().Contains(column.ToLower())
					);
				}//chiude il foreach 3
			}


			if(arrTableSchema2 != null && arrTableSchema2.Length > 0) {
				foreach(var tableSchema2 in arrTableSchema2) {
					var schema = tableSchema2;
					context = context.Where(
						e => e.tableSchema2 != null && e.tableSchema2.ToLower().Contains(schema.ToLower())
					);
				}//chiude il foreach 1
			}

			if(arrTableDesc2 != null && arrTableDesc2.Length > 0) {
				foreach(var tableDesc2 in arrTableDesc2) {
					var table = tableDesc2;
					context = context.Where(
						e => e.tableDesc2.ToLower().Contains(table.ToLower())
					);
				}//chiude il foreach 2
			}

			if(arrColumn2 != null && arrColumn2.Length > 0) {
				foreach(var column2 in arrColumn2) {
					var column = column2;
					context = context.Where(
						e => e.column2.ToLower().Contains(column.ToLower())
					);
				}//chiude il foreach 3
			}

			//--------

			if(searchChecked != null) {
				// The selection filter runs only when the request asked for checked or unchecked
				// rows.
				return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);
			}

			return context.ToList();
		}//chiude SearchRelations()


		/// <summary>
		/// A row's selection is its rowSelectionInfo entry if one exists, else allSelected if
		/// given, else whether its own state is Selected. A row is kept when its selection equals
		/// searchChecked. Example: with allSelected true, rowSelectionInfo {5: false} and
		/// searchChecked true, every row except id 5 is returned.
		/// </summary>
		private static List<RelationItem> FilterSelection(IQueryable<RelationItem> context, bool searchChecked,
			bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
		{
			List<RelationItem> relations = context.ToList();

			List<RelationItem> toRetVal = new List<RelationItem>();

			foreach(RelationItem re in relations) {
				bool sel;

				if(rowSelectionInfo.ContainsKey(re.id)) {
					sel = rowSelectionInfo[re.id];
				} else {
					if(allSelected != null)
						sel = allSelected.Value;
					else
						sel = (re.GetSelectionState() == ESelState3.Selected);//selected
				}

				if(sel == searchChecked) {
					toRetVal.Add(re);
				}

			}//chiude foreach

			return toRetVal;
		}
	}//chiude la classe

}//chiude il namespace
