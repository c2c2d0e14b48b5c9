/*
 * HTTP handler that returns JSON for EP pickers. A request with getEPColumns=1 gets the numeric
 * and date columns of one report. Every other request is a paged, sorted EP search: its four
 * filter strings are split by FilterHelper and passed to RepoKpi.SearchEPs for the logged-in user.
 * pickBaseEP=1 keeps only EPs with a non-zero SimpleTimePeriod, pickBaseNonKpiEP=1 keeps only
 * those with zero, and otherwise all matches are returned in the same total/page/records/rows
 * shape.
 */
using System;
using System.Linq;
using System.Web.Services;
using System.Web;
using System.Web.SessionState;
using System.Data.Linq.SqlClient;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using System.Text.RegularExpressions;

using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.dashboard;
using eXPorter2Common;
using Logic = eXPorter2Logic;
 
namespace eXPorter2WebApplication.scorecards
{
	/// <summary>
	/// Summary description for JsonEPs
	/// </summary>
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class JsonEPs : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Set at the start of each ProcessRequest and read by the WriteResponse helpers.
		/// </summary>
		private HttpRequest Request { get; set;}
		private HttpResponse Response { get; set; }

		public void ProcessRequest( HttpContext context )
		{
			this.Request = context.Request;
			this.Response = context.Response;

			this.Response.ContentType = "text/json";

			// Checked before the paging parameters are parsed, so column requests need no page or
			// rows.
			if( this.Request["getEPColumns"] == "1" ) 
			{
				int reportId = int.Parse( this.Request["reportId"] );
				this.WriteResponse_EPColumns( reportId );
				return;
			}

			var sidx = this.Request["sidx"];
			var sord = this.Request["sord"];
			// page and rows must be present as integers; int.Parse throws on a missing or
			// non-numeric value.
			int page = int.Parse( this.Request["page"] );
			int rows = int.Parse( this.Request["rows"] );
			string EPName = this.Request["EPName"];
			string DictName = this.Request["Report.DictName"];
			string Owner = this.Request["Report.OwnershipEP.UserName"];
			string EPTypeName = this.Request["EPTypeName"];

			var arrEPName = FilterHelper.SplitSearchString( EPName );
			var arrDictName = FilterHelper.SplitSearchString( DictName );
			var arrOwner = FilterHelper.SplitSearchString( Owner );
			var arrEPTypeName = FilterHelper.SplitSearchString( EPTypeName );

			// pickBaseEP is tested first, so it wins when both pick flags are 1.
			if( this.Request["pickBaseEP"] == "1")
			{
				this.WriteResponse_PickBaseEP( arrEPName, arrDictName, arrOwner, arrEPTypeName, sidx, sord, page, rows );
				return;
			}
			if( this.Request["pickBaseNonKpiEP"] == "1")
			{
				this.WriteResponse_PickBaseNonKpiEP( arrEPName, arrDictName, arrOwner, arrEPTypeName, sidx, sord, page, rows );
				return;
			}
			this.WriteResponse_AnyEP( arrEPName, arrDictName, arrOwner, arrEPTypeName, sidx, sord, page, rows );
			return;
		}

