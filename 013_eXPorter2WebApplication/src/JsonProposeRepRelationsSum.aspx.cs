/*
 * Serves one page of proposed relations as JSON for a jqGrid. The load handler reads paging,
 * sorting, per-column search terms and checkbox selection state from the request. WriteResponse
 * fetches the relation proposer kept in the data store under storeIdx and passes its table links
 * to SearchRelations. SearchRelations builds a de-duplicated list of relation details from the
 * selected route of each selected link, then narrows it by the search terms and, when asked, by
 * checked state. WriteResponse then counts the result, sorts it if the sort field is a member of
 * RelationItem, cuts out the requested page and serializes it in the total/page/records/rows
 * shape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Configuration;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Logic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using eXPorter2Utils;
using eXPorter2DataRepo;
using eXPorter2DataAccess;
using Microsoft.Win32.TaskScheduler;
using eXPorter2Configuration;
using eXPorter2Logic.relations;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class JsonProposeRepRelationsSum : System.Web.UI.Page
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page, rows and storeIdx are parsed with int.Parse, so a missing or non-numeric value
            // throws before any output is written.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);
            int storeIdx = int.Parse(Request["storeIdx"]);

            string searchTableSchema1 = Request["tableSchema1"];
            string searchTableDesc1 = Request["tableDesc1"];
            string searchColumn1 = Request["column1"];

            string searchTableSchema2 = Request["tableSchema2"];
            string searchTableDesc2 = Request["tableDesc2"];
            string searchColumn2 = Request["column2"];

            bool? searchChecked;
            bool? allSelected;
            Dictionary<int, bool> rowSelectionInfo;
            // These three outputs feed FilterSelection. searchChecked turns the checked filter on;
            // allSelected and rowSelectionInfo decide each row's checked state.
            eXPorter2WebApplication.WebLogic.JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            // Each search box is split into terms, and SearchRelations applies each term as a
            // separate filter.
            string[] arrTableSchema1 = FilterHelper.SplitSearchString(searchTableSchema1);
            string[] arrTableDesc1 = FilterHelper.SplitSearchString(searchTableDesc1);
            string[] arrColumn1 = FilterHelper.SplitSearchString(searchColumn1);

            string[] arrTableSchema2 = FilterHelper.SplitSearchString(searchTableSchema2);
            string[] arrTableDesc2 = FilterHelper.SplitSearchString(searchTableDesc2);
            string[] arrColumn2 = FilterHelper.SplitSearchString(searchColumn2);

			//Write Response
			WriteResponse(storeIdx, arrTableSchema1, arrTableDesc1, arrColumn1, arrTableSchema2, arrTableDesc2, arrColumn2, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        public static string GetUrl(int storeIdx)
        {
            return string.Format("JsonProposeRepRelationsSum.aspx?storeIdx={0}", storeIdx);
        }

        private void WriteResponse(int storeIdx, string[] arrTableSchema1, string[] arrTableDesc1, string[] arrColumn1, string[] arrTableSchema2, string[] arrTableDesc2, string[] arrColumn2, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo,
            string sidx, string sord, int page, int rows)
        {
            // The proposer's table links, with their selected routes, are the source of every row
            // returned.
            eXPorter2Logic.relations.RelationProposer tablesProposer = eXPorter2Utils.DataStore<eXPorter2Logic.relations.RelationProposer>.GetFromStore(storeIdx);
            List<TableLink> tableLinks = tablesProposer.tableLinks;

            IEnumerable<RelationItem> context = SearchRelations(tableLinks, arrTableSchema1, arrTableDesc1, arrColumn1, arrTableSchema2, arrTableDesc2, arrColumn2, searchChecked, allSelected, rowSelectionInfo);
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = context.Count();
            // Example: 45 matching records with rows=20 give 45/20 = 2.25, rounded up to 3 pages.
            // Then page=3 skips 40 records and takes the last 5.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            IQueryable<RelationItem> ordered = context.AsQueryable<RelationItem>();
            // Only a name that matches a public instance property or field of RelationItem reaches
            // the dynamic OrderBy expression. Any other sidx leaves the search order unchanged,
            // and any sord other than desc sorts ascending.
            if (IsSortableMember(sidx))
            {
                string direction = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
                string orderExpression = string.Format("{0} {1}", sidx, direction);
                ordered = ordered.OrderBy(orderExpression);
            }

            var data = ordered.Skip(pageIndex * pageSize).Take(pageSize);

            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in data
                        select new
                        {
                            // i is the row id. cell is positional, so its order fixes which column
                            // each value lands in. Adding string.Empty turns a null schema into an
                            // empty string.
                            i = row.id,
                            cell = new string[] {
                                ((int)row.GetSelectionState()).ToString(),
                                row.id.ToString(),
                                row.tableSchema1 + string.Empty,
                                row.tableDesc1,
                                row.column1,
                                row.relOperator,
                                row.tableSchema2 + string.Empty,
                                row.tableDesc2,
                                row.column2,
                                row.relJoin,
                                row.existsInReport ? "1" : "0"
                            }
                        }).ToArray()
            };
            JavaScriptSerializer ser = new JavaScriptSerializer();
            string s = ser.Serialize(jsonData);
            Response.Write(s);
        }

        private static bool IsSortableMember(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            // IgnoreCase lets a sidx such as TableDesc1 match the member tableDesc1.
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            return typeof(RelationItem).GetProperty(name, flags) != null || typeof(RelationItem).GetField(name, flags) != null;
        }

        public static List<RelationItem> SearchRelations(List<TableLink> tableLinks, string[] arrTableSchema1, string[] arrTableDesc1, string[] arrColumn1, string[] arrTableSchema2, string[] arrTableDesc2, string[] arrColumn2, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            // Filters run on the de-duplicated list, so a relation shared by several routes
            // appears only once.
            List<RelationItem> relations = GetUniqueRelationsInSelectedRoutes(tableLinks);

            IQueryable<RelationItem> context = relations.AsQueryable();

            if (arrTableSchema1 != null && arrTableSchema1.Length > 0)
            {
                foreach (string arrTableSchema1Item in arrTableSchema1)
                {
                    // Terms are ANDed: each pass keeps rows whose schema contains the term,
                    // ignoring case. For example, the terms dbo and sales keep a row with schema
                    // dbo_sales but drop a row with schema dbo. Any schema term drops rows whose
                    // schema is null.
                    context = context.Where(e => e.tableSchema1 != null && e.tableSchema1.ToLower().Contains(arrTableSchema1Item.ToLower()));
                }
            }

            if (arrTableDesc1 != null && arrTableDesc1.Length > 0)
            {
                foreach (string table1 in arrTableDesc1)
                {
                    // Description and column terms are ANDed in the same way, by case-insensitive
                    // substring match.
                    context = context.Where(e => e.tableDesc1.ToLower().Contains(table1.ToLower()));
                }
            }

            if (arrColumn1 != null && arrColumn1.Length > 0)
            {
                foreach (string column1 in arrColumn1)
                {
                    context = context.Where(e => e.column1.ToLower().Contains(column1.ToLower()));
                }
            }

            if (arrTableSchema2 != null && arrTableSchema2.Length > 0)
            {
                foreach (string arrTableSchema2Item in arrTableSchema2)
                {
                    context = context.Where(e => e.tableSchema2 != null && e.tableSchema2.ToLower().Contains(arrTableSchema2Item.ToLower()));
                }
            }

            if (arrTableDesc2 != null && arrTableDesc2.Length > 0)
            {
                foreach (string table2 in arrTableDesc2)
                {
                    context = context.Where(e => e.tableDesc2.ToLower().Contains(table2.ToLower()));
                }
            }

            if (arrColumn2 != null && arrColumn2.Length > 0)
            {
                foreach (string column2 in arrColumn2)
                {
                    context = context.Where(e => e.column2.ToLower().Contains(column2.ToLower()));
                }
            }

            // The checked filter comes last because it needs each row's resolved selection state,
            // which FilterSelection works out in memory.
            if (searchChecked.HasValue)
                return FilterSelection(context, searchChecked.Value, allSelected, rowSelectionInfo);

            return context.ToList();
        }

        public static List<RelationItem> GetUniqueRelationsInSelectedRoutes(List<TableLink> tableLinks)
        {
            //Erroneously, sometimes RelationDetails are selected more than once when preselecting
            //a relation by mistake while actually, only the latest route should have relation details selected.

            foreach (TableLink tableLink in tableLinks)
            {
                // Pass one clears selectedGlobally on every relation detail of every selected
                // route, so no flag remains set before pass two computes the flags again.
                if (!tableLink.selected)
                    continue;

                Route selectedRoute = tableLink.selectedRoute;

                //reset global flags
                List<Relation> selectedRelations = selectedRoute.relations;
                foreach (Relation relation in selectedRelations)
                {
                    foreach (RelationDetails relationDetails in relation.relationDetailsList)
                    {
                        relationDetails.selectedGlobally = false;
                    }
                }
            }

            foreach (TableLink tableLink in tableLinks)
            {
                if (!tableLink.selected)
                    continue;

                Route selectedRoute = tableLink.selectedRoute;

                //Complete reset global flags IF relation details selected using the route
                List<Relation> selectedRelations = selectedRoute.relations;
                foreach (Relation relation in selectedRelations)
                {
                    foreach (RelationDetails relationDetails in relation.relationDetailsList)
                    {
                        // The flag is ORed across links, so a detail shared by two routes stays
                        // selected if either route selects it. This relies on pass one having
                        // cleared every flag first.
                        relationDetails.selectedGlobally = relationDetails.selectedGlobally || selectedRoute.IsRelationDetailsSelected(relationDetails);
                    }
                }
            }

            List<RelationItem> relationsUnique = new List<RelationItem>();
            foreach (TableLink tableLink in tableLinks)
            {
                if (!tableLink.selected)
                    continue;

                Route selectedRoute = tableLink.selectedRoute;

                // Each selected route's items are added unless one with the same id is already in
                // the list, so the first link's item wins. For example, id 7 found under links A
                // and B is added once, from A.
                List<RelationItem> selectedRelationDetails = RelationItem.CreateList(selectedRoute, true);
                foreach (RelationItem relationItem in selectedRelationDetails)
                {
                    //check if in list already
                    if(relationsUnique.Where(r => r.id == relationItem.id).Count() == 0)
                        relationsUnique.Add(relationItem);
                }
            }

            return relationsUnique;
        }

        private static List<RelationItem> FilterSelection(IQueryable<RelationItem> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            // The query is materialised first so that the per-row lookups run in memory.
            List<RelationItem> result0 = context.ToList();

            List<RelationItem> result = new List<RelationItem>();
            foreach (RelationItem r in result0)
            {
                bool isSelected;
                // A row's state comes first from its own entry in rowSelectionInfo, then from
                // allSelected, then from its stored state. Example: with allSelected=true and
                // rowSelectionInfo {5:false}, row 5 counts as unchecked and every other row as
                // checked. rowSelectionInfo must not be null here.
                if (rowSelectionInfo.ContainsKey(r.id))
                    isSelected = rowSelectionInfo[r.id];
                else if (allSelected != null)
                    isSelected = allSelected.Value;
                else
                    isSelected = r.GetSelectionState() == ESelState3.Checked;

                // A row is kept when its state equals the requested one, so searchChecked=false
                // returns the unchecked rows.
                if (isSelected == searchChecked)
                {
                    result.Add(r);
                }
            }
            return result;
        }
    }
}
