using System.Linq;

namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// The objects a user may see: those the user owns, those granted to the user and those
    /// granted to the user's usergroup. Drilldowns, drilldown sets, KPIs and scorecards are seen
    /// only by users with the matching role (userIsDrilldown, userIsKpi); the queries are only
    /// composed here and run when enumerated.
    /// </summary>
    public class RepoStaticHelper
    {
        public RepoStaticHelper()
        {
        }

        private static IQueryable<string> UsergroupOf(biDataContext db, string username)
        {
            return db.Users.Where(u => u.UserName == username && u.UsergroupName != null).Select(u => u.UsergroupName);
        }

        public static IQueryable<EP> GetEPsByUser(biDataContext db, string username)
        {
            var groups = UsergroupOf(db, username);
            return db.EPs.Where(e => (e.Report.OwnershipEP != null && e.Report.OwnershipEP.UserName == username)
                || e.Report.UserEPs.Any(u => u.UserName == username)
                || e.Report.UsergroupEPs.Any(g => groups.Contains(g.UsergroupName)));
        }

        public static IQueryable<Drilldown> GetDrilldownsByUser(biDataContext db, string username, bool userIsDrilldown)
        {
            var groups = UsergroupOf(db, username);
            return db.Drilldowns.Where(d => userIsDrilldown && (d.Owner == username
                || d.UserDrilldowns.Any(u => u.UserName == username)
                || d.UsergroupDrilldowns.Any(g => groups.Contains(g.UsergroupName))));
        }

        public static IQueryable<DrilldownSet> GetDrilldownSetsByUser(biDataContext db, string username, bool userIsDrilldown)
        {
            var groups = UsergroupOf(db, username);
            return db.DrilldownSets.Where(d => userIsDrilldown && (d.Owner == username
                || d.UserDrilldownSets.Any(u => u.UserName == username)
                || d.UsergroupDrilldownSets.Any(g => groups.Contains(g.UsergroupName))));
        }

        /// <summary>
        /// A drilldown designer may change the sets he owns and the sets he sees that allow it.
        /// </summary>
        public static IQueryable<DrilldownSet> GetDrilldownSetsToModifyByUser(biDataContext db, string username, bool userIsDrilldownDesigner)
        {
            return GetDrilldownSetsByUser(db, username, userIsDrilldownDesigner).Where(d => d.Owner == username || d.AllowModify);
        }

        public static IQueryable<Kpi> GetKpisByUser(biDataContext db, string username, bool userIsKpi)
        {
            var groups = UsergroupOf(db, username);
            return db.Kpis.Where(k => userIsKpi && (k.Owner == username
                || k.UserKpis.Any(u => u.UserName == username)
                || k.UsergroupKpis.Any(g => groups.Contains(g.UsergroupName))));
        }

        public static IQueryable<Scorecard> GetScorecardsByUser(biDataContext db, string username, bool userIsKpi)
        {
            var groups = UsergroupOf(db, username);
            return db.Scorecards.Where(s => userIsKpi && (s.Owner == username
                || s.UserScorecards.Any(u => u.UserName == username)
                || s.UsergroupScorecards.Any(g => groups.Contains(g.UsergroupName))));
        }
    }
}
