/*
 * Returns one page of the stored predefined variable list as JSON for a grid. It reads the store
 * index, page number, page size, sort column and order, and four filter strings from the request.
 * Filters narrow the PreVarFVM list fetched from DataStore, and the result is sorted by a dynamic
 * LINQ expression, cut to the requested page and serialized as total, page, records and rows.
 */
namespace eXPorter2WebApplication.lpDesigner
{
    using eXPorter2Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class JsonPreVars : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            string page = Request["page"];
            string rows = Request["rows"];
            string storeIdx = Request["storeIdx"];

            int pageNr = int.Parse(page);
            int rowsNr = int.Parse(rows);
            int storeIdxNr = int.Parse(storeIdx);

            string nameDisplay = Request["nameDisplay"];
            string description = Request["description"];
            string owner = Request["owner"];
            string value = Request["value"];

            // Each filter string is split into search terms by FilterHelper, and every term must
            // match.
            string[] arrNameDisplay = FilterHelper.SplitSearchString(nameDisplay);
            string[] arrDesc = FilterHelper.SplitSearchString(description);
            string[] arrOwner = FilterHelper.SplitSearchString(owner);
            string[] arrValue = FilterHelper.SplitSearchString(value);

            this.WriteResponse(storeIdxNr, arrNameDisplay, arrDesc, arrOwner, arrValue, sidx, sord, pageNr, rowsNr);
        }

        private void WriteResponse(int storeIdx, string[] arrNameDisplay, string[] arrDesc, string[] arrOwner, string[] arrValue, string sidx, string sord, int page, int rows)
        {
            IEnumerable<eXPorter2Logic.variables.PreVarFVM> list = this.SearchPreVars(storeIdx, arrNameDisplay, arrDesc, arrOwner, arrValue);

            // Page numbers start at 1; with 23 records and 10 rows, totalPages is 3, and page 3
            // gives pageIndex 2, skips 20 and returns the last 3.
            var pageIndex = Convert.ToInt32(page) - 1;
            var pageSize = rows;
            var totalRecords = list.Count();
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // The sort name goes into a dynamic LINQ string, so only names of public instance
            // properties or fields of PreVarFVM are accepted, and anything else sorts by
            // nameDisplay.
            if (!IsSortableMember(sidx))
            {
                sidx = "nameDisplay";
            }
            // Any order other than "desc", in any letter case, becomes "asc".
            sord = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";

            var sortingSeq = string.Format("{0} {1}", sidx, sord);
            var pageListNEW = list.AsQueryable().OrderBy(sortingSeq).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // The cell order must match the grid's column order; canEdit is sent as "1" or "0",
            // and the id is sent again for the action column.
            var jsonData = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = pageListNEW.Select(row => new
                {
                    id = row.idVarPredefined,
                    cell = new string[] {
                        row.nameDisplay, row.description, row.owner, row.columnTypeStr, row.value,
                        row.canEdit ? "1" : "0", row.idVarPredefined.ToString() //actionCol
                }
                }).ToArray()
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string result = serializer.Serialize(jsonData);

            Response.Write(result);
        }

        private static bool IsSortableMember(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            // GetMember is called without IgnoreCase, so the name must match the member's case
            // exactly.
            return typeof(eXPorter2Logic.variables.PreVarFVM)
                .GetMember(name, BindingFlags.Public | BindingFlags.Instance)
                .Any(m => m is PropertyInfo || m is FieldInfo);
        }

        /// <summary>
        /// Each term adds another Where, so the terms are combined with AND: with name terms
        /// "sales" and "tax" an item must contain both, case-insensitively.
        /// </summary>
        private List<eXPorter2Logic.variables.PreVarFVM> SearchPreVars(int storeIdx, string[] arrNameDisplay, string[] arrDesc, string[] arrOwner, string[] arrValue)
        {
            eXPorter2Logic.variables.PreVarValueChanger preVarValueChanger = eXPorter2Utils.DataStore<eXPorter2Logic.variables.PreVarValueChanger>.GetFromStore(storeIdx);
            // The list is in memory, so these queries run as LINQ to Objects and only execute at
            // ToList.
            var result = preVarValueChanger.preVarFVMs.AsQueryable();

            if (arrNameDisplay != null && arrNameDisplay.Length > 0)
            {
                foreach (var nameDisplay in arrNameDisplay)
                {
                    // Each foreach iteration has its own loop variable, so every deferred Where
                    // keeps its own term.
                    result = result.Where(e => e.nameDisplay.ToLower().Contains(nameDisplay.ToLower()));
                }
            }
            if (arrDesc != null && arrDesc.Length > 0)
            {
                foreach (var desc in arrDesc)
                {
                    // Items with a null description are dropped whenever a description filter is
                    // given; the value filter below does the same for null values.
                    result = result.Where(e => e.description != null && e.description.ToLower().Contains(desc.ToLower()));
                }
            }
            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (var owner in arrOwner)
                {
                    result = result.Where(e => e.owner.ToLower().Contains(owner.ToLower()));
                }
            }
            if (arrValue != null && arrValue.Length > 0)
            {
                foreach (var value in arrValue)
                {
                    result = result.Where(e => e.value != null && e.value.ToLower().Contains(value.ToLower()));
                }
            }

            return result.ToList();
        }
    }
}
