/*
 * Answers a jqGrid data request with one page of proposed relations as JSON. Page_Load reads
 * paging, sorting, filter and checkbox-selection values from the request and splits each filter
 * into search terms. WriteResponse filters the list from
 * DictProposeRelations.LastDictRelationProposals through DictRelationProposal.Search, then sorts
 * it with a Dynamic LINQ order string and cuts out the requested page. It then writes total pages,
 * current page, record count and row cells. GetSortMember limits the sort column to a real public
 * field or property of DictRelationProposal.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Reflection;
using eXPorter2WebApplication.WebLogic;
using eXPorter2DataRepo.models;
using System.Web.Script.Serialization;

namespace eXPorter2WebApplication
{
    public class JsonProposedRelations : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Marks the body as JSON; WriteResponse writes the serialized object directly to the
            // response.
            Response.ContentType = "text/json";

            // Get the index sent by the jqGrid
            string sidx = Request["sidx"];
            // Get the order the jqGrid wants
            string sord = Request["sord"];
            // Get the page the jqGrid wants
            int pageIndex = int.Parse(Request["page"]);
            // Get the number of rows per page
            int pageSize = int.Parse(Request["rows"]);

            string primarySchemaNames = Request["primarySchemaName"];
            string primaryTableNames = Request["primaryTableName"];
            string primaryColumnNames = Request["primaryColumnName"];
            string secondarySchemaNames = Request["secondarySchemaName"];
            string secondaryTableNames = Request["secondaryTableName"];
            string secondaryColumnNames = Request["secondaryColumnName"];

            bool? searchChecked;
            bool? allSelected;
            Dictionary<int, bool> rowSelectionInfo;
            // Reads the search-by-checked flag and the grid's checkbox state from the request; all
            // three are passed to Search unchanged.
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            // Each filter string becomes an array of search terms. The six arrays are positional,
            // primary schema, table and column first, then the secondary ones.
            string[] arrSchema1 = eXPorter2Common.FilterHelper.SplitSearchString(primarySchemaNames);
            string[] arrTable1 = eXPorter2Common.FilterHelper.SplitSearchString(primaryTableNames);
            string[] arrColumn1 = eXPorter2Common.FilterHelper.SplitSearchString(primaryColumnNames);
            string[] arrSchema2 = eXPorter2Common.FilterHelper.SplitSearchString(secondarySchemaNames);
            string[] arrTable2 = eXPorter2Common.FilterHelper.SplitSearchString(secondaryTableNames);
            string[] arrColumn2 = eXPorter2Common.FilterHelper.SplitSearchString(secondaryColumnNames);

            // -------------- Fetch data ------------------

            WriteResponse(arrSchema1, arrTable1, arrColumn1, arrSchema2, arrTable2, arrColumn2, searchChecked, allSelected, rowSelectionInfo, sidx, sord, pageIndex, pageSize);
        }

        private void WriteResponse(string[] arrSchema1,
           string[] arrTable1,
           string[] arrColumn1,
           string[] arrSchema2,
           string[] arrTable2,
           string[] arrColumn2,
           bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo,
           string sidx, string sord, int page, int rows)
        {
            // --------------- Get data -------------

            RepoSecurity repoSecurity = new RepoSecurity();

            List<eXPorter2Common.DictRelationProposal> lastDictRelationProposals = DictProposeRelations.LastDictRelationProposals;
            IEnumerable<eXPorter2Common.DictRelationProposal> proposals = eXPorter2Common.DictRelationProposal.Search(
                lastDictRelationProposals,
                arrSchema1, arrTable1, arrColumn1, arrSchema2, arrTable2, arrColumn2,
                searchChecked, allSelected, rowSelectionInfo);

            // -------------- Sorting stuff -------------

            // Calculate the record index
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = proposals.Count();
            // Rounds up so that a partly filled last page counts. For example, 45 matching
            // proposals at 20 rows give Ceiling(2.25) = 3 pages, and requesting page 3 skips
            // (3-1)*20 = 40 and takes the remaining 5.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // Construct the OrderBy on the searched data
            string sortDirection = String.Equals((sord ?? String.Empty).Trim(), "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            // Any sord other than "desc" (trimmed, case-insensitive) sorts ascending. For example,
            // sidx "PRIMARYTABLENAME" with sord "DESC" gives "primaryTableName desc".
            string orderBy = String.Format("{0} {1}", GetSortMember(sidx), sortDirection);
            // Sorting happens before Skip and Take, so each page is a slice of the sorted sequence
            // rather than of the search order.
            List<eXPorter2Common.DictRelationProposal> proposalsToReturn = proposals.AsQueryable()
                .OrderBy(orderBy).Skip(pageIndex*pageSize).Take(pageSize).ToList();

            // defSelected is read once and used for every selectable row of this page.
            string strDefSelected = eXPorter2Common.DictRelationProposal.defSelected ? "1" : "0";

            // Must prepare all data into a string array. 
            // Sometimes some column has numeric value, and other null value. This 
            // cause bad error when formatting data 
            var primitiveData = from record in proposalsToReturn select new
            {
                // Each row carries its index plus a string cell array. The first cell is "-2" when
                // the relation already exists, otherwise "-1" when it cannot be used, otherwise
                // the default-selected flag "1" or "0". alreadyExists wins even when
                // canUseRelation is also true.
                record.index,
                cell = new string[] 
                {
                    record.alreadyExists ? "-2" : record.canUseRelation ? strDefSelected : "-1",
                    record.index.ToString(),
                    record.primarySchemaName, record.primaryTableName, record.primaryColumnName,
                    record.secondarySchemaName, record.secondaryTableName, record.secondaryColumnName
                }
            };

            // Return data as JSON
            var objectData = new { total = totalPages, page = page, records = totalRecords, data = primitiveData.ToArray() };
            // The JSON keys are total, page, records and data; page echoes the requested number as
            // received.
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            String strData = serializer.Serialize(objectData);
            Response.Write(strData);
        }

        private static string GetSortMember(string sidx)
        {
            // The lookup ignores case and matches only public instance fields and properties, so
            // "Index" and "index" both resolve to the declared member.
            MemberInfo[] members = typeof(eXPorter2Common.DictRelationProposal).GetMember(
                (sidx ?? String.Empty).Trim(),
                MemberTypes.Property | MemberTypes.Field,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            // An empty, blank or unknown sidx throws ArgumentException, so no unmatched text is
            // put into the OrderBy string.
            if (members.Length == 0)
            {
                throw new ArgumentException("Unknown sort column.", "sidx");
            }
            // Returns the declared spelling. If case-insensitive matching finds several members,
            // the first one returned by GetMember is used.
            return members[0].Name;
        }
    }
}
