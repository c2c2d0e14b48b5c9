/*
 * Serves one page of the tables held by the RelationProposer stored in a DataStore under storeIdx,
 * as JSON for a checkbox grid. Page_Load reads the paging and sort values, the schema and
 * description filter texts, and the checkbox search state parsed by JqGridHelper.
 * SearchReportItems narrows addedTables by the filter terms and, when a checked state is searched,
 * by FilterSelection. WriteResponse sorts the result with BuildOrderBy, cuts out the requested
 * page and writes it out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using System.Data;
using System.Reflection;
using eXPorter2Logic.relations;


namespace eXPorter2WebApplication
{
    public class JsonProposeRepRelations : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);

            // storeIdx picks the stored RelationProposer; like page and rows it is required, and
            // int.Parse throws if it is missing or not numeric.
            int storeIdx = int.Parse(Request["storeIdx"]);
            string global_dictTableSchema = Request["dictTableSchema"];
            string global_dictTableDesc = Request["dictTableDesc"];

            bool? global_searchChecked;
            bool? global_allSelected;
            Dictionary<int, bool> rowSelectionInfo;
            // Fills searchChecked, allSelected and rowSelectionInfo from the request; they are
            // passed on to SearchReportItems unchanged.
            WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out global_searchChecked, out global_allSelected, out rowSelectionInfo);

            string[] arrDictTableSchema = eXPorter2Common.FilterHelper.SplitSearchString(global_dictTableSchema);
            string[] arrDictTableDesc = eXPorter2Common.FilterHelper.SplitSearchString(global_dictTableDesc);

            WriteResponse(storeIdx, arrDictTableSchema, arrDictTableDesc, global_searchChecked, global_allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        /// <summary>
        /// The storeIdx put in the query string is what Page_Load reads back to find the same
        /// RelationProposer.
        /// </summary>
        public static string GetUrl(int storeIdx)
        {
            return string.Format("JsonProposeRepRelations.aspx?storeIdx={0}", storeIdx);
        }

        private void WriteResponse(int storeIdx, string[] arrDictTableSchema, string[] arrDictTableDesc, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
        {
            var dt = SearchReportItems(storeIdx, arrDictTableSchema, arrDictTableDesc, searchChecked, allSelected, rowSelectionInfo);

            // Converts the 1-based page to a 0-based offset, so page 2 with 10 rows skips 10
            // records; total pages round up, so 21 records at 10 rows give 3 pages.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = dt.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string orderBy = BuildOrderBy(typeof(Table), sidx, sord);
            var rowList = dt.AsQueryable().OrderBy(orderBy).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The row id is idDictTable rather than a position, so it names the same table on
            // every page. The first cell shows the table's own selected flag as "1" or "0", not
            // the choice held in rowSelectionInfo, and a null schema goes out as an empty string.
            var data = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = rowList.Select(row => new
                {
                    id = row.idDictTable,
                    cell = new object[]
                        {
                            (row.selected == true)? "1" : "0",
                            row.idDictTable.ToString(),
                            row.dictTableSchema ?? "",
                            row.dictTableDesc,
                            row.repTableDesc
                        }
                }).ToArray()
            };

            JavaScriptSerializer jSearializer = new JavaScriptSerializer();
            string strjson = jSearializer.Serialize(data);
            Response.Write(strjson);
        }

        /// <summary>
        /// Each schema term adds a Where, so all terms must appear in dictTableSchema, compared
        /// after ToLower on both sides, and tables with no schema drop out once any schema term is
        /// given; description terms work the same way on dictTableDesc. Only when searchChecked has
        /// a value is the list cut down further by FilterSelection; otherwise the filtered list is
        /// returned as is.
        /// </summary>
        public static List<Table> SearchReportItems(int storeIdx, string[] arrDictTableSchema, string[] arrDictTableDesc, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            RelationProposer rp = eXPorter2Utils.DataStore<RelationProposer>.GetFromStore(storeIdx);
            List<Table> originalData = rp.addedTables;
            var context = originalData.AsQueryable();
            
            if (arrDictTableSchema != null && arrDictTableSchema.Length > 0)
            {
                foreach (string dictTableSchema in arrDictTableSchema)
                {
                    context = context.Where(e => e.dictTableSchema != null && e.dictTableSchema.ToLower().Contains(dictTableSchema.ToLower()));
                }
            }
            if (arrDictTableDesc != null && arrDictTableDesc.Length > 0)
            {
                foreach (string dictTableDesc in arrDictTableDesc)
                {
                    context = context.Where(e => e.dictTableDesc.ToLower().Contains(dictTableDesc.ToLower()));
                }
            }

            if( searchChecked != null)
            {
                return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);
            }
            else
            {
                return context.ToList();
            }

        }

        /// <summary>
        /// sidx must name a public instance property or field of Table, matched case-insensitively,
        /// and sord must be asc, desc or empty, else ArgumentException; the member's declared name
        /// and the trimmed direction form the ordering string.
        /// </summary>
        private static string BuildOrderBy(Type rowType, string sidx, string sord)
        {
            string column = (sidx ?? string.Empty).Trim();
            MemberInfo member = (MemberInfo)rowType.GetProperty(column, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
                ?? rowType.GetField(column, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (column.Length == 0 || member == null)
                throw new ArgumentException("Invalid sort column.", "sidx");
            string direction = (sord ?? string.Empty).Trim();
            if (direction.Length > 0
                && !direction.Equals("asc", StringComparison.OrdinalIgnoreCase)
                && !direction.Equals("desc", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid sort order.", "sord");
            return string.Format("{0} {1}", member.Name, direction);
        }

        /// <summary>
        /// Keeps only the rows whose effective selection equals searchChecked. For example with
        /// rowSelectionInfo {5: false}, allSelected true and searchChecked true, table 5 is dropped
        /// and every other table is kept; with allSelected null the others are kept only if their
        /// own selected is true.
        /// </summary>
        private static List<Table> FilterSelection(IQueryable<Table> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            List<Table> origData = context.ToList();
            List<Table> newFilteredData = new List<Table>();
            foreach (Table row in origData)
            {
                bool selected;
                // An explicit choice for a row wins; otherwise the select-all state applies, and
                // with neither a row keeps its own selected value.
                if (rowSelectionInfo.ContainsKey(row.idDictTable))
                {
                    selected = rowSelectionInfo[row.idDictTable];
                }
                else if (allSelected != null)
                {
                    selected = allSelected.Value;
                }
                else selected = row.selected;

                if (selected == searchChecked)
                {
                    newFilteredData.Add(row);
                }
            }

            return newFilteredData;
        }
        
    }
}