		public bool IsReusable
		{
			// False means the instance is not pooled, so each request gets a handler whose Request
			// and Response are set afresh.
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Builds the Dynamic LINQ ordering text from client input. sidx must be an identifier or a
		/// dotted path such as Report.DictName, or ArgumentException is thrown. A sord of desc or
		/// descending, in any case, gives descending order; anything else, null included, gives
		/// ascending. Example: sidx EPName with sord DESC yields "EPName desc".
		/// </summary>
		private static string SafeOrderBy( string sidx, string sord )
		{
			if( sidx == null || !Regex.IsMatch( sidx, @"^[A-Za-z_][A-Za-z0-9_]*(\.[A-Za-z_][A-Za-z0-9_]*)*$" ) )
			{
				throw new ArgumentException( "Invalid sort column." );
			}
			bool descending = string.Equals( sord, "desc", StringComparison.OrdinalIgnoreCase )
				|| string.Equals( sord, "descending", StringComparison.OrdinalIgnoreCase );
			return string.Format("{0} {1}", sidx, descending ? "desc" : "asc");
		}

		private void WriteResponse_EPColumns( int reportId )
		{
			var repo = new RepoKpi();
			var reportColumns = repo
				.GetEPColumns( reportId )
				.Where( c => c.dataType == EDataType.Numeric || c.dataType == EDataType.Date );
			var cols = reportColumns.Select( col => new
			{
				id = col.IDReportColumn,
				txt = col.Description,
				grp = col.dataType == EDataType.Numeric ? 1 : 0
			}).ToArray();
			
			var serializer = new JavaScriptSerializer();
			// Wrapped in an object, so the reply reads {"cols":[{"id":..,"txt":..,"grp":..}]}.
			string json = serializer.Serialize( new { cols } );
			this.Response.Write( json );
		}
		
		private void WriteResponse_PickBaseEP( string[] arrEPName, string[] arrDictName, string[] arrOwner, string[] arrEPTypeName, 
			string sidx, string sord, int page, int rows )
		{
			var loggedUserName = Logic.Current.user.UserName;
			var repo = new RepoKpi();
			var qry = repo.SearchEPs( arrEPName, arrDictName, arrOwner, arrEPTypeName, loggedUserName );
			// Only EPs with a non-zero SimpleTimePeriod are offered when picking a base EP.
			qry = qry.Where( e => e.SimpleTimePeriod != 0 );

			// page is 1-based. Example: page 3 with rows 10 and 25 matches gives pageIndex 2, Skip
			// 20 and Take 10, which returns 5 rows, and total is ceiling(25 / 10.0) = 3.
			int pageIndex = Convert.ToInt32( page ) - 1;
			int pageSize = rows;
			// Counted before ordering and paging, so records and total describe the whole filtered
			// set.
			int totalRecords = qry.Count();
			var totalPages = (int)Math.Ceiling( totalRecords / (float)pageSize );
			string orderBy = SafeOrderBy( sidx, sord );
			var data = qry.OrderBy( orderBy ).Skip( pageIndex * pageSize ).Take( pageSize ).ToList();

			// Each row carries seven cells; the last one is the raw SimpleTimePeriod for the
			// client-side condition, beside its printed form.
			var rc = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = data.ToArray().Select( row => new
				{
					id = row.IDReport
					, cell = new string[]
					{
						row.IDReport.ToString()
						, row.EPName
						, row.Report.DictName
						, row.Report.OwnershipEP != null ? row.Report.OwnershipEP.UserName : ""
						, row.EPTypeName
						, row.PrintSimpleTimePeriod()
						, row.SimpleTimePeriod.ToString() // for JavaScript condition
					}
				} )
				.ToArray()
			};
			var serializer = new JavaScriptSerializer();
			string json = serializer.Serialize( rc );
			this.Response.Write( json );
		}

		private void WriteResponse_AnyEP( string[] arrEPName, string[] arrDictName, string[] arrOwner, string[] arrEPTypeName,
			string sidx, string sord, int page, int rows )
		{
			var loggedUserName = Logic.Current.user.UserName;
			var repo = new RepoKpi();
			// Uses the same paging and row shape as the base-EP reply, but with no
			// SimpleTimePeriod filter.
			var qry = repo.SearchEPs( arrEPName, arrDictName, arrOwner, arrEPTypeName, loggedUserName );

			int pageIndex = Convert.ToInt32( page ) - 1;
			int pageSize = rows;
			int totalRecords = qry.Count();
			var totalPages = (int)Math.Ceiling( totalRecords / (float)pageSize );
			string orderBy = SafeOrderBy( sidx, sord );
			var data = qry.OrderBy( orderBy ).Skip( pageIndex * pageSize ).Take( pageSize ).ToList();

			var rc = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = data.ToArray().Select( row => new
				{
					id = row.IDReport
					, cell = new string[]
					{
						row.IDReport.ToString()
						, row.EPName
						, row.Report.DictName
						, row.Report.OwnershipEP != null ? row.Report.OwnershipEP.UserName : ""
						, row.EPTypeName
						, row.PrintSimpleTimePeriod()
						, row.SimpleTimePeriod.ToString() // for JavaScript condition
					}
				} )
				.ToArray()
			};
			var serializer = new JavaScriptSerializer();
			string json = serializer.Serialize( rc );
			this.Response.Write( json );
		}

		private void WriteResponse_PickBaseNonKpiEP( string[] arrEPName, string[] arrDictName, string[] arrOwner, string[] arrEPTypeName, 
			string sidx, string sord, int page, int rows )
		{
			var loggedUserName = Logic.Current.user.UserName;
			var repo = new RepoKpi();
			var qry = repo.SearchEPs( arrEPName, arrDictName, arrOwner, arrEPTypeName, loggedUserName );
			// Keeps only EPs whose SimpleTimePeriod is zero.
			qry = qry.Where( e => e.SimpleTimePeriod == 0 );

			int pageIndex = Convert.ToInt32( page ) - 1;
			int pageSize = rows;
			int totalRecords = qry.Count();
			var totalPages = (int)Math.Ceiling( totalRecords / (float)pageSize );
			string orderBy = SafeOrderBy( sidx, sord );
			var data = qry.OrderBy( orderBy ).Skip( pageIndex * pageSize ).Take( pageSize ).ToList();

			// Rows here have five cells, without the two time-period cells.
			var rc = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = data.ToArray().Select( row => new
				{
					id = row.IDReport
					, cell = new string[]
					{
						row.IDReport.ToString()
						, row.EPName
						, row.Report.DictName
						, row.Report.OwnershipEP != null ? row.Report.OwnershipEP.UserName : ""
						, row.EPTypeName
					}
				} )
				.ToArray()
			};
			var serializer = new JavaScriptSerializer();
			string json = serializer.Serialize( rc );
			this.Response.Write( json );
		}
	}
}
