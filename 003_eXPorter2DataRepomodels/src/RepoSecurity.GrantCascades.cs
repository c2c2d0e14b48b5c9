/*
 * Works out the permission cascades between linked report objects. Given an LP, dashboard,
 * drilldown or KPI, these helpers find the EPs or LPs it depends on. The ToGrant variants keep
 * only the targets where the given user or user group has no grant row yet, which can be passed to
 * grant code. GetEPsUsingEP goes the other way: for a group losing one EP, it collects that
 * group's rows on the other EPs that use it. Lookups return IQueryable over the loaded association
 * collections, and the ToGrant variants turn them into lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data.Linq;


using eXPorter2Utils;
using eXPorter2Common;


namespace eXPorter2DataRepo.models
{
	public partial class RepoSecurity : RepoBase<biDataContext>
	{
		/// <summary>
		/// Finds the EPs that use this row's EP, then takes this group's UsergroupEP rows on their
		/// reports, with duplicates removed. Rows already in allGroupsNoLongerAssigned are left
		/// out, so the caller's list gains no repeats.
		/// </summary>
		private List<UsergroupEP> GetEPsUsingEP(UsergroupEP groupNoLongerAssigned, List<UsergroupEP> allGroupsNoLongerAssigned)
		{
			var ep = groupNoLongerAssigned.Report.EP;
			var epsUsingEP = GetEPsUsingEP(ep);

			var groupname = groupNoLongerAssigned.UsergroupName;
			var rt = epsUsingEP.
				SelectMany(e => e.Report.UsergroupEPs, (e, ue) => new { e, ue }).
				Where(h => h.ue.UsergroupName == groupname).
				Select(h => h.ue).
				Distinct().
				ToList();

			List<UsergroupEP> ret = new List<UsergroupEP>();
			foreach (var gr in rt)
			{
				// Contains uses UsergroupEP's default equality. For example, if rt holds A and B
				// and the list already holds A, only B is returned.
				if (!allGroupsNoLongerAssigned.Contains(gr))
				{
					ret.Add(gr);
				}
			}

			return ret;
		}

		private IQueryable<EP> GetEPsByLP(LP lp)
		{
			var lines = lp.LPLines.AsQueryable();
			// Lines without a parameter EP are skipped. Several lines that reach the same report
			// EP give a single result because of Distinct.
			var ret = lines.Where(line => line.LPLineParamEP != null).Select(line => line.LPLineParamEP.Report.EP).Distinct();
			return ret;
		}

		private List<EP> GetEPsByLPToGrant(LP lp, User user)
		{
			var eps = GetEPsByLP(lp);
			string username = user.UserName;
			// An EP is kept only if its report has no UserEP row with exactly this username,
			// meaning no grant exists yet.
			var epsToGrant = eps.
				Where(e => e.Report.UserEPs.Where(u => u.UserName == username).Count() == 0).
				ToList();
			return epsToGrant;
		}

		private List<EP> GetEPsByLPToGrant(LP lp, Usergroup group)
		{
			var eps = GetEPsByLP(lp);
			string groupname = group.UsergroupName;
			var epsToGrant = eps.
				Where(e => e.Report.UsergroupEPs.Where(u => u.UsergroupName == groupname).Count() == 0).
				ToList();
			return epsToGrant;
		}

		private IQueryable<LP> GetLPsByDash(Dashboard dash)
		{
			var lps = dash.DashLPs.AsQueryable();
			var ret = lps.Select(d => d.LP).Distinct();
			return ret;
		}

		private List<LP> GetLPsByDashToGrant(Dashboard dash, User user)
		{
			var lps = GetLPsByDash(dash);
			string username = user.UserName;
			var lpsToGrant = lps.
				Where(l => l.UserLPs.Where(u => u.UserName == username).Count() == 0).
				ToList();
			return lpsToGrant;
		}

		private List<LP> GetLPsByDashToGrant(Dashboard dash, Usergroup group)
		{
			var lps = GetLPsByDash(dash);
			string groupname = group.UsergroupName;
			var lpsToGrant = lps.
				Where(l => l.UsergroupLPs.Where(u => u.UsergroupName == groupname).Count() == 0).
				ToList();
			return lpsToGrant;
		}

		private static EP GetEPByDrilldown(Drilldown drilldown)
		{
			// Only the first layer is used to find the report. First throws if the drilldown has
			// no layers.
			return drilldown.DrilldownLayers.First().DrilldownGroupColumn.ReportColumn.ReportTable.Report.EP;
		}

		private static EP GetEPByKpi(Kpi kpi)
		{
			// A KPI-based KPI has no EP and yields null. Otherwise the first KpiOnEPs entry
			// decides the EP, and First throws if there are none.
			return kpi.IsKpiBased ? null : kpi.KpiOnEPs.First().Report.EP;
		}

        private static List<EP> GetEPByDrilldownToGrant(Drilldown drilldown, User user)
		{
			var ep = GetEPByDrilldown(drilldown);

			string username = user.UserName;
			
			// Returns a list of zero or one element, the same shape as the LP-based ToGrant
			// results.
			if (ep.Report.UserEPs.Where(u => u.UserName == username).Count() == 0)
			{
                return new List<EP>() { ep };
			}

            return new List<EP>();
		}

		private static List<EP> GetEPByDrilldownToGrant(Drilldown drilldown, Usergroup group)
		{
			var ep = GetEPByDrilldown(drilldown);

			string groupname = group.UsergroupName;
			if (ep.Report.UsergroupEPs.Where(u => u.UsergroupName == groupname).Count() == 0)
			{
                return new List<EP>() { ep };
			}

            return new List<EP>();
		}

		private static List<EP> GetEPByKpiToGrant(Kpi kpi, User user)
		{
			var ep = GetEPByKpi(kpi);

			string username = user.UserName;

            // The null check covers KPI-based KPIs, which give an empty list.
            if (ep != null && ep.Report.UserEPs.Where(u => u.UserName == username).Count() == 0)
			{
                return new List<EP>() { ep };
			}

            return new List<EP>();
		}

		private static List<EP> GetEPByKpiToGrant(Kpi kpi, Usergroup group)
		{
			var ep = GetEPByKpi(kpi);

			string groupname = group.UsergroupName;
            if (ep != null && ep.Report.UsergroupEPs.Where(u => u.UsergroupName == groupname).Count() == 0)
			{
                return new List<EP>() { ep };
			}

            return new List<EP>();
		}

		private static IQueryable<Drilldown> GetDrilldownsByDrilldownSet(DrilldownSet drilldownSet)
		{
			var items = drilldownSet.DrilldownSetItems.AsQueryable();
			// Distinct collapses a drilldown that appears in several items of the set.
			var ret = items.Select(item => item.Drilldown).Distinct();
			return ret;
		}
	}
}
