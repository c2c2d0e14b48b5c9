/*
 * Answers grid requests for drilldown sets with JSON. Request values give the sort column and
 * direction, the page, the page size and name and owner filters. The repository query is checked,
 * sorted with dynamic LINQ, paged and written out as total, page, records and rows. A separate
 * control reads the grid's checkbox selection back from two hidden fields.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using eXPorter2WebApplication.WebLogic;
using eXPorter2Common;
using eXPorter2DataSources;
using System.Collections.Generic;
using eXPorter2Controls;
using Resources;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication.controls;
using eXPorter2Configuration;
using eXPorter2DataSets;
using eXPorter2DataAccess;
using eXPorter2Logic.exportImport;

namespace eXPorter2WebApplication
{
    public class JsonSecurityObjDrilldownSets : System.Web.UI.Page
    {

        protected void Page_Load( object sender, EventArgs e )
        {
            Response.ContentType = "text/json";
            string sortColumn = Request["sidx"];
            string sortDirection = Request["sord"];
            // int.Parse throws when page or rows is missing or not numeric, and nothing here
            // catches it.
            int page = int.Parse( Request["page"] );
            int rows = int.Parse( Request["rows"] );
            string name = Request["Name"];
            string owner = Request["Owner"];
            string[] nameArray = FilterHelper.SplitSearchString( name );
            string[] ownerArray = FilterHelper.SplitSearchString( owner );
            WriteResponse( nameArray, ownerArray, sortColumn, sortDirection, page, rows );
        }

        private void WriteResponse( 
            string[] arrName, string[] arrOwner, 
            string sidx, string sord, 
            int page, int rows )
        {
            var repo = new eXPorter2DataRepo.models.RepoSecurity();
            var q = repo.SearchAllDrilldownSets( arrName, arrOwner );
            // Page and page size must both be at least 1, so the skip count below never goes
            // negative.
            if ( rows < 1 ) {
                throw new ArgumentOutOfRangeException( "rows" );
            }
            if ( page < 1 ) {
                throw new ArgumentOutOfRangeException( "page" );
            }
            // The sort column must name a public instance property of the query's element type,
            // matched case-insensitively. The property's own name then goes into the sort clause,
            // so only real property names reach OrderBy.
            PropertyInfo sortProperty = string.IsNullOrEmpty( sidx ) ? null
                : q.ElementType.GetProperty( sidx.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase );
            if ( sortProperty == null ) {
                throw new ArgumentException( "Unknown sort column.", "sidx" );
            }
            // An empty direction leaves just the property name in the clause, which dynamic LINQ
            // sorts ascending.
            string sortDirection = string.IsNullOrEmpty( sord ) ? string.Empty : sord.Trim().ToLowerInvariant();
            if ( sortDirection != string.Empty && sortDirection != "asc" && sortDirection != "desc" ) {
                throw new ArgumentException( "Unknown sort direction.", "sord" );
            }
            int pageIndex = Convert.ToInt32( page ) - 1;
            int pageSize = rows;
            int totalRecords = q.Count();
            // Example: 45 records at 20 rows per page give ceil(2.25) = 3 pages, and page 3 skips
            // 40 and takes the last 5.
            int totalPages = (int)Math.Ceiling( (float)totalRecords / (float)pageSize );
            string sortClause = string.Format( @"{0} {1}", sortProperty.Name, sortDirection );
            var pageRecords = q
                .OrderBy( sortClause )
                .Skip( pageIndex * pageSize )
                .Take( pageSize )
                .ToList();
            var jsonData = new {
                total = totalPages,
                page = page,
                records = totalRecords,
                rows = (from row in pageRecords select new {
                    // IDDrilldownSet serves both as the row id and as the last cell, after name,
                    // owner and the creation date formatted as yyyy-MM-dd.
                    id = row.IDDrilldownSet,
                    cell = new string[] {
                            row.Name,
                            row.Owner,
                            row.DateCreated.ToString("yyyy-MM-dd"),
                            row.IDDrilldownSet.ToString()
                    }
                })
                .ToArray()
            };
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            string jsonString = serializer.Serialize( jsonData );
            Response.Write( jsonString );

        }
    }

    public class SecurityStep3ObjDrilldownSetUserGroupsGrid : eControl
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable grid;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl pager;
        protected global::System.Web.UI.WebControls.HiddenField hfRowSelectionInfo;
        protected global::System.Web.UI.WebControls.HiddenField hfAllSelected;

        protected void Page_Load( object sender, EventArgs e )
        {
        }
        /// <summary>
        /// Hands the raw hidden-field strings to JqGrid_Chk_Parse, which fills the nullable
        /// all-selected flag and the per-row selection map.
        /// </summary>
        public void  FetchData( out bool? allSelected, out Dictionary<string, bool> rowSelectionInfo ) 
        {
            string hfAllSelected = this.hfAllSelected.Value;
            string hfRowSelectionInfo = this.hfRowSelectionInfo.Value;
            WebLogic.JqGridHelper.JqGrid_Chk_Parse( hfAllSelected, hfRowSelectionInfo, out allSelected, out rowSelectionInfo ); 
        }
    }
}
