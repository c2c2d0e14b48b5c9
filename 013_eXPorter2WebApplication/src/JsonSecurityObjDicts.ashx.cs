/*
 * Serves one page of dictionaries matched by name and owner search terms as JSON for a grid.
 * Page_Load reads paging, sort and filter parameters, splitting each filter with
 * FilterHelper.SplitSearchString, and WriteResponse queries RepoSecurity, then counts, sorts,
 * pages and serializes the rows.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Controls;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using eXPorter2Utils;







namespace eXPorter2WebApplication {
    public class JsonSecurityObjDicts : Page {

        protected void Page_Load( object sender, EventArgs e ) {
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // int.Parse throws when page or rows is missing or non-numeric, so the request fails
            // before any query.
            int page = int.Parse( Request["page"] );
            int rows = int.Parse( Request["rows"] );
            string DictName = Request["DictName"];
            string OwnerName = Request["OwnershipDict.UserName"];
            string[] arrName = FilterHelper.SplitSearchString( DictName );
            string[] arrOwner = FilterHelper.SplitSearchString( OwnerName );

            WriteResponse( arrName, arrOwner, sidx, sord, page, rows );
        }

        private void WriteResponse( string[] arrName, string[] arrOwner, string sidx, string sord, int page, int rows ) {
            RepoSecurity repo_sec = new RepoSecurity();
            var dicts = repo_sec.SearchAllDicts( arrName, arrOwner );
            // create the page object
            int currentPage = (Convert.ToInt32( page ) - 1);
            // currentPage is zero-based: page 2 with rows 20 skips 20 records and takes the next
            // 20.
            int pageSize = rows;

            // get the total number of records (used by the pager)
            int totalRecords = dicts.Count();
            // Rounded up so a partial last page counts: 45 records at 20 rows gives 3 pages.
            int totalPages = (int)Math.Ceiling( (float)totalRecords / (float)pageSize );

            // sidx is spliced into a dynamic LINQ ordering string, so it must look like an
            // identifier or dotted property path; sord becomes exactly asc or desc.
            if ( !System.Text.RegularExpressions.Regex.IsMatch( sidx ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_.]*$" ) )
                throw new ArgumentException( "Invalid sort column." );
            sord = string.Equals( sord, "desc", StringComparison.OrdinalIgnoreCase ) ? "desc" : "asc";
            string orderby = string.Format( "{0} {1}", sidx, sord );
            // get the current page of data
            var rowList = dicts
                .OrderBy( orderby )
                .Skip( currentPage * pageSize )
                .Take( pageSize )
                .ToList();

            // id is the row's position within this page, starting at 0, not a stored key; cells
            // are name, owner or empty, creation date as yyyy-MM-dd, and the name again.
            var mydata = new {
                totalPages = totalPages,
                page,
                totalRecords,
                rows = rowList.Select(
                    row => new {
                        id = rowList.IndexOf( row ),
                        cell = new[]{
                            row.DictName, row.OwnershipDict != null ? row.OwnershipDict.UserName : "",
                            row.DateCreated.ToString("yyyy-MM-dd"), row.DictName }}).ToArray() };

            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            string strJSON = jsSerializer.Serialize( mydata );
            Response.Write( strJSON );
        }

    }
}
