/*
 * Serves one page of AD groups as JSON for a jqGrid request. Page_Load reads the sort, paging,
 * store index, group name filter and checkbox selection state from the request. WriteResponse
 * loads the group data stored in DataStore under that index, then filters and counts it. It sorts
 * the rows with a validated dynamic LINQ expression and writes the page together with the total
 * page count, the page number and the record count.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;

namespace eXPorter2WebApplication
{
    public partial class JsonADSyncGroups : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";

            //Parsing search parameters
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // Int32.Parse throws if page, rows or storeIdx is missing or not numeric, so the
            // request fails before any data is read.
            int page = Int32.Parse(Request["page"]);
            int rows = Int32.Parse(Request["rows"]);
            int storeIdx = Int32.Parse(Request["storeIdx"]);
            string name = Request["groupName"];
            bool? searchChecked, allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);
            string[] arrName = FilterHelper.SplitSearchString(name);

            WriteResponse(storeIdx, arrName, searchChecked, allSelected, rowSelectionInfo,
                sidx, sord, page, rows);
        }

        /// <summary>
        /// Checks sidx against the row type before it reaches dynamic LINQ. Each dot-separated
        /// segment must name a public instance property or field of the type reached so far, with
        /// case ignored. sord may be empty or one of asc, desc, ascending or descending in any
        /// case; anything else throws ArgumentException. The result is "sidx sord", for example
        /// "groupName desc".
        /// </summary>
        private static string GetSortExpression(Type rowType, string sidx, string sord)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            Type memberType = rowType;
            foreach (string part in (sidx ?? "").Trim().Split('.'))
            {
                PropertyInfo property = memberType.GetProperty(part, flags);
                FieldInfo field = property == null ? memberType.GetField(part, flags) : null;
                if (property == null && field == null)
                    throw new ArgumentException("Unknown sort column: " + sidx);
                memberType = property != null ? property.PropertyType : field.FieldType;
            }
            string order = (sord ?? "").Trim();
            if (order.Length > 0 && !new[] { "asc", "desc", "ascending", "descending" }.Contains(order, StringComparer.OrdinalIgnoreCase))
                throw new ArgumentException("Unknown sort order: " + sord);
            return String.Format("{0} {1}", sidx.Trim(), order);
        }

        private void WriteResponse(int storeIdx, string[] arrName, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo,
            string sidx, string sord, int page, int rows)
        {
            //Fetch retrieved AD Groups
            ADSyncData adsData = DataStore<ADSyncData>.GetFromStore(storeIdx);
            // A missing store entry throws instead of producing an empty grid.
            if (adsData == null)
                throw new Exception("AD sync data not found.");

            var allMyRows = adsData.SearchGroups(arrName, searchChecked, allSelected, rowSelectionInfo);

            // page is 1-based. With 23 records and rows = 10, totalPages is ceil(2.3) = 3, and
            // page 3 skips 20 rows and takes the last 3.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = allMyRows.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string sExpr = GetSortExpression(typeof(ADGroup), sidx, sord);
            // Sorting runs before Skip and Take, so the page is cut from the whole filtered set in
            // the requested order.
            List<ADGroup> rawRowList = allMyRows.AsQueryable().OrderBy(sExpr).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // Every row gets the same checkbox cell, taken from the static selectByDefault flag
            // rather than from the row. The group name serves as both the row id and the second
            // cell.
            var jsonData = new
            {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = rawRowList.Select(row => new
                {
                    id = row.groupName,
                    cell = new string[] {
                        ADSyncData.selectByDefault ? "1" : "0",
                        row.groupName        
                    }
                }).ToArray()
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string json = serializer.Serialize(jsonData);

            Response.Write(json);
        }
    }
}
