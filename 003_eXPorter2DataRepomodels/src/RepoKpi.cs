/*
 * Reads, searches and edits KPIs, scorecards, KPI results, per-user KPI history column settings
 * and EPs through a LINQ to SQL data context. Listing and single-item lookups run through GetKpis
 * or GetScorecards, which scope rows to the user via RepoStaticHelper and filter by demo flag; the
 * "Force" lookups query the tables directly. Search methods chain one Where per search term onto
 * that scoped query, so every term must match. Deletes and inserts are only queued with
 * DeleteOnSubmit and InsertOnSubmit; nothing in this class calls SubmitChanges, so the caller must
 * submit on the same context for changes to persist.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using eXPorter2Common;

#endregion

namespace eXPorter2DataRepo.models
{
    public class RepoKpi : RepoBase<biDataContext>
    {
        public RepoKpi()
        {
        }

        public RepoKpi(RepoBase<biDataContext> baseRepo) : base(baseRepo)
        {
        }

        public biDataContext db
        {
            get { return Context; }
        }

        /// <summary>
        /// Bypasses user scoping and demo filtering; SingleOrDefault gives null when no row matches
        /// and throws if more than one does.
        /// </summary>
        public Kpi GetKpiForce(int kpiId)
        {
            return db.Kpis.SingleOrDefault(e => e.KpiId == kpiId);
        }

        /// <summary>
        /// Returns null both when the id does not exist and when it exists but is not visible to
        /// this user, since the lookup runs against the user-scoped query with demo KPIs included.
        /// </summary>
        public Kpi GetKpi(int kpiId, string username, bool userIsKpi)
        {
            IQueryable<Kpi> contextKpis = GetKpis(username, userIsKpi, EDemoInclude.Both);

            return contextKpis.SingleOrDefault(e => e.KpiId == kpiId);
        }

        /// <summary>
        /// Unscoped name lookup; if two KPIs share the exact name, SingleOrDefault throws rather
        /// than picking one.
        /// </summary>
        public Kpi GetKpiByNameForce(string kpiName)
        {
            return db.Kpis.Where(e => e.Name == kpiName)
                .SingleOrDefault();
        }


        public KpiResult GetKpiResult(int kpiResultId)
        {
            return db.KpiResults
                .Where(e => e.KpiResultId == kpiResultId)
                .SingleOrDefault();
        }

        /// <summary>
        /// Like GetKpi: null for a scorecard the user cannot see, demo scorecards included.
        /// </summary>
        public Scorecard GetScorecard(int scorecardId, string username, bool userIsKpi)
        {
            IQueryable<Scorecard> contextScorecards = GetScorecards(username, userIsKpi, EDemoInclude.Both);

            return contextScorecards.SingleOrDefault(e => e.ScorecardId == scorecardId);
        }

        public Scorecard GetScorecardByNameForce(string scorecardName)
        {
            return db.Scorecards.Where(e => e.Name == scorecardName)
                .SingleOrDefault();
        }

        /// <summary>
        /// A null argument is silently ignored; demo KPIs throw; otherwise the KPI is only marked
        /// for deletion until the context is submitted.
        /// </summary>
        public void DelKpi(Kpi kpi)
        {
            if (kpi != null)
            {
                if (kpi.IsDemo)
                    throw new Exception("You cannot delete demo KPIs.");

                db.Kpis.DeleteOnSubmit(kpi);
            }
        }

        /// <summary>
        /// An unknown id is a silent no-op rather than an error.
        /// </summary>
        public void DelScorecard(int scorecardId)
        {
            Scorecard schToDelete =
                db.Scorecards.Where(s => s.ScorecardId == scorecardId).SingleOrDefault();
            if (schToDelete != null)
            {
                if (schToDelete.IsDemo)
                    throw new Exception("You cannot delete demo Scorecards.");

                db.Scorecards.DeleteOnSubmit(schToDelete);
            }
        }

        /// <summary>
        /// Filters combine with AND, e.g. names {"Sales","Q1"} match "Sales Q1 Total" but not
        /// "Sales Q2". A non-null but empty kpiIdArr matches nothing. Owner terms exclude KPIs with
        /// a null Owner. When searchChecked is given, the query is executed and filtered in memory,
        /// so the returned IQueryable no longer translates further filters to SQL.
        /// </summary>
        public IQueryable<Kpi> SearchKPIs(Scorecard scorecard,
            string[] arrName, string[] arrOwner, List<int> kpiIdArr, bool? searchChecked, bool? allSelected,
            Dictionary<int, bool> rowSelectionInfo, string username, bool userIsDrilldown, EDemoInclude demoInclude)
        {
            IQueryable<Kpi> context = GetKpis(username, userIsDrilldown, demoInclude).AsQueryable();
            if (kpiIdArr != null)
                context = context.Where(k => kpiIdArr.Contains(k.KpiId));

            if (arrName != null && arrName.Length > 0)
            {
                // The foreach variable is fresh per iteration, so each chained Where keeps its own
                // term rather than the last one.
                foreach (string name in arrName)
                {
                    context = context.Where(d => d.Name.Contains(name));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (string owner in arrOwner)
                {
                    context = context.Where(d => d.Owner != null && d.Owner.Contains(owner));
                }
            }
           
            if (searchChecked != null)
                return FilterSelectionKpi(scorecard, context, searchChecked.Value, allSelected, rowSelectionInfo)
                    .AsQueryable();

            return context;
        }

        /// <summary>
        /// Selection state is decided by precedence: an explicit rowSelectionInfo entry wins, then
        /// allSelected, then membership in the scorecard. Items are kept when that state equals
        /// searchChecked. Example: rowSelectionInfo {5: false}, allSelected true, searchChecked
        /// true keeps every KPI except 5. rowSelectionInfo must not be null because ContainsKey is
        /// called on it.
        /// </summary>
        private List<Kpi> FilterSelectionKpi(Scorecard scorecard, IQueryable<Kpi> context, bool searchChecked, bool? allSelected, Dictionary<int, bool> rowSelectionInfo)
        {
            List<Kpi> kpisToBeReturned = context.ToList();
            var retVal = new List<Kpi>();

            foreach (Kpi item in kpisToBeReturned)
            {
                bool isOk;
                if (rowSelectionInfo.ContainsKey(item.KpiId))
                {
                    isOk = rowSelectionInfo[item.KpiId];
                }
                else if (allSelected != null)
                {
                    isOk = allSelected.Value;
                }
                else
                {
                    // Without a scorecard and without any selection info, a KPI counts as
                    // unselected.
                    isOk = false;
                    if (scorecard != null)
                    {
                        isOk = scorecard.ScorecardKpis
                            .Where(sk => sk.KpiId == item.KpiId)
                            .Any();
                    }
                }

                if (isOk == searchChecked)
                    retVal.Add(item);
            }
            return retVal;
        }

        /// <summary>
        /// Dates are compared by calendar day only, so both bounds are inclusive of the whole day;
        /// bounds are ignored unless filterDates is true.
        /// </summary>
        public IQueryable<KpiResult> SearchKpiHistory(int kpiId, DateTime? dateFrom, DateTime? dateTo, bool filterDates)
        {
            IQueryable<KpiResult> context = db.KpiResults.Where(r => r.KpiId == kpiId);

            if (filterDates)
            {
                if (dateFrom != null)
                    context = context.Where(r => (r.ExecutionDate.Date >= dateFrom.Value.Date));

                if (dateTo != null)
                    context = context.Where(r => (r.ExecutionDate.Date <= dateTo.Value.Date));
            }
            return context;
        }

        /// <summary>
        /// Drills from a result of a KPI-based KPI into the results of the base KPI of its first
        /// KpiOnKpi link. Unknown ids and non-KPI-based KPIs throw, and First throws if the KPI has
        /// no link. The result is an in-memory enumerable over the navigation collection, filtered
        /// lazily when enumerated.
        /// </summary>
        public IEnumerable<KpiResult> SearchKpiDrill(int drillKpiResultId, DateTime? dateFrom, DateTime? dateTo,
            bool filterDates, bool searchOnlyWithinBoundsOfParentKpiResult)
        {
            KpiResult drillKpiResult = GetKpiResult(drillKpiResultId);
            if (drillKpiResult == null)
                throw new Exception($"KPI Result of id={drillKpiResultId} not found.");
            if (!drillKpiResult.Kpi.IsKpiBased)
                throw new Exception($"KPI '{drillKpiResult.Kpi.Name}' is not KPI-based, so cannot be drilled-into.");

            KpiOnKpi mainKokpi = drillKpiResult.Kpi.KpiOnKpis.First();
            IEnumerable<KpiResult> context =
                mainKokpi.BaseKpi.KpiResults
                    .Select(kr => kr);

            if (searchOnlyWithinBoundsOfParentKpiResult)
                context = context.Where(kr => drillKpiResult.GetLowerKpiResultIds().Contains(kr.KpiResultId));

            if (filterDates)
            {
                if (dateFrom != null)
                    context = context.Where(r => (r.ExecutionDate.Date >= dateFrom.Value.Date));

                if (dateTo != null)
                    context = context.Where(r => (r.ExecutionDate.Date <= dateTo.Value.Date));
            }

            return context;
        }

        /// <summary>
        /// Same AND semantics as SearchKPIs; scorecards with a null Owner are excluded when owner
        /// terms are given.
        /// </summary>
        public IQueryable<Scorecard> SearchScorecards(string[] arrName, string[] arrOwner, string username, bool userIsKpi, EDemoInclude demoInclude)
        {
            IQueryable<Scorecard> context = GetScorecards(username, userIsKpi, demoInclude).AsQueryable();

            if (arrName != null && arrName.Length > 0)
            {
                foreach (string name in arrName)
                {
                    context = context.Where(d => d.Name.Contains(name));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (string owner in arrOwner)
                {
                    context = context.Where(d => d.Owner != null && d.Owner.Contains(owner));
                }
            }

            return context;
        }

        #region HISTORY:

        /// <summary>
        /// Replaces the user's saved columns: all existing rows for the user are queued for
        /// deletion, then one row per list entry is queued with Sequence set to its list index, so
        /// list order becomes column order.
        /// </summary>
        public void SetKpiHistoryColumns(List<ScColumnInfoFVM> scColumnInfoFvmList, bool columnFittingOn, string userName)
        {
            // first delete all old Columns:
            db.KpiHistoryColumns.DeleteAllOnSubmit(db.KpiHistoryColumns.Where(h => h.UserName == userName).ToList());

            // now add new Columns:
            for (int i = 0; i < scColumnInfoFvmList.Count; i++)
            {
                ScColumnInfoFVM column = scColumnInfoFvmList[i];
                var dbHistoryColumn = new KpiHistoryColumn
                {
                    ColumnType = (int) column.scColumnType,
                    IsHidden = column.hidden,
                    Sequence = i,
                    Width = column.width,
                    UserName = userName
                };
                db.KpiHistoryColumns.InsertOnSubmit(dbHistoryColumn);
            }

            // The column-fitting flag is saved alongside the columns so both are committed by the
            // same submit.
            SetHistoryIsColumnFittingOn(columnFittingOn, userName);
        }
        #endregion

        #region EPs:

        /// <summary>
        /// EP visibility per user is decided entirely by RepoStaticHelper.
        /// </summary>
        public IQueryable<EP> GetAllEPs(string username)
        {
            return RepoStaticHelper.GetEPsByUser(db, username);
        }

        public EP GetEP(int idReport)
        {
            return db.EPs.Where(e => e.IDReport == idReport).SingleOrDefault();
        }

        /// <summary>
        /// Throws instead of returning null so callers get no empty column list for a missing EP.
        /// </summary>
        public List<ReportColumn> GetEPColumns(int reportId)
        {
            var epToRun = GetEP(reportId);

            if (epToRun == null)
                throw new Exception("EP not found");

            return epToRun.GetOutputColumns();
        }

        /// <summary>
        /// Each term list narrows the user's EPs with AND semantics; owner terms match a substring
        /// of the owning user's name and exclude EPs with no OwnershipEP.
        /// </summary>
        public IQueryable<EP> SearchEPs(string[] arrEPName, string[] arrDictName, string[] arrOwner, 
            string[] arrEPTypeName, string username)
        {
            IQueryable<EP> context = GetAllEPs(username).AsQueryable();


            if (arrEPName != null && arrEPName.Length > 0)
            {
                foreach (string name in arrEPName)
                {
                    context = context.Where(d => d.EPName.Contains(name));
                }
            }


            if (arrDictName != null && arrDictName.Length > 0)
            {
                foreach (string name in arrDictName)
                {
                    context = context.Where(d => d.Report.DictName.Contains(name));
                }
            }

            if (arrOwner != null && arrOwner.Length > 0)
            {
                foreach (string owner in arrOwner)
                {
                    context = context.Where(d => d.Report.OwnershipEP != null && d.Report.OwnershipEP.UserName.Contains(owner));
                }
            }

            if (arrEPTypeName != null && arrEPTypeName.Length > 0)
            {
                foreach (string epTypeName in arrEPTypeName)
                {
                    context = context.Where(d => d.EPTypeName != null && d.EPTypeName.Contains(epTypeName));
                }
            }

            return context;
        }
        
        #endregion

        #region HELPER:
        /// <summary>
        /// Upper limits on how many demo rows a user may see; GetScorecards and GetKpis return
        /// nothing in DemoOnly mode when the count exceeds them.
        /// </summary>
        private static readonly int demoScorecardCount = 1;
        private static readonly int demoKpiCount = 6;

        /// <summary>
        /// Users without a saved history row get defColumnFittingOn.
        /// </summary>
        public bool GetHistoryIsColumnFittingOn(string userName)
        {
            KpiHistory dbKpiHistory = db.KpiHistories.SingleOrDefault(h => h.UserName == userName);
            if (dbKpiHistory == null)
                return defColumnFittingOn;

            return dbKpiHistory.ColumnFittingOn;
        }

        /// <summary>
        /// Upsert: an existing tracked row is changed in place and picked up on submit; otherwise a
        /// new row is queued.
        /// </summary>
        public void SetHistoryIsColumnFittingOn(bool columnFittingOn, string userName)
        {
            KpiHistory dbKpiHistory = db.KpiHistories.SingleOrDefault(h => h.UserName == userName);
            if (dbKpiHistory != null)
            {
                dbKpiHistory.ColumnFittingOn = columnFittingOn;
                return;
            }

            var newDbKpiHistory = new KpiHistory
            {
                UserName = userName,
                ColumnFittingOn = columnFittingOn
            };
            db.KpiHistories.InsertOnSubmit(newDbKpiHistory);
        }
        
        /// <summary>
        /// Both returns every scoped KPI, DemoExcluded drops demo ones, DemoOnly keeps only demo
        /// ones. In DemoOnly, Count runs a query at once; with 7 demo KPIs (over the limit of 6)
        /// the result is narrowed to KpiId == -1, which matches no KPI unless one has that id,
        /// while 6 demo KPIs are all returned.
        /// </summary>
        public IQueryable<Kpi> GetKpis(string username, bool userIsKpi, EDemoInclude demoInclude)
        {
            IQueryable<Kpi> contextKpis = RepoStaticHelper.GetKpisByUser(db, username, userIsKpi);

            if (demoInclude == EDemoInclude.DemoExcluded)
                return contextKpis.Where(d => d.IsDemo == false);

            if (demoInclude == EDemoInclude.DemoOnly)
            {
                contextKpis = contextKpis.Where(d => d.IsDemo == true);
                int totalKpisCount = contextKpis.Count();
                if (totalKpisCount > demoKpiCount)
                    contextKpis = contextKpis.Where(d => d.KpiId == -1);
            }

            return contextKpis;
        }

        /// <summary>
        /// Same demo handling as GetKpis, with a limit of one demo scorecard.
        /// </summary>
        private IQueryable<Scorecard> GetScorecards(string username, bool userIsKpi, EDemoInclude demoInclude)
        {
            IQueryable<Scorecard> contextScorecards = RepoStaticHelper.GetScorecardsByUser(db, username, userIsKpi);

            if (demoInclude == EDemoInclude.DemoExcluded)
                return contextScorecards.Where(d => d.IsDemo == false);

            if (demoInclude == EDemoInclude.DemoOnly)
            {
                contextScorecards = contextScorecards.Where(d => d.IsDemo == true);
                int totalScorecardsCount = contextScorecards.Count();
                if (totalScorecardsCount > demoScorecardCount)
                    contextScorecards = contextScorecards.Where(d => d.ScorecardId == -1);
            }

            return contextScorecards;
        }

        /// <summary>
        /// Default column-fitting setting used when a user has no saved history row.
        /// </summary>
        public static readonly bool defColumnFittingOn = true;
        #endregion
    }
}
