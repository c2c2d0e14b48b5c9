/*
 * Serves JSON to a grid client for three kinds of KPI LP schedule definitions (daily, weekly,
 * monthly): it lists them, deletes them, lists the EPs available for a period with their selection
 * state, and assigns selected EPs to one definition. ProcessRequest checks request flags in a
 * fixed priority order and dispatches to exactly one WriteResponse_ method. Each of those methods
 * creates its own RepoBasic. The grid methods count, sort with a dynamic LINQ string checked
 * against the view-model type, page, and write an object with total, page, records and rows. The
 * delete and assign methods catch their own exceptions and answer with a success flag and an
 * optional message.
 */
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2Logic.kpiLP;
using eXPorter2Utils;
using eXPorter2WebApplication.WebLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;
using System.Linq.Dynamic.Core;

namespace eXPorter2WebApplication
{
	[WebService(Namespace = "http://tempuri.org/")]
	[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
	public class JsonKpiLPs : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Set at the start of each ProcessRequest call and used by every WriteResponse_ method to
		/// write output, so those methods only work after ProcessRequest has assigned these fields.
		/// </summary>
		HttpRequest Request;
		HttpResponse Response;
		
		public void ProcessRequest(HttpContext context)
		{
			this.Request = context.Request;
			this.Response = context.Response;

			// Every branch below writes JSON through this response, including the error objects
			// from the delete and assign methods.
			this.Response.ContentType = "text/json";

			// A flag is on only when its value is exactly "1"; a missing parameter or any other
			// text counts as off.
			bool getDaily = this.Request["getDaily"] == "1";
			bool getWeekly = this.Request["getWeekly"] == "1";
			bool getMonthly = this.Request["getMonthly"] == "1";

			// The checks run in a fixed order, so when several flags arrive together the first
			// match wins: a grid listing beats a delete, a delete beats an EP listing, and an EP
			// listing beats an assignment.
			if (getDaily)
			{
				string sidx = this.Request["sidx"];
				string sord = this.Request["sord"];
				// int.Parse throws on a missing or non-numeric page or rows value, and nothing in
				// this method catches it.
				int page = int.Parse(this.Request["page"]);
				int rows = int.Parse(this.Request["rows"]);

				this.WriteResponse_Daily(sidx, sord, page, rows);
			}
			else if (getWeekly)
			{
				string sidx = this.Request["sidx"];
				string sord = this.Request["sord"];
				int page = int.Parse(this.Request["page"]);
				int rows = int.Parse(this.Request["rows"]);

				this.WriteResponse_Weekly(sidx, sord, page, rows);
			}
			else if (getMonthly)
			{
				string sidx = this.Request["sidx"];
				string sord = this.Request["sord"];
				int page = int.Parse(this.Request["page"]);
				int rows = int.Parse(this.Request["rows"]);

				this.WriteResponse_Monthly(sidx, sord, page, rows);
			}
			else if (CConverting.ParseInt(this.Request["delDaily"]) != null)
			{
				this.WriteResponse_DelDaily(CConverting.ParseInt(this.Request["delDaily"]).Value);
			}
			else if (CConverting.ParseInt(this.Request["delWeekly"]) != null)
			{
				this.WriteResponse_DelWeekly(CConverting.ParseInt(this.Request["delWeekly"]).Value);
			}
			else if (CConverting.ParseInt(this.Request["delMonthly"]) != null)
			{
				this.WriteResponse_DelMonthly(CConverting.ParseInt(this.Request["delMonthly"]).Value);
			}
			else
			{
				bool epsDaily = this.Request["epsDaily"] == "1";
				bool epsWeekly = this.Request["epsWeekly"] == "1";
				bool epsMonthly = this.Request["epsMonthly"] == "1";

				if (epsDaily || epsWeekly || epsMonthly)
				{
					string sidx = this.Request["sidx"];
					string sord = this.Request["sord"];
					int page = int.Parse(this.Request["page"]);
					int rows = int.Parse(this.Request["rows"]);

					string epName = this.Request["epName"];
					string dictName = this.Request["dictName"];
					string owner = this.Request["owner"];
					int? kpiLPId = CConverting.ParseInt(this.Request["kpiLPId"]);

					bool? searchChecked;
					bool? allSelected;
					Dictionary<int, bool> rowSelectionInfo;
					// Reads the grid's checkbox search and selection state from the request. The
					// three out values are passed unchanged to the EP search.
					JqGridHelper.JqGrid_Chk_ParseSearch(this.Request, out searchChecked, out allSelected, out rowSelectionInfo);

					// Each filter text is split into an array of terms before it is handed to the
					// KpiLPManager search.
					string[] arrEPName = FilterHelper.SplitSearchString(epName);
					string[] arrDictName = FilterHelper.SplitSearchString(dictName);
					string[] arrOwner = FilterHelper.SplitSearchString(owner);

					// The first true flag, in daily, weekly, monthly order, picks the period. For
					// example, epsWeekly=1 together with epsMonthly=1 gives WEEKLY.
					ESimpleTimePeriod simpleTimePeriod = epsDaily ? ESimpleTimePeriod.DAILY
						: epsWeekly ? ESimpleTimePeriod.WEEKLY
						: epsMonthly ? ESimpleTimePeriod.MONTHLY
						: ESimpleTimePeriod.NONE;

					this.WriteResponse_EPs(simpleTimePeriod, arrEPName, arrDictName, arrOwner, kpiLPId, searchChecked, allSelected, rowSelectionInfo, sidx, sord, page, rows);
				}
				else
				{
					bool assignDaily = this.Request["assignDaily"] == "1";
					bool assignWeekly = this.Request["assignWeekly"] == "1";
					bool assignMonthly = this.Request["assignMonthly"] == "1";

					if (assignDaily || assignWeekly || assignMonthly)
					{
						// Parsed before any assign method runs, so a missing or non-numeric
						// kpiLPId throws here, outside the try blocks that would turn it into a
						// success=false answer.
						int kpiLPId = int.Parse(this.Request["kpiLPId"]);

						bool? allSelected;
						Dictionary<int, bool> rowSelectionInfo;
						// Unlike the EP listing, selection comes straight from the allSelected and
						// rowSelectionInfo parameters rather than from the grid search parser.
						JqGridHelper.JqGrid_Chk_Parse(this.Request["allSelected"], this.Request["rowSelectionInfo"], out allSelected, out rowSelectionInfo);

						// If several assign flags are "1", daily takes precedence, then weekly.
						if (assignDaily)
						{
							this.WriteResponse_AssignEPsDaily(kpiLPId, allSelected, rowSelectionInfo);
						}
						else if (assignWeekly)
						{
							this.WriteResponse_AssignEPsWeekly(kpiLPId, allSelected, rowSelectionInfo);
						}
						else if (assignMonthly)
						{
							this.WriteResponse_AssignEPsMonthly(kpiLPId, allSelected, rowSelectionInfo);
						}
					}
				}
			}
		}

		public bool IsReusable
		{
			get
			{
				// Returning false gives each request a fresh handler instance, so the per-request
				// Request and Response fields are never shared between requests.
				return false;
			}
		}

		/// <summary>
		/// The flag in each of these URLs matches one that ProcessRequest checks.
		/// </summary>
		public static string GetUrlEPsDaily()
		{
			return @"JsonKpiLPs.ashx?epsDaily=1";
		}
		public static string GetUrlEPsWeekly()
		{
			return @"JsonKpiLPs.ashx?epsWeekly=1";
		}
		public static string GetUrlEPsMonthly()
		{
			return @"JsonKpiLPs.ashx?epsMonthly=1";
		}

		public static string GetUrlAssignEPsDaily()
		{
			// The {0} placeholder is meant to be filled with the definition id by string.Format,
			// and the handler reads that value back as kpiLPId.
			return @"JsonKpiLPs.ashx?assignDaily=1&kpiLPId={0}";
		}
		public static string GetUrlAssignEPsWeekly()
		{
			return @"JsonKpiLPs.ashx?assignWeekly=1&kpiLPId={0}";
		}
		public static string GetUrlAssignEPsMonthly()
		{
			return @"JsonKpiLPs.ashx?assignMonthly=1&kpiLPId={0}";
		}

		/// <summary>
		/// Any value other than "desc", in any letter case, becomes "asc", including null. For
		/// example, "DESC" gives "desc" and "" gives "asc".
		/// </summary>
		private static string SortDirection(string sord)
		{
			return string.Equals(sord, "desc", StringComparison.OrdinalIgnoreCase) ? "desc" : "asc";
		}

		private static string SortExpression(Type itemType, string sidx, string sortDirection)
		{
			// The column name must match a public instance property or field of itemType, ignoring
			// case. Otherwise an ArgumentException is thrown, so the string passed to the dynamic
			// OrderBy holds only a member name and a direction. For example, sidx "epName" with
			// "desc" gives "epName desc".
			if (string.IsNullOrEmpty(sidx)
				|| itemType.GetMember(sidx, MemberTypes.Property | MemberTypes.Field, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).Length == 0)
			{
				throw new ArgumentException("Invalid sort column.");
			}
			return string.Format("{0} {1}", sidx, sortDirection);
		}
		
		// ------------------------------------------

		void WriteResponse_Daily(string sidx, string sord, int page, int rows)
		{
			// Each handler method uses its own repository, and nothing is shared across calls.
			RepoBasic repo = new RepoBasic();

			// The projection runs inside the query. epCount counts the lines of the related LP,
			// and isDefault is true when any Settings row references the definition.
			var query = repo.db.KpiLPDailyDefs
				.Select(d => new KpiLPDailyDefFVM
				{
					kpiLPDailyDefId = d.KpiLPDailyDefId,
					hour24 = d.Hour24,
					minute = d.Minute,
					mon = d.Monday,
					tue = d.Tuesday,
					wed = d.Wednesday,
					thu = d.Thursday,
					fri = d.Friday,
					sat = d.Saturday,
					sun = d.Sunday,
					epCount = d.LP.LPLines.Count,
					isDefault = d.Settings.Any()
				});

			// The client sends 1-based page numbers, and Skip needs a 0-based index.
			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			// The count runs on the unsorted, unpaged query, so records is the full total and not
			// the size of the current page.
			int totalRecords = query.Count();
			// Rounds up so that a partial last page still counts. For example, 23 records with 10
			// rows per page gives 2.3, which becomes 3 pages.
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

			string sortDirection = SortDirection(sord);
			string sortExpression;
			// "time" is sorted as two keys in the same direction. For example, sord "desc" gives
			// "hour24 desc, minute desc".
			if (sidx == "time")
			{
				sortExpression = string.Format("hour24 {0}, minute {0}", sortDirection);
			}
			else
			{
				sortExpression = SortExpression(typeof(KpiLPDailyDefFVM), sidx, sortDirection);
			}

			// The order is applied before Skip and Take, so pages are stable slices of the sorted
			// set. For example, page 3 with 10 rows skips 20 and takes 10.
			List<KpiLPDailyDefFVM> items = query
				.AsQueryable()
				.OrderBy(sortExpression)
				.Skip(pageIndex * pageSize)
				.Take(pageSize)
				.ToList();

			// The cell array is positional and must follow the grid's column order. Each weekday
			// column holds "+" when that day is set and an empty string when it is not.
			var jsonData = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = items
					.Select(row => new
					{
						id = row.kpiLPDailyDefId,
						cell = new string[]
					{
						row.kpiLPDailyDefId.ToString(),
						row.time,
						row.mon ? "+" : "",
						row.tue ? "+" : "",
						row.wed ? "+" : "",
						row.thu ? "+" : "",
						row.fri ? "+" : "",
						row.sat ? "+" : "",
						row.sun ? "+" : "",
						row.epCount.ToString(),
						row.isDefaultStr
					}
					})
					.ToArray()
			};

			// A new serializer is created for each response, and the whole result is written in
			// one call.
			JavaScriptSerializer js = new JavaScriptSerializer();
			var res = js.Serialize(jsonData);
			this.Response.Write(res);
		}
		void WriteResponse_Weekly(string sidx, string sord, int page, int rows)
		{
			RepoBasic repo = new RepoBasic();

			// Same pattern as the daily listing, but with a single dayOfWeek field instead of
			// seven day flags.
			var query = repo.db.KpiLPWeeklyDefs
				.Select(d => new KpiLPWeeklyDefFVM
				{
					kpiLPWeeklyDefId = d.KpiLPWeeklyDefId,
					dayOfWeek = d.DayOfWeek,
					hour24 = d.Hour24,
					minute = d.Minute,
					epCount = d.LP.LPLines.Count,
					isDefault = d.Settings.Any()
				});

			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			int totalRecords = query.Count();
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

			string sortDirection = SortDirection(sord);
			string sortExpression;
			if (sidx == "time")
			{
				sortExpression = string.Format("hour24 {0}, minute {0}", sortDirection);
			}
			else if (sidx == "day")
			{
				sortExpression = string.Format("dayOfWeek {0}, hour24 {0}, minute {0}", sortDirection);
			}
			else
			{
				sortExpression = SortExpression(typeof(KpiLPWeeklyDefFVM), sidx, sortDirection);
			}

			List<KpiLPWeeklyDefFVM> items = query
				.AsQueryable()
				.OrderBy(sortExpression)
				.Skip(pageIndex * pageSize)
				.Take(pageSize)
				.ToList();

			var jsonData = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = items
					.Select(row => new
					{
						id = row.kpiLPWeeklyDefId,
						cell = new string[]
					{
						row.kpiLPWeeklyDefId.ToString(),
						row.day,
						row.time,
						row.epCount.ToString(),
						row.isDefaultStr
					}
					})
					.ToArray()
			};

