/*
 * Serves one page of a jqGrid as JSON, listing users for a KPI with a "1"/"0" cell for whether
 * each user has a right to that KPI. ProcessRequest reads paging, sorting, the KPI id, the name
 * and usergroup filters and the checkbox search state from the request, then hands them to
 * WriteResponse. WriteResponse queries RepoSecurity, drops the system admin user, counts and sorts
 * the rest, cuts out the requested page and writes the serialized result. Request and Response are
 * instance fields that are overwritten on each call, so ProcessRequest must run before
 * WriteResponse.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using User = eXPorter2DataRepo.models.User;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;

namespace eXPorter2WebApplication
{
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class JsonSecurityObjKpiUsers : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		HttpRequest Request;
		HttpResponse Response;

		public void ProcessRequest(HttpContext context)
		{
			Request = context.Request;
			Response = context.Response;

			Response.ContentType = "text/json";

			string sidx = Request["sidx"];
			string sord = Request["sord"];
			// int.Parse throws when page, rows or idKpi is missing or not a number; there is no
			// default value.
			int page = int.Parse(Request["page"]);
			int rows = int.Parse(Request["rows"]);

			int idKpi = int.Parse(Request["idKpi"]);
			string name = Request["UserName"];
			string userGroup = Request["UsergroupName"];
			bool? searchChecked, allSelected;
			Dictionary<string, bool> rowSelectionInfo;
			JqGridHelper.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

			string[] arrName = FilterHelper.SplitSearchString(name);
			string[] arrUserGroup = FilterHelper.SplitSearchString(userGroup);

			WriteResponse(idKpi, arrName,arrUserGroup,searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
		}

		public bool IsReusable
		{
			get
			{
				// Request and Response live in instance fields set per call, so one instance
				// shared between requests would mix their contexts.
				return false;
			}
		}

		#region Private methods
		private void WriteResponse(int idKpi, string[] arrName, string[] arrUserGroup, bool? searchChecked, bool? allSelected, Dictionary<string, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
		{
			RepoSecurity repoSupport = new RepoSecurity();
			// The system admin is filtered out before counting, so totals and page counts never
			// include it.
			IEnumerable<User> users = repoSupport.SearchKpiUsers(idKpi, arrName, arrUserGroup, searchChecked, allSelected, rowSelectionInfo).Where(u => u.UserName != Constants.sysAdminUserName);

			// Load data
			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			int totalRecords = users.Count();
			// For example, 23 users with rows=10 gives ceil(2.3) = 3 pages.
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);


			// Only a real public property of User (matched case-insensitively) or a plain asc/desc
			// reaches the dynamic sort string; anything else falls back to "UserName asc".
			if (String.IsNullOrEmpty(sidx) || typeof(User).GetProperty(sidx, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase) == null)
				sidx = "UserName";
			if (!String.Equals(sord, "asc", StringComparison.OrdinalIgnoreCase) && !String.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase))
				sord = "asc";
			string sortExpr = String.Format("{0} {1}", sidx, sord);
			// The page index is zero-based, so page 3 with rows 10 skips 20 users and takes at
			// most 10.
			List<User> arrRows = users.AsQueryable().OrderBy(sortExpr).Skip(pageIndex * pageSize).Take(pageSize).ToList();

			// Write data info
			object data = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = arrRows.Select
				(
					row => new
					{
						id = row.UserName,
						cell = new string[] 
						{
							row.HasRightToKpi(idKpi) ? "1" : "0",
							row.UserName,
							row.UsergroupName,
						}
					}
				).ToArray()
			};


			// Serialize data
			var serializer = new JavaScriptSerializer();
			// The anonymous object has the shape jqGrid reads: total, page, records and rows,
			// where each row has an id (the user name) and its cells.
			string s = serializer.Serialize(data);

			Response.Write(s);
		}

		#endregion
	}
}
