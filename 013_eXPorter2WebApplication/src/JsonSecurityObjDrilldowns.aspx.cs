/*
 * Page that answers a grid data request with JSON instead of HTML. It reads paging, sorting and
 * Name/Owner filter values, fetches the matching drilldowns and writes one page of them. Page_Load
 * only parses the input. WriteResponse counts the filtered set, validates the sort through
 * BuildOrderBy, then sorts, pages and serializes rows of name, owner, creation day and id.
 */
using System;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public partial class JsonSecurityObjDrilldowns : System.Web.UI.Page
    {
        #region PAGE ==================================
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // page and rows are required; a missing or non-numeric value makes int.Parse throw,
            // and no JSON is written.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);
            
            string strName = Request["Name"];
            string strOwner = Request["Owner"];
            
            string[] arrName = FilterHelper.SplitSearchString(strName);
            string[] arrOwner = FilterHelper.SplitSearchString(strOwner);
            
            WriteResponse(arrName, arrOwner, sidx, sord, page, rows);
        }
        #endregion PAGE

        /* Private functions ------------------------ */
        #region PRIVATE FUNCTIONS ==============================================

        #region WriteResponse
        private void WriteResponse(string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows)
        {
            RepoSecurity repo = new RepoSecurity();
            var tables = repo.SearchAllDrilldowns(arrName, arrOwner);

            //PAGING-----------------------
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            // The count covers the whole filtered query before paging, so records and total
            // describe all matches, not just this page.
            int totalRecords = tables.Count();
            // Example: 45 matches with rows=20 give 45/20 = 2.25, which rounds up to 3 pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);
            //-----------------------------

            //SORTING-----------------------
            string order_by = BuildOrderBy(tables.ElementType, sidx, sord);
            //-----------------------------

            var rowsQ = tables.OrderBy(order_by).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // Each row carries the id as Key. Value holds name, owner, creation date as
            // year-month-day, and the id again as text.
            var jsonData = new
            {
                total = totalPages, //total pages
                page = page, //page index
                records = totalRecords, //total records
                rows = rowsQ.Select(row => new
                {
                    Key = row.IDDrilldown,
                    Value = new string[]
                    { 
                        row.Name,
                        row.Owner,
                        row.DateCreated.ToString("yyyy-MM-dd"),
                        row.IDDrilldown.ToString()
                    }
                }).ToArray()
            };

            var jsSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string result = jsSerializer.Serialize(jsonData);
            Response.Write(result);
        }
        #endregion WriteResponse

        /// <summary>
        /// Builds the Dynamic LINQ ordering text. The column must name a public instance property
        /// or field of the row type, matched ignoring case, and the direction must be empty, asc or
        /// desc; anything else throws ArgumentException. Example: sidx "name" with sord "DESC"
        /// gives "name DESC".
        /// </summary>
        private static string BuildOrderBy(Type elementType, string sidx, string sord)
        {
            string column = (sidx ?? string.Empty).Trim();
            string direction = (sord ?? string.Empty).Trim();
            BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
            bool knownColumn = column.Length > 0 && (elementType.GetProperty(column, flags) != null || elementType.GetField(column, flags) != null);
            bool knownDirection = direction.Length == 0
                || direction.Equals("asc", StringComparison.OrdinalIgnoreCase)
                || direction.Equals("desc", StringComparison.OrdinalIgnoreCase);
            if (!knownColumn || !knownDirection)
            {
                throw new ArgumentException("Invalid sort parameters.");
            }
            return String.Format("{0} {1}", column, direction);
        }

        #endregion
    }
}
