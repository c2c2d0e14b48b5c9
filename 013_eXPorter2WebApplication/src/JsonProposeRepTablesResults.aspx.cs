/*
 * Answers a jqGrid's AJAX request with one page of the proposed tables held by a TableProposer in
 * the DataStore slot named by storeIdx. Page_Load reads the grid's sort, paging, text-filter and
 * checkbox-filter parameters, then hands them to WriteResponse. WriteResponse narrows the list
 * through SearchTables, sorts and pages it, and writes jqGrid-shaped JSON. SearchTables applies
 * the text terms and, when a checked-state filter is present, passes the survivors to
 * FilterSelection. GetUrl gives the base address that the grid extends with its own parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq.Dynamic.Core;
using eXPorter2Logic.tables;
using Table = eXPorter2Logic.tables.Table;
using eXPorter2Utils;
using System.Web.Script.Serialization;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class JsonProposeRepTablesResults : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set before anything is written so the grid receives the body as JSON.
            Response.ContentType = "text/json";

            // sidx/sord from jgrid is for sorting the whole result set and not local page
            string sidx                             = Request["sidx"];
            string sord                             = Request["sord"];

            // page and rows from jgrid are for pagination and not global
            int page                                = int.Parse(Request["page"]);
            int rows                                = int.Parse(Request["rows"]);

            // Chooses which stored TableProposer supplies the rows.
            int storeIdx                            = int.Parse(Request["storeIdx"]);

            string dictTableSchema                  = Request["dictTableSchema"];
            string dictTableDesc                    = Request["dictTableDesc"];
            string related                          = Request["related"];

            
            bool? allSelected;
            Dictionary<int, bool> rowSelectionInfo;
            bool? searchChecked;
            // A null searchChecked means no filter on the checkbox column; allSelected and
            // rowSelectionInfo are used only by FilterSelection to decide each row's effective
            // selection.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            // Each term produced here becomes a separate filter in SearchTables, so all terms must
            // match.
            string[] arrDictTableSchema             = FilterHelper.SplitSearchString(dictTableSchema);
            string[] arrDictTableDesc               = FilterHelper.SplitSearchString(dictTableDesc);
            string[] arrRelated                     = FilterHelper.SplitSearchString(related);

            WriteResponse(storeIdx, arrDictTableSchema, arrDictTableDesc, arrRelated, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        /// <summary>
        /// Carries only storeIdx; storeIdx 5 gives "JsonProposeRepTablesResults.aspx?storeIdx=5",
        /// and the grid adds its own paging and search arguments.
        /// </summary>
        public static string GetUrl(int storeIdx)
        {
            string jsonUrl = string.Format("JsonProposeRepTablesResults.aspx?storeIdx={0}", storeIdx);
            return jsonUrl;
        }

        


        private void WriteResponse(int                      storeIdx, 
                                   string[]                 arrDictTableSchema,
                                   string[]                 arrDictTableDesc,
                                   string[]                 arrRelated, 
                                   bool?                    searchChecked,
                                   bool?                    allSelected, 
                                   Dictionary<int, bool>    rowSelectionInfo,
                                   string                   sidx, 
                                   string                   sord, 
                                   int                      page, 
                                   int                      rows
                                   )
        {
            // get service and request all tables
            TableProposer proposer = DataStore<TableProposer>.GetFromStore(storeIdx);
            // The proposer's in-memory list is filtered, sorted and paged by LINQ over objects.
            List<Table> newTables = proposer.newTables;


            // apply filtering
            var itemsToDisplay = SearchTables(newTables, arrDictTableSchema, arrDictTableDesc, arrRelated, searchChecked, allSelected, rowSelectionInfo);


            // get info from request // sort
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = itemsToDisplay.Count();
            // The count is taken after filtering; 45 records at 20 rows gives 2.25, rounded up to
            // 3 pages, and 0 records gives 0 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // apply sorting params
            string sortMethod = JsonProposeRepTablesSummary.BuildOrdering(typeof(Table), sidx, sord);


            // apply sorting and pagination params
            var paginatedItems =
                from row in itemsToDisplay.AsQueryable().OrderBy(sortMethod).Skip(pageIndex * pageSize).Take(pageSize).ToList()
                select new { id   = row.idDictTable,
                             cell = new string[]{
                                        ((int)row.GetSelectionState()).ToString(),
                                        row.idDictTable.ToString(),
                                        row.dictTableSchema,
                                        row.dictTableName,
                                        row.related,
                            }, };
                  
            // The total/page/records/rows names and the cell order (selection state as an int, id,
            // schema, name, related) must match the grid's column model on the client.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = paginatedItems.ToArray()
            };

            var jsonSerializer = new JavaScriptSerializer();

            string data = jsonSerializer.Serialize(jsonData);

            // The serialized JSON is the whole response body.
            Response.Write(data);
        }


        /// <summary>
        /// Every term narrows the set, so terms are combined with AND both within one field and
        /// across fields; matching is a case-insensitive substring test, with "ord" matching
        /// "Orders".
        /// </summary>
        public static List<Table> SearchTables( List<Table> newTables, 
                                                string[]     arrDictTableSchema,
                                                string[]     arrDictTableDesc,
                                                string[]     arrRelated,
                                                bool?        searchChecked,
                                                bool?        allSelected,
                                                Dictionary<int, bool> rowSelectionInfo)
        {
            // Wrapping the list as IQueryable lets the Where calls chain lazily; nothing is
            // evaluated until ToList.
            var context = newTables.AsQueryable();

            if (arrDictTableSchema != null && arrDictTableSchema.Length > 0)
            {
                foreach (string dictTableSchema in arrDictTableSchema)
                {
                    // Each lambda captures its own loop term, because a C# foreach variable is
                    // fresh on each iteration; tables with a null schema are excluded.
                    context = context.Where(e => e.dictTableSchema                      != null && 
                                                 e.dictTableSchema.ToLower().Contains(dictTableSchema.ToLower()));
                }
            }

            if (arrDictTableDesc != null && arrDictTableDesc.Length > 0)
            {
                foreach (string dictTableDesc in arrDictTableDesc)
                {
                    // Description terms use the same case-insensitive substring test.
                    context = context.Where(e => e.dictTableDesc.ToLower().Contains(dictTableDesc.ToLower()));
                }
            }

            if (arrRelated != null && arrRelated.Length > 0)
            {
                foreach (string related in arrRelated)
                {
                    context = context.Where(e => e.related.ToLower().Contains(related.ToLower()));
                }
            }

            // The checkbox filter runs last, on rows already narrowed by text.
            if (searchChecked != null)
            {
                return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);
            }

            // With no checkbox filter, every text match is returned.
            return context.ToList();
        }

        
        



        /// <summary>
        /// Effective selection follows a precedence order: an explicit per-row entry, then
        /// allSelected, then the table's own state. With allSelected true and rowSelectionInfo {7:
        /// false}, table 7 counts as unselected and all others as selected, so searchChecked true
        /// returns every row except 7.
        /// </summary>
        private static List<Table> FilterSelection(IQueryable<Table>       context, 
                                                   bool                    searchChecked,
                                                   bool?                   allSelected,
                                                   Dictionary<int, bool>   rowSelectionInfo)
        {
            // Materializes the filtered query once before iterating.
            var inputTables = context.ToList();
            var resultTables = new List<Table>();
            foreach (var table in inputTables)
            {
                var isSelected = false;
                // rowSelectionInfo is dereferenced without a null test, so the caller must pass a
                // dictionary.
                if (rowSelectionInfo.ContainsKey(table.idDictTable))
                {
                    isSelected = rowSelectionInfo[table.idDictTable];
                }
                else if (allSelected != null)
                {
                    isSelected = allSelected.Value;
                }
                else
                {
                    var selState = table.GetSelectionState();
                    // Only SELECTED counts; any other ESelState3 value is treated as unselected.
                    isSelected = selState == ESelState3.SELECTED;
                }

                // Keeps rows whose effective selection equals the requested checked state.
                if (isSelected == searchChecked)
                {
                    resultTables.Add(table);
                }
            }

            // Input order is preserved; WriteResponse applies the sort afterwards.
            return resultTables;
        }
    }
}
