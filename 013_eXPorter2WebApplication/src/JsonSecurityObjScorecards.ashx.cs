/*
 * HTTP handler that answers a grid's paging request with one page of scorecards as JSON.
 * ProcessRequest reads the sort, paging and Name/Owner filter values and hands them to
 * WriteResponse, which searches through RepoSecurity, counts, sorts, pages and serialises the
 * rows. IsReusable is false, so each request gets a new instance and the Request and Response
 * fields are never shared between requests.
 */
using eXPorter2DataRepo.models;
using eXPorter2Common;
using System;
using System.Linq.Dynamic.Core;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;

namespace eXPorter2WebApplication
{
    [System.Web.Services.WebService(Namespace = "http://tempuri.org/")]
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    public class JsonSecurityObjScorecards : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
    {
        #region IHttpHandler and IRequiresSessionState Members
        HttpRequest Request;
        HttpResponse Response;

        public void ProcessRequest(HttpContext context)
        {
            this.Request = context.Request;
            this.Response = context.Response;
            Response.ContentType = "text/json";
            //parameters used for sorting
            String sortColumn = Request["sidx"];
            String sortOrder = Request["sord"];
            // Int32.Parse throws when page or rows is missing or not numeric, so both values are
            // required.
            Int32 pageIndex = Int32.Parse(Request["page"]);
            Int32 pageSize = Int32.Parse(Request["rows"]);

            String filterName = Request["Name"];
            String filterOwner = Request["Owner"];
            
            // Each filter string is split into search terms by FilterHelper before it reaches the
            // repository.
            var arrName=eXPorter2Common.FilterHelper.SplitSearchString(filterName);
            var arrOwner=eXPorter2Common.FilterHelper.SplitSearchString(filterOwner);

            WriteResponse(arrName, arrOwner, sortColumn, sortOrder, pageIndex, pageSize);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #endregion

        #region JSON response methods

        private void WriteResponse(string[] arrName, string[] arrOwner,
            String sidx, String sord, Int32 page, Int32 rows)
        {
            RepoSecurity repo=new RepoSecurity();
            IQueryable<Scorecard> scList = repo.SearchAllScorecards(arrName, arrOwner);

            // page arrives 1-based. With page 3 and rows 10, the query skips 20 records and takes
            // 10; 45 records give Ceiling(4.5) = 5 total pages.
            var pageIndex = Convert.ToInt32(page) - 1;
            var pageSize = rows;
            var totalRecords = scList.Count();
            var totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

            // sidx is matched case-insensitively against public Scorecard properties, so 'name'
            // yields 'Name asc'. An unknown or missing column falls back to ScorecardId, and any
            // sord other than 'desc' sorts ascending.
            PropertyInfo sortProperty = typeof(Scorecard).GetProperty(sidx ?? String.Empty,
                BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            String sortDirection = String.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
            String sortPhrase = String.Format("{0} {1}", sortProperty != null ? sortProperty.Name : "ScorecardId", sortDirection);

            // System.Linq.Dynamic.Core parses the sort phrase at run time. Because the column
            // comes only from a real property name, the phrase is limited to known members.
            var processedList = scList.OrderBy(sortPhrase)
                    .Skip(pageIndex * pageSize)
                    .Take(pageSize).ToList();

            var jsonData = new
            {
                total = totalPages, //numero total de paginas
                page = page,
                records = totalRecords, //numero de registros totais
                rows = (from row in processedList //representa as linhas          
                        select new
                        {
                            // The order of the cell array (name, owner, date as yyyy-MM-dd, id) is
                            // the column order the client grid receives.
                            id = row.ScorecardId,
                            cell = new string[] {
                                    row.Name,
                                    row.Owner,
                                    row.DateCreated.ToString("yyyy-MM-dd"),
                                    row.ScorecardId.ToString()
                                }
                        }).ToArray()//collection of rows             
            };

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            String jsonResult = serializer.Serialize(jsonData);
            
            Response.Write(jsonResult);
        }

        #endregion
    }
}