			JavaScriptSerializer js = new JavaScriptSerializer();
			var res = js.Serialize(jsonData);
			this.Response.Write(res);
		}
		/// <summary>
		/// Same as the weekly listing, with dayOfMonth as the extra key.
		/// </summary>
		void WriteResponse_Monthly(string sidx, string sord, int page, int rows)
		{
			RepoBasic repo = new RepoBasic();

			var query = repo.db.KpiLPMonthlyDefs
				.Select(d => new KpiLPMonthlyDefFVM
				{
					kpiLPMonthlyDefId = d.KpiLPMonthlyDefId,
					dayOfMonth = d.DayOfMonth,
					hour24 = d.Hour24,
					minute = d.Minute,
					epCount = d.LP.LPLines.Count,
					isDefault = d.Settings.Any()
				});

			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			int totalRecords = query.Count();
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

			string sortDirection = SortDirection(sord);
			string sortExpression;
			if (sidx == "time")
			{
				sortExpression = string.Format("hour24 {0}, minute {0}", sortDirection);
			}
			else if (sidx == "dayOfMonth")
			{
				sortExpression = string.Format("dayOfMonth {0}, hour24 {0}, minute {0}", sortDirection);
			}
			else
			{
				sortExpression = SortExpression(typeof(KpiLPMonthlyDefFVM), sidx, sortDirection);
			}

			List<KpiLPMonthlyDefFVM> items = query
				.AsQueryable()
				.OrderBy(sortExpression)
				.Skip(pageIndex * pageSize)
				.Take(pageSize)
				.ToList();

			var jsonData = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = items
					.Select(row => new
					{
						id = row.kpiLPMonthlyDefId,
						cell = new string[]
					{
						row.kpiLPMonthlyDefId.ToString(),
						row.dayOfMonth.ToString(),
						row.time,
						row.epCount.ToString(),
						row.isDefaultStr
					}
					})
					.ToArray()
			};

			JavaScriptSerializer js = new JavaScriptSerializer();
			var res = js.Serialize(jsonData);
			this.Response.Write(res);
		}

		// ------------------------------------------
		
		void WriteResponse_DelDaily(int kpiLPDailyDefId)
		{
			// Every failure inside the try, from the manager, the save or the scheduler call, is
			// reported to the client as success=false with the exception message.
			try
			{
				var repo = new RepoBasic();
				string winTaskName;
				// The manager removes the definition through this repository and returns, through
				// winTaskName, the scheduler task to remove next.
				KpiLPManager.DeleteKpiLPDailyDef(repo, kpiLPDailyDefId, out winTaskName);
				// Changes are saved before the scheduler task is removed, so a scheduler failure
				// still leaves the database deletion in place even though the client receives
				// success=false.
				repo.Save();

				eXPorter2Logic.lp.CManagerLPSchedules.RemoveFromWindowsScheduler(winTaskName);

				var result = new { success = true };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
			catch (Exception ex)
			{
				var result = new { success = false, message = ex.Message };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
		}
		/// <summary>
		/// Weekly counterpart of WriteResponse_DelDaily, using the same save-then-unschedule order.
		/// </summary>
		void WriteResponse_DelWeekly(int kpiLPWeeklyDefId)
		{
			try
			{
				var repo = new RepoBasic();
				string winTaskName;
				KpiLPManager.DeleteKpiLPWeeklyDef(repo, kpiLPWeeklyDefId, out winTaskName);
				repo.Save();

				eXPorter2Logic.lp.CManagerLPSchedules.RemoveFromWindowsScheduler(winTaskName);

				var result = new { success = true };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
			catch (Exception ex)
			{
				var result = new { success = false, message = ex.Message };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
		}
		/// <summary>
		/// Monthly counterpart of WriteResponse_DelDaily, using the same save-then-unschedule
		/// order.
		/// </summary>
		void WriteResponse_DelMonthly(int kpiLPMonthlyDefId)
		{
			try
			{
				var repo = new RepoBasic();
				string winTaskName;
				KpiLPManager.DeleteKpiLPMonthlyDef(repo, kpiLPMonthlyDefId, out winTaskName);
				repo.Save();

				eXPorter2Logic.lp.CManagerLPSchedules.RemoveFromWindowsScheduler(winTaskName);

				var result = new { success = true };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
			catch (Exception ex)
			{
				var result = new { success = false, message = ex.Message };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
		}

		// ------------------------------------------

		void WriteResponse_EPs(
			ESimpleTimePeriod simpleTimePeriod,
			string[] arrEPName, string[] arrDictName, string[] arrOwner, int? kpiLPId,
			bool? searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo,
			string sidx, string sord, int page, int rows)
		{
			IEnumerable<KpiLPEPFVM> entries;

			// Chooses the period's search. Any other period throws here, outside a try, so the
			// request fails without a JSON body.
			if (simpleTimePeriod == ESimpleTimePeriod.DAILY)
			{
				entries = KpiLPManager.SearchEPsDaily(arrEPName, arrDictName, arrOwner, kpiLPId, searchChecked, allSelected, rowSelectionInfo);
			}
			else if (simpleTimePeriod == ESimpleTimePeriod.WEEKLY)
			{
				entries = KpiLPManager.SearchEPsWeekly(arrEPName, arrDictName, arrOwner, kpiLPId, searchChecked, allSelected, rowSelectionInfo);
			}
			else if (simpleTimePeriod == ESimpleTimePeriod.MONTHLY)
			{
				entries = KpiLPManager.SearchEPsMonthly(arrEPName, arrDictName, arrOwner, kpiLPId, searchChecked, allSelected, rowSelectionInfo);
			}
			else
			{
				throw new Exception("Invalid ESimpleTimePeriod value.");
			}

			int pageIndex = Convert.ToInt32(page) - 1;
			int pageSize = rows;
			// The entries sequence is enumerated twice: once here to count it, and again below for
			// the sorted page.
			int totalRecords = entries.Count();
			int totalPages = (int)Math.Ceiling((float)totalRecords / (float)pageSize);

			// Unlike the schedule grids, there are no composite columns here, so every sort column
			// is checked against KpiLPEPFVM.
			string sortExpression = SortExpression(typeof(KpiLPEPFVM), sidx, SortDirection(sord));

			List<KpiLPEPFVM> items = entries
				.AsQueryable()
				.OrderBy(sortExpression)
				.Skip(pageIndex * pageSize)
				.Take(pageSize)
				.ToList();

			// Rows are keyed by idReport, which is also the id the assign methods collect from the
			// same search.
			var jsonData = new
			{
				total = totalPages,
				page = page,
				records = totalRecords,
				rows = items
					.Select(row => new
					{
						id = row.idReport,
						cell = new string[]
					{
						"0",
						row.idReport.ToString(),
						row.epName,
						row.dictName,
						row.owner,
						row.kpiLPDisplay
					}
					})
					.ToArray()
			};

			JavaScriptSerializer js = new JavaScriptSerializer();
			var res = js.Serialize(jsonData);
			this.Response.Write(res);
		}

		void WriteResponse_AssignEPsDaily(int kpiLPDailyDefId, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
		{
			try
			{
				var repo = new RepoBasic();

				// SingleOrDefault gives null for an unknown id, and that case is reported as "KPI
				// LP not found."
				KpiLPDailyDef kpiLP = repo.db.KpiLPDailyDefs.Where(d => d.KpiLPDailyDefId == kpiLPDailyDefId).SingleOrDefault();
				if (kpiLP == null)
				{
					throw new Exception("KPI LP not found.");
				}

				// The search runs with no name, dictionary, owner or kpiLPId filters and with
				// searchChecked set to true, so the result depends only on the client's selection
				// state.
				IEnumerable<KpiLPEPFVM> entries = KpiLPManager.SearchEPsDaily(null, null, null, null, true, allSelected, rowSelectionInfo);
				List<int> kpiLPEpIds = entries.Select(e => e.idReport).ToList();

				// An empty selection is rejected before anything is changed.
				if (kpiLPEpIds.Count == 0)
				{
					throw new Exception("Select at least one EP.");
				}

				// If this call throws, Save is skipped and no change from this request is written.
				KpiLPManager.AssignEPsDaily(repo, kpiLP, kpiLPEpIds);

				repo.Save();

				var result = new { success = true };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
			catch (Exception ex)
			{
				var result = new { success = false, message = ex.Message };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
		}
		/// <summary>
		/// Weekly counterpart of WriteResponse_AssignEPsDaily, with the same lookup, selection and
		/// save steps.
		/// </summary>
		void WriteResponse_AssignEPsWeekly(int kpiLPWeeklyDefId, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
		{
			try
			{
				var repo = new RepoBasic();

				KpiLPWeeklyDef kpiLP = repo.db.KpiLPWeeklyDefs.Where(d => d.KpiLPWeeklyDefId == kpiLPWeeklyDefId).SingleOrDefault();
				if (kpiLP == null)
				{
					throw new Exception("KPI LP not found.");
				}

				IEnumerable<KpiLPEPFVM> entries = KpiLPManager.SearchEPsWeekly(null, null, null, null, true, allSelected, rowSelectionInfo);
				List<int> kpiLPEpIds = entries.Select(e => e.idReport).ToList();

				if (kpiLPEpIds.Count == 0)
				{
					throw new Exception("Select at least one EP.");
				}

				KpiLPManager.AssignEPsWeekly(repo, kpiLP, kpiLPEpIds);

				repo.Save();

				var result = new { success = true };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
			catch (Exception ex)
			{
				var result = new { success = false, message = ex.Message };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
		}
		/// <summary>
		/// Monthly counterpart of WriteResponse_AssignEPsDaily, with the same lookup, selection and
		/// save steps.
		/// </summary>
		void WriteResponse_AssignEPsMonthly(int kpiLPMonthlyDefId, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
		{
			try
			{
				var repo = new RepoBasic();

				KpiLPMonthlyDef kpiLP = repo.db.KpiLPMonthlyDefs.Where(d => d.KpiLPMonthlyDefId == kpiLPMonthlyDefId).SingleOrDefault();
				if (kpiLP == null)
				{
					throw new Exception("KPI LP not found.");
				}

				IEnumerable<KpiLPEPFVM> entries = KpiLPManager.SearchEPsMonthly(null, null, null, null, true, allSelected, rowSelectionInfo);
				List<int> kpiLPEpIds = entries.Select(e => e.idReport).ToList();

				if (kpiLPEpIds.Count == 0)
				{
					throw new Exception("Select at least one EP.");
				}

				KpiLPManager.AssignEPsMonthly(repo, kpiLP, kpiLPEpIds);

				repo.Save();

				var result = new { success = true };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
			catch (Exception ex)
			{
				var result = new { success = false, message = ex.Message };
				this.Response.Write(new JavaScriptSerializer().Serialize(result));
			}
		}
	}
}
