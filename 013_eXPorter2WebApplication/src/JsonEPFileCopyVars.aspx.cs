/*
 * Serves one page of variables as JSON for a grid that sends sidx, sord, page and rows. Page_Load
 * splits the identifier and description filter texts into terms. WriteResponse calls Search to get
 * the current report's variables narrowed by those terms and turns them into CVariableFVM rows. It
 * then sorts them by a column checked in BuildOrderBy, cuts out the requested page, and writes the
 * total pages, page, record count and rows as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Common;

namespace eXPorter2WebApplication
{
    public class JsonEPFileCopyVars : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.ContentType = "text/json";
            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // int.Parse throws when page or rows is missing or not a number, so the request fails
            // before any search runs.
            int page = int.Parse(Request["page"]);
            int rows = int.Parse(Request["rows"]);
            string global_identifier = Request["identifier"];
            string global_description = Request["description"];

            string[] arrQuery = eXPorter2Common.FilterHelper.SplitSearchString(global_identifier);
            string[] arrNUTS = eXPorter2Common.FilterHelper.SplitSearchString(global_description);

            WriteResponse(arrQuery, arrNUTS, sidx, sord, page, rows);
        }

        public static string GetUrl()
        {
            return string.Format("JsonEPFileCopyVars.aspx");
        }

        private void WriteResponse(string[] arrIdent, string[] arrDesc, string sidx, string sord, int page, int rows)
        {
            var dt = Search(arrIdent, arrDesc);

            List<CVariableFVM> ll = CVariableFVM.CreateList(dt);

            // page is 1-based while Skip needs a 0-based offset; with page 3 and rows 20,
            // Skip(40).Take(20) returns records 41 to 60.
            int pageIndex = Convert.ToInt32(page) - 1;
            int pageSize = rows;
            int totalRecords = ll.Count();
            // Rounds up so a partial last page still counts: 45 records at 20 rows give 2.25, so 3
            // pages.
            int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            string orderBy = BuildOrderBy(typeof(CVariableFVM), sidx, sord);
            var rowList = ll.AsQueryable().OrderBy(orderBy).Skip(pageIndex * pageSize).Take(pageSize).ToList();

            // Each row's id comes from IndexOf within the current page's list, so ids start again
            // at 0 on every page; the cells go out in the fixed order identifier, description,
            // column type, variable type.
            var data = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = rowList.Select(row => new
                {
                    id = rowList.IndexOf(row),
                    cell = new object[]
                        {
                            row.identifier,
                            row.description,
                            row.columnType,
                            row.varType
                        }
                }).ToArray()
            };

            JavaScriptSerializer jSearializer = new JavaScriptSerializer();
            string strjson = jSearializer.Serialize(data);
            Response.Write(strjson);
        }

        /// <summary>
        /// Turns the grid's sort request into a Dynamic LINQ ordering string. The column is matched
        /// case-insensitively against public instance properties, then fields, of rowType, and the
        /// member's declared name is used, so only a real member name and asc, desc or nothing
        /// reach OrderBy; anything else throws ArgumentException. For example sidx " IDENTIFIER "
        /// with sord "DESC" gives "identifier DESC" when the member is named identifier.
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
        /// Starts from all variables of VarFetcherCurrentReport and adds one Where per term, so
        /// every identifier term must be found by ContainsCI in PrintIdentifier and every
        /// description term in Description. Variables with a null Description drop out once any
        /// description term is given, and with no terms the whole list comes back. The query only
        /// runs when the caller enumerates it.
        /// </summary>
        private System.Collections.Generic.IEnumerable<eXPorter2Logic.CVariable> Search(string[] arrIdent, string[] arrDesc)
        {
            eXPorter2Logic.reportExport.VarFetcherCurrentReport var = new eXPorter2Logic.reportExport.VarFetcherCurrentReport();
            var originalData = var.GetAllVariables();
            var context = originalData.AsQueryable();
            
            if (arrIdent != null && arrIdent.Length > 0)
            {
                foreach (string ident in arrIdent)
                {
                    context = context.Where(d => d.PrintIdentifier().ContainsCI(ident));
                }
            }
            if (arrDesc != null && arrDesc.Length > 0)
            {
                foreach (string desc in arrDesc)
                {
                    context = context.Where(d => d.Description != null && d.Description.ContainsCI(desc));
                }
            }

            return context;
        }
        
    }
}
