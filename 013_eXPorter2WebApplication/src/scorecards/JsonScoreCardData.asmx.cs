/*
 * HTTP handler that returns pages of KPI rows as JSON in the total/page/records/rows shape used by
 * jqGrid. ProcessRequest reads the paging and sort values and records the request under the
 * referring URL. It then picks one mode by request flags in a fixed order: KPI history, KPI drill,
 * scorecard edit, or plain listing. Each WriteResponse method runs a RepoKpi search, wraps every
 * result in KpiInScorecardFVM and materialises the list. WriteResponse then checks the sort column
 * and direction, sorts and pages in memory, and serialises the result. The handler implements
 * IRequiresSessionState, so session state is available during the request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Linq.Dynamic.Core;
using System.Reflection;
using eXPorter2Logic.scorecards;
using eXPorter2DataRepo.models;
using eXPorter2DataRepo;
using eXPorter2Common;
using eXPorter2Logic;
using eXPorter2Utils;

namespace eXPorter2WebApplication.scorecards
{
	/// <summary>
	/// Descrizione di riepilogo per JsonScorecardData
	/// </summary>
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class JsonScorecardData : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Set at the start of ProcessRequest and used by the WriteResponse methods, which write
		/// through Response.
		/// </summary>
		private HttpRequest Request;
		private HttpResponse Response;

		public void ProcessRequest(HttpContext context)
		{
			this.Request = context.Request;
			this.Response = context.Response;
			this.Response.ContentType = "text/json";

			string sIdIdx = Request["sidx"];
			string sIdOrd = Request["sord"];
			// int.Parse throws when "page" or "rows" is missing or not numeric, so both are
			// required in every mode.
			int iCurrentPage = int.Parse(Request["page"]);
			int rowCount = int.Parse(Request["rows"]);

			Uri urlReferrer = Request.UrlReferrer;
			if (urlReferrer != null)
			{
				// The grid view state is stored only when the request has a referrer, keyed by
				// that URL's text.
				ScGridLastView lastview = new ScGridLastView(Request);
				DataStoreStr<ScGridLastView>.SetToStore(lastview, urlReferrer.ToString());
			}

			//In Kpi History... --------------------------
			bool isKpiHistory = (Request["isKpiHistory"] == "1");

			// History is checked first. When it is set, the drill and edit flags are ignored
			// because this branch always returns.
			if (isKpiHistory)
			{
				DateTime? dateFrom = Utils.ParseDateTime(Request["dateFrom"]);
				DateTime? dateTo = Utils.ParseDateTime(Request["dateTo"]);
				bool filterDates = (Request["filterDates"] == "1");
				int? drillKpiResultId = Utils.ParseInt(Request["drillKpiResultId"]);
				// In history mode the drill result id is optional. With it the history covers
				// drill rows; without it "kpiId" becomes mandatory and must parse.
				if (drillKpiResultId.HasValue)
				{
					WriteResponseKpiHistoryDrill(drillKpiResultId.Value, dateFrom, dateTo, filterDates, sIdIdx, sIdOrd, iCurrentPage, rowCount);
				}
				else
				{
					int kpiId = int.Parse(Request["kpiId"]);
					WriteResponseKpiHistory(kpiId, dateFrom, dateTo, filterDates, sIdIdx, sIdOrd, iCurrentPage, rowCount);
				}
				return;
			}

			//In Kpi Drill...
			bool isDrill = (Request["isDrill"] == "1");

			if (isDrill)
			{
				// Outside history mode the drill result id is mandatory, and a missing value
				// throws here.
				int drillKpiResultId = int.Parse(Request["drillKpiResultId"]);
				WriteResponseKpiDrill(drillKpiResultId, sIdIdx, sIdOrd, iCurrentPage, rowCount);
				return;
			}

			//In Scorecard Edit -----------------------
			bool isEdit = (Request["isEdit"] == "1");

			if (isEdit)
			{
				bool? searchChecked;
				bool? allSelected;
				Dictionary<int, bool> rowSelectionInfo;
				Utils.JqGrid_Chk_ParseSearch(Request, out searchChecked, out allSelected, out rowSelectionInfo);

				// The two name boxes are joined with a space before splitting, e.g. "sales" and
				// "north" become "sales north".
				string sAllKpiName = string.Format("{0} {1}", Request["artKpiName1"], Request["artKpiName2"]);
				string[] arrKpiName = FilterHelper.SplitSearchString(sAllKpiName);

				// Without "scId" the scorecard stays null in WriteResponseScorecardEdit.
				int? scorecardId = Utils.ParseInt(Request["scId"]);

				WriteResponseScorecardEdit(scorecardId, arrKpiName, searchChecked, allSelected, rowSelectionInfo, sIdIdx, sIdOrd, iCurrentPage, rowCount);

				return;
			}



			//--------
			string sAllName = string.Format("{0} {1}", Request["artKpiName1"], Request["artKpiName2"]);
			string[] arrName = FilterHelper.SplitSearchString(sAllName);

			string sKpiIdArr = Request["KpiIdArr"];
			// Every token of "KpiIdArr" must be an integer, or int.Parse throws before any query
			// runs.
			string[] arrIdStr = FilterHelper.SplitSearchString(sKpiIdArr);
			var kpiIdArr = new List<int>();
			foreach (string sId in arrIdStr)
				kpiIdArr.Add(int.Parse(sId));

			WriteResponseScorecard(arrName, kpiIdArr, sIdIdx, sIdOrd, iCurrentPage, rowCount);
		}

		public bool IsReusable
		{
			get
			{
				// Returning false makes ASP.NET create a new instance for each request, so the
				// per-request Request and Response fields are never shared.
				return false;
			}
		}




		void WriteResponseKpiHistory(int kpiId, DateTime? dateFrom, DateTime? dateTo, bool filterDates, string sidx, string sord, int page, int rows)
		{
			RepoKpi repo = new RepoKpi();
			var queryBase = repo.SearchKpiHistory(kpiId, dateFrom, dateTo, filterDates);

			var query = from kr in queryBase
						select new KpiInScorecardFVM(kr);
			// The whole result set is loaded here. Sorting and paging happen afterwards in memory
			// in WriteResponse.
			var context = query.ToList();

			WriteResponse(context, sidx, sord, page, rows);
		}

		void WriteResponseKpiHistoryDrill(int drillKpiResultId, DateTime? dateFrom, DateTime? dateTo, bool filterDates, string sidx, string sord, int page, int rows)
		{
			RepoKpi repo = new RepoKpi();
			var queryBase = repo.SearchKpiDrill(drillKpiResultId, dateFrom, dateTo, filterDates, true);

			var query = from kr in queryBase
						select new KpiInScorecardFVM(kr);
			var context = query.ToList();

			WriteResponse(context, sidx, sord, page, rows);
		}


		void WriteResponseKpiDrill(int drillKpiResultId, string sidx, string sord, int page, int rows)
		{
			RepoKpi repo = new RepoKpi();
			// Plain drill mode passes no date bounds and turns date filtering off.
			var queryBase = repo.SearchKpiDrill(drillKpiResultId, null, null, false, true);

			var query = from kr in queryBase
						select new KpiInScorecardFVM(kr);
			var context = query.ToList();

			WriteResponse(context, sidx, sord, page, rows);
		}



		void WriteResponseScorecardEdit(int? scorecardId, string[] arrKpiName, bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo, string sidx, string sord, int page, int rows)
		{
			RepoKpi repo = new RepoKpi();

			Scorecard scorecard = null;
			if (scorecardId.HasValue)
				scorecard = repo.GetScorecard(scorecardId.Value, Current.user.UserName, Current.UserIsKpi());

			// The parsed searchChecked value is replaced by true, so SearchKPIs always receives
			// true in edit mode.
			searchChecked = true;

			EDemoInclude include = Current.GetDemoKpiInclude();
			IQueryable<Kpi> queryBase = repo.SearchKPIs(scorecard, arrKpiName, null, null, searchChecked, allSelected, rowSelectionInfo, Current.user.UserName, Current.UserIsKpi(), include);
			var query = from k in queryBase
						select new KpiInScorecardFVM(k);
			var context = query.ToList();

			WriteResponse(context, sidx, sord, page, rows);
		}

		void WriteResponseScorecard(string[] arrKpiName, List<int> kpiIdArr, string sidx, string sord, int page, int rows)
		{
			RepoKpi repo = new RepoKpi();

			EDemoInclude include = Current.GetDemoKpiInclude();
			// Plain listing passes no scorecard and no selection data; it filters only by name
			// terms and KPI ids.
			IQueryable<Kpi> queryBase = repo.SearchKPIs(null, arrKpiName, null, kpiIdArr, null, null, null, Current.user.UserName, Current.UserIsKpi(), include);
			var query = from k in queryBase
						select new KpiInScorecardFVM(k);
			var context = query.ToList();

			WriteResponse(context, sidx, sord, page, rows);
		}

		void WriteResponse(List<KpiInScorecardFVM> context, string sidx, string sord, int page, int rows)
		{
			// Pages are 1-based: page 3 with 10 rows skips 20 rows.
			int pageSkipCount = System.Convert.ToInt32(page) - 1;
			int pageSize = rows;
			int toTake = pageSize;
			int totalRecords = context.Count();
			// Page count rounds up: 25 records at 10 rows give ceiling(2.5) = 3 pages.
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

			// Both name columns of the grid sort by the KPI's Name.
			if (sidx == "artKpiName1" || sidx == "artKpiName2")
				sidx = "kpi.Name";

			// The sort column is spliced into a dynamic LINQ expression, so it must first resolve
			// to a real member path of KpiInScorecardFVM; otherwise an ArgumentException is
			// thrown.
			if (!IsSortablePath(typeof(KpiInScorecardFVM), sidx))
				throw new ArgumentException("Invalid sort column.", "sidx");

			// An empty direction is allowed, and dynamic LINQ then sorts ascending. Only asc,
			// ascending, desc or descending, in any case, pass.
			string sOrder = (sord ?? string.Empty).Trim();
			if (sOrder.Length != 0 &&
				!sOrder.Equals("asc", StringComparison.OrdinalIgnoreCase) &&
				!sOrder.Equals("ascending", StringComparison.OrdinalIgnoreCase) &&
				!sOrder.Equals("desc", StringComparison.OrdinalIgnoreCase) &&
				!sOrder.Equals("descending", StringComparison.OrdinalIgnoreCase))
				throw new ArgumentException("Invalid sort order.", "sord");

			// For example "kpi.Name desc".
			string sSortExpression = sidx + " " + sOrder;

			var iResults = context.AsQueryable().
				OrderBy(sSortExpression).
				Skip(pageSkipCount * pageSize).
				Take(toTake).ToList();

			var results = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = (from r in iResults
						select new
						{
							// The row id is the KPI id, which is repeated as the first cell. The
							// cell array is positional, so its order is the column order the
							// client reads. A row with no KPI result gets an empty result id and a
							// drill flag of "0".
							i = r.kpi.KpiId,
							cell = new string[]
						{
							r.kpi.KpiId.ToString(),
							r.kpiResult != null ? r.kpiResult.KpiResultId.ToString() : "",
							r.DiffColor,
							r.DiffSmoothColor,
							r.ChangeColor,
							(r.kpiResult != null && r.kpiResult.CanDrillInto()) ? "1" : "0",
							r.UnitOfMeasure,
							r.PrevUnitOfMeasure,
							r.TargetScoreSmooth,

							r.kpi.Name,
							r.POT,
							r.DiffValue,
							r.DiffSmoothValue,
							r.ChangeValue,
							r.ChangePercValue,	//Perc
							"",		//smoothed value
							r.PrevExecDate,
							r.LatestExecDate,
							r.PrevScore,
							r.LatestScore,
							r.TargetScore,
							r.AggrFun,
							r.DateRange
						}
						}).ToArray()
			};
			System.Web.Script.Serialization.JavaScriptSerializer jsonSerialiser = new System.Web.Script.Serialization.JavaScriptSerializer();
			var sResult = jsonSerialiser.Serialize(results);

			this.Response.Write(sResult);
		}

		/// <summary>
		/// Walks a dotted path one member at a time, matching public instance properties or fields
		/// without regard to case. For "kpi.Name" it finds kpi on the view model, then Name on
		/// kpi's type. A null or empty path, or any unknown segment, gives false.
		/// </summary>
		private static bool IsSortablePath(Type type, string path)
		{
			if (string.IsNullOrEmpty(path))
				return false;
			const BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;
			foreach (string member in path.Split('.'))
			{
				PropertyInfo prop = type.GetProperty(member, flags);
				// Indexed properties cannot appear in a sort path, so they are passed over and the
				// field lookup is tried instead.
				if (prop != null && prop.GetIndexParameters().Length == 0)
				{
					type = prop.PropertyType;
					continue;
				}
				FieldInfo field = type.GetField(member, flags);
				if (field == null)
					return false;
				type = field.FieldType;
			}
			return true;
		}
	}

}
