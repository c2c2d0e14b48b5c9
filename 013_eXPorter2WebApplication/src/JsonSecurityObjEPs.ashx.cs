/*
 * Serves one page of EPs matched by EP name, dictionary name and owner search terms as JSON for a
 * grid. Page_Load parses paging, sort and filter parameters and splits each filter with
 * FilterHelper.SplitSearchString; WriteResponse queries RepoSecurity.SearchAllEPs, then counts,
 * sorts, pages and serializes.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using eXPorter2Controls;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;


namespace eXPorter2WebApplication {
    public class JsonSecurityObjEPs : Page {

        protected void Page_Load( object sender, EventArgs e ) {
            Response.ContentType = "text/json";

            string sidx = Request["sidx"];
            string sord = Request["sord"];
            // int.Parse throws on a missing or non-numeric page or rows value.
            int page = int.Parse( Request["page"] );
            int rows = int.Parse( Request["rows"] );
            string EPName = Request["EPName"];
            string DictName = Request["Report.DictName"];
            string OwnerName = Request["Report.OwnershipEP.UserName"];
            string[] arrName = FilterHelper.SplitSearchString( EPName );
            string[] arrDict = FilterHelper.SplitSearchString( DictName );
            string[] arrOwner = FilterHelper.SplitSearchString( OwnerName );

            WriteResponse( arrName, arrDict, arrOwner, sidx, sord, page, rows );
        }

        private void WriteResponse( string[] arrName, string[] arrDict, string[] arrOwner, string sidx, string sord, int page, int rows ) {
            RepoSecurity repo_sec = new RepoSecurity();
            var eps = repo_sec.SearchAllEPs( arrName, arrDict, arrOwner );
            // create the page object
            int currentPage = (Convert.ToInt32( page ) - 1);
            // currentPage is zero-based, so page 3 with 10 rows skips 20 records.
            int pageSize = rows;

            // get the total number of records (used by the pager)
            int totalRecords = eps.Count();
            // Ceiling counts a partial last page: 21 records at 10 rows gives 3.
            int totalPages = (int)Math.Ceiling( (float)totalRecords / (float)pageSize );

            // sidx goes into a dynamic LINQ ordering string and must be an identifier or dotted
            // path such as Report.DictName; any sord other than desc sorts ascending.
            if ( !System.Text.RegularExpressions.Regex.IsMatch( sidx ?? string.Empty, @"^[A-Za-z_][A-Za-z0-9_.]*$" ) )
                throw new ArgumentException( "Invalid sort column." );
            sord = string.Equals( sord, "desc", StringComparison.OrdinalIgnoreCase ) ? "desc" : "asc";
            string orderby = string.Format( "{0} {1}", sidx, sord );
            // get the current page of data
            var rowList = eps
                .OrderBy( orderby )
                .Skip( currentPage * pageSize )
                .Take( pageSize )
                .ToList();

            // Rows are keyed by IDReport, which also fills the last cell; the owner cell is empty
            // when Report.OwnershipEP is null.
            var mydata = new {
                totalPages = totalPages,
                page,
                totalRecords,
                rows = rowList.Select(
                    row => new {
                        id = row.IDReport,
                        cell = new[]{
                            row.EPName, row.Report.DictName, row.Report.OwnershipEP != null ? row.Report.OwnershipEP.UserName : "",
                            row.Report.DateCreated.ToString("yyyy-MM-dd"), row.IDReport.ToString() }}).ToArray() };

            JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
            string strJSON = jsSerializer.Serialize( mydata );
            Response.Write( strJSON );
        }
    }
}
