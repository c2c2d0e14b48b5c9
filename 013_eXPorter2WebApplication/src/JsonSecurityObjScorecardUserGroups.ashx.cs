/*
 * HTTP handler returning one page of user groups, each with whether it has a right to a given
 * scorecard, as JSON for a checkbox grid. ProcessRequest keeps the request and response in fields
 * that WriteResponse later uses, parses paging, scorecard and name-filter parameters, and lets
 * JqGridHelper.JqGrid_Chk_ParseSearch decode the checked filter and selection state. WriteResponse
 * passes all of it to RepoSecurity.SearchScorecardUsergroups, then counts, sorts, pages and
 * serializes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Controls;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using eXPorter2WebApplication.WebLogic;
using eXPorter2Utils;


namespace eXPorter2WebApplication {
    [System.Web.Services.WebServiceBinding( ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1 )]
    [System.Web.Services.WebService( Namespace = "http://tempuri.org/" )]
    public class JsonSecurityObjScorecardUserGroups : IHttpHandler, System.Web.SessionState.IRequiresSessionState {
        /// <summary>
        /// Per-request state set at the start of ProcessRequest; IsReusable returns false, so
        /// ASP.NET does not reuse an instance for another request while these fields hold this
        /// one's objects.
        /// </summary>
        private System.Web.HttpRequest Request;
        private System.Web.HttpResponse Response;

        public void ProcessRequest( HttpContext context ) {
            Request = context.Request;
            Response = context.Response;
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // int.Parse throws if page, rows or idScorecard is missing or non-numeric.
            int page = int.Parse( Request["page"] );
            int rows = int.Parse( Request["rows"] );
            int idScorecard = int.Parse( Request["idScorecard"] );
            string UsergroupName = Request["UsergroupName"];

            Nullable<bool> searchChecked;
            Nullable<bool> allSelected;
            Dictionary<string, bool> rowSelectionInfo;
            JqGridHelper.JqGrid_Chk_ParseSearch( Request, out searchChecked, out allSelected, out rowSelectionInfo );

            string[] arrName = FilterHelper.SplitSearchString( UsergroupName );

            WriteResponse( idScorecard, arrName, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows );
        }

        public bool IsReusable {
            get {
                return false;
            }
        }

        private void WriteResponse( int idScorecard, string[] arrName, Nullable<bool> searchChecked, Nullable<bool> allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows ) {

            RepoSecurity repo_sec = new RepoSecurity();

            var dataQuery = repo_sec.SearchScorecardUsergroups( idScorecard, arrName, searchChecked, allSelected, rowSelectionInfo );
            // create the page object
            int currentPage = ( Convert.ToInt32( page ) - 1 );
            int pageSize = rows;

            // get the total number of records (used by the pager)
            int totalRecords = dataQuery.Count();
            // Rounded up: 41 groups at 20 rows gives 3 pages.
            int totalPages = (int)Math.Ceiling( (float)totalRecords / (float)pageSize );

            // sidx is inserted into a dynamic LINQ ordering string, so only identifier-like paths
            // pass; sord is reduced to asc or desc.
            if ( !System.Text.RegularExpressions.Regex.IsMatch( sidx ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_.]*$" ) )
                throw new ArgumentException( "Invalid sort column." );
            sord = string.Equals( sord, "desc", StringComparison.OrdinalIgnoreCase ) ? "desc" : "asc";
            // AsQueryable below lets the string-based OrderBy from System.Linq.Dynamic.Core apply
            // to dataQuery; page 2 at 20 rows skips 20 and takes 20.
            string orderby = string.Format( "{0} {1}", sidx, sord );
            // get the current page of data
            var rowList = dataQuery
                .AsQueryable()
                .OrderBy( orderby )
                .Skip( currentPage * pageSize )
                .Take( pageSize )
                .ToList();

            // Each row is keyed by UsergroupName; the first cell is 1 or 0 from
            // HasRightToScorecard for the requested scorecard, the second the name.
            var mydata = new {
                totalPages = totalPages,
                page,
                totalRecords,
                rows = rowList.Select(
                    row => new {
                        id = row.UsergroupName,
                        cell = new[]{
                            row.HasRightToScorecard(idScorecard) ? "1" : "0",
                            row.UsergroupName
                        }
                    }
                )
                .ToArray()
            };

            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            string strJSON = jsSerializer.Serialize( mydata );
            Response.Write( strJSON );
        }
    }
}
