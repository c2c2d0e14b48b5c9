/*
 * Answers jqGrid requests for the users found by an AD sync and returns one page as JSON.
 * Page_Load reads paging, sorting, and the name, login and email filters from the request, and
 * gets the checkbox search state through JqGridHelper. WriteResponse looks up the sync result in
 * DataStore by storeIdx, then filters, counts, sorts, pages and serializes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System.Web.Script.Serialization;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication {
    public partial class JsonADSyncUsers : System.Web.UI.Page {

        protected void Page_Load(object sender, EventArgs e) {
            Response.ContentType = "text/json";

            // The index of the first column is 0.
            string sidx = Request["sidx"];
            string sord = Request["sord"];

            // Jqgrid page numbers are 1-based but we sever them 0-based
            int page = int.Parse(Request["page"]) ;
            // int.Parse throws when page, rows or storeIdx is missing or not numeric.
            int rows = int.Parse(Request["rows"]);
            int storeIdx = int.Parse(Request["storeIdx"]);

            string reqName = Request["name"];
            string reqLogin = Request["login"]; 
            string reqEmail = Request["email"]; 

            bool? searchChecked, allSelected; Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

            string[] arrName = FilterHelper.SplitSearchString(reqName);
            string[] arrLogin = FilterHelper.SplitSearchString(reqLogin);
            string[] arrEmail = FilterHelper.SplitSearchString(reqEmail);

            WriteResponse(storeIdx, arrName, arrLogin, arrEmail, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
        }

        private void WriteResponse(
            int storeIdx, string[] arrName, string[] arrLogin, string[] arrEmail, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, 
            string sidx, string sord, int page, int rows) {

            ADSyncData data = DataStore<ADSyncData>.GetFromStore(storeIdx);
            // A missing store entry, for example an expired or wrong storeIdx, fails the request.
            if(data == null) {
                throw new Exception("AD sync data not found.");
            }

            IEnumerable<ADUser> users = data.SearchUsers(arrName, arrLogin, arrEmail, searchChecked, allSelected, rowSelectionInfo);

            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // The count is taken on the filtered set before paging. For example, 45 users with
            // rows=20 give ceil(2.25)=3 pages.
            int totalRecords = users.Count();
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string orderBy = GetOrderBy(sidx, sord);
            // Sorting comes before Skip and Take so that all pages follow one order. Page 2 with
            // rows=20 skips 20 users and takes the next 20.
            List<ADUser> rows_pg = users.AsQueryable().OrderBy(orderBy).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // Field names follow jqGrid's JSON reader: total pages, the current page, the record
            // count, and rows. Each row has an id (the user name) and cells in column order, the
            // first cell being the checkbox flag.
            var jsonData = new {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = rows_pg.Select(row => new {
                    id = row.name,

                    cell = new string[] {
                         ADSyncData.selectByDefault ?  "1" : "0",
                         row.name, row.login, row.email
                    }
                }).ToArray()
            };

            JavaScriptSerializer js = new JavaScriptSerializer();
            string json = js.Serialize(jsonData);
            Response.Write(json);
        }

        /// <summary>
        /// Accepts sidx only when it names a public instance property or field of ADUser, ignoring
        /// case, so only a member name reaches the dynamic OrderBy text; anything else throws
        /// ArgumentException. A sord of "desc" or "descending" in any case sorts descending, and
        /// anything else, including null, sorts ascending. Example: ("login", "DESC") gives "login
        /// desc".
        /// </summary>
        private static string GetOrderBy(string sidx, string sord) {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            if (string.IsNullOrEmpty(sidx)
                || (typeof(ADUser).GetProperty(sidx, flags) == null && typeof(ADUser).GetField(sidx, flags) == null)) {
                throw new ArgumentException("Invalid sort column.");
            }
            bool desc = string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase)
                || string.Equals(sord, "descending", StringComparison.OrdinalIgnoreCase);
            return sidx + (desc ? " desc" : " asc");
        }
    }
}
