/*
 * Given one user or usergroup assignment that is being removed, these helpers find the same user's
 * or group's assignments on objects that are built on the removed one, so a revoke can cascade:
 * dictionary to EP, EP to LP, LP to dashboard, and drilldown to drilldown set. Each typed overload
 * reads the name and the parent object from the removed row. It then asks an untyped overload for
 * the dependent objects and keeps only the assignment rows whose name matches. For Kpi to
 * scorecard, only the dependent lookup is here.
 */
using System.Collections.Generic;
using System.Linq;

using eXPorter2Configuration;
using eXPorter2Common;
namespace eXPorter2DataRepo.models
{
    public partial class RepoSecurity : RepoBase<biDataContext> {
    private List<UsergroupEP> GetEPsUsingDict(UsergroupDict groupNoLongerAssigned) {
      var groupName = groupNoLongerAssigned.UsergroupName;
      var dict = groupNoLongerAssigned.Dictionary;
      // The dependent EPs are found from the dictionary alone; the group name is applied only
      // afterwards, to the assignments on each EP's report.
      var epsIncluded= GetEPsUsingDict(dict);

      // For example, revoking group "Sales" from a dictionary used by two EPs returns every
      // UsergroupEP row named "Sales" on either EP's report, and no rows for other groups.
      var epContainingGroup = from e in epsIncluded
                              from ue in e.Report.UsergroupEPs
                              where ue.UsergroupName == groupName
                              select ue;
      return epContainingGroup.ToList();
    }

    private IQueryable<LP> GetLPsUsingEP(EP ep) {
      var lineParams = ep.Report.LPLineParamEPs.AsQueryable();
      // An LP is reached through its lines' parameters. Distinct stops an LP that has several such
      // parameters from appearing more than once.
      var LPs = lineParams.Select(lineParam => lineParam.LPLine).Select(line => line.LP).Distinct();

      return LPs;
    }

    private List<UserLP> GetLPsUsingEP(UserEP userNoLongerAssigned) {
      var userName = userNoLongerAssigned.UserName;
      EP ep = userNoLongerAssigned.Report.EP;
      IQueryable<LP> LPs = GetLPsUsingEP(ep);

      // Matching is by UserName only, so a row for the same user is returned from each dependent
      // LP that has one.
      var userLPs= from lp in LPs
                         from ul in lp.UserLPs
                         where ul.UserName == userName
                         select ul;
      return userLPs.ToList();
    }

    private List<UsergroupLP> GetLPsUsingEP(UsergroupEP groupNoLongerAssigned) {
      var groupName = groupNoLongerAssigned.UsergroupName;
      EP ep = groupNoLongerAssigned.Report.EP;
      IQueryable<LP> LPs = GetLPsUsingEP(ep);   

      var groupLPs = from lp in LPs
                     from ul in lp.UsergroupLPs
                     where ul.UsergroupName == groupName
                     select ul;

      return groupLPs.ToList();
    }

    private IQueryable<Dashboard> GetDashboardsUsingLP(LP lp) {
      var dashLPs = lp.DashLPs.AsQueryable();
      // Distinct folds a dashboard that holds the LP more than once into a single entry.
      var dashes = dashLPs.Select(d => d.Dashboard).Distinct();
      return dashes;
    }

    private List<UserDash> GetDashboardsUsingLP(UserLP userNoLongerAssigned) {
      var userName = userNoLongerAssigned.UserName;
      LP lp = userNoLongerAssigned.LP;
      IQueryable<Dashboard> dashes= GetDashboardsUsingLP(lp);

      var userDashes = from dash in dashes
                       from ud in dash.UserDashes
                       where ud.UserName == userName
                       select ud;

      // ToList runs the query at once, so the caller gets a fixed list rather than a query that is
      // evaluated again later.
      return userDashes.ToList();
    }

    private List<UsergroupDash> GetDashboardsUsingLP(UsergroupLP groupNoLongerAssigned) {
      var groupName = groupNoLongerAssigned.UsergroupName;
      LP lp = groupNoLongerAssigned.LP;
      IQueryable<Dashboard> dashes = GetDashboardsUsingLP(lp);
      var groupDashes = from dash in dashes
                        from ud in dash.UsergroupDashes
                        where ud.UsergroupName == groupName
                        select ud;
      return groupDashes.ToList();
    }

    private IQueryable<DrilldownSet> GetDrilldownSetsUsingDrilldown(Drilldown drilldown) {
      var drilldownSetItems = drilldown.DrilldownSetItems.AsQueryable();
      // A drilldown set is reached through its items, and Distinct collapses sets reached through
      // more than one item.
      var drilldownSets = drilldownSetItems.Select(i => i.DrilldownSet).Distinct();

      return drilldownSets;
    }

    private List<UserDrilldownSet> GetDrilldownSetsUsingDrilldown(UserDrilldown userNoLongerAssigned) {
      var userName = userNoLongerAssigned.UserName;
      Drilldown drilldown = userNoLongerAssigned.Drilldown;
      IQueryable<DrilldownSet> drilldownSets = GetDrilldownSetsUsingDrilldown(drilldown);

      var userDrilldownSets= from drilldownSet in drilldownSets
                             from uds in drilldownSet.UserDrilldownSets
                             where uds.UserName == userName
                             select uds;

      return userDrilldownSets.ToList();

    }

    private List<UsergroupDrilldownSet> GetDrilldownSetsUsingDrilldown(UsergroupDrilldown groupNoLongerAssigned) {
      var groupName = groupNoLongerAssigned.UsergroupName;
      Drilldown drilldown = groupNoLongerAssigned.Drilldown;
      IQueryable<DrilldownSet> drilldownSets = GetDrilldownSetsUsingDrilldown(drilldown);

      var groupDrilldownSet= from drilldownSet in drilldownSets
                             from uds in drilldownSet.UsergroupDrilldownSets
                             where uds.UsergroupName == groupName
                             select uds;

      return groupDrilldownSet.ToList();
    }

    private IQueryable<Scorecard> GetScorecardsUsingKpi(Kpi kpi) {
      // Scorecards are reached through ScorecardKpis rows and deduplicated in the same way.
      return kpi.ScorecardKpis.AsQueryable().Select(sk => sk.Scorecard).Distinct();
    }
    }
}
