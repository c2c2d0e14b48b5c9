/*
 * Queries and updates ownership of four kinds of business-intelligence items held in the biData
 * context: drilldowns, drilldown sets, KPIs and scorecards. The Search methods stack name and
 * owner substring filters onto a deferred query and return it without running it. The GetUserNames
 * methods list active users who hold the matching designer or user flag, which can serve as
 * candidate owners. Each Set method takes a map from item id to username, loads the listed items
 * and users in two queries, and reassigns every item whose owner differs. For each reassignment it
 * calls RepoSecurity for both the new and the old user and gathers the results into one
 * SecurityResult, returned with the change list sorted by item name. No call in this file saves
 * the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2DataRepo.models
{
    public class RepoOwnership : RepoBase<biDataContext>
    {
        /// <summary>
        /// Each fragment adds its own Where, so the conditions are ANDed: names {"Sales","Region"}
        /// keep only drilldowns whose Name contains both strings. A null or empty array skips that
        /// filter, and with both skipped every drilldown is returned. The result is still a query,
        /// so it runs against biData only when enumerated.
        /// </summary>
        public IEnumerable<Drilldown> SearchDrilldowns(string[] arrName, string[] arrOwner)
        {
            var ds = biData.Drilldowns.AsQueryable();
            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    ds = ds.Where(d => d.Name.Contains(name));
            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    ds = ds.Where(d => d.Owner.Contains(owner));
            return ds;
        }

        /// <summary>
        /// Same filtering as SearchDrilldowns, applied to drilldown sets.
        /// </summary>
        public IEnumerable<DrilldownSet> SearchDrilldownSets(string[] arrName, string[] arrOwner)
        {
            var ds = biData.DrilldownSets.AsQueryable();
            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    ds = ds.Where(d => d.Name.Contains(name));
            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    ds = ds.Where(d => d.Owner.Contains(owner));
            return ds;
        }

        /// <summary>
        /// Same filtering as SearchDrilldowns, applied to KPIs.
        /// </summary>
        public IEnumerable<Kpi> SearchKpis(string[] arrName, string[] arrOwner)
        {
            var ds = biData.Kpis.AsQueryable();
            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    ds = ds.Where(d => d.Name.Contains(name));
            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    ds = ds.Where(d => d.Owner.Contains(owner));
            return ds;
        }

        /// <summary>
        /// Same filtering as SearchDrilldowns, applied to scorecards.
        /// </summary>
        public IEnumerable<Scorecard> SearchScorecards(string[] arrName, string[] arrOwner)
        {
            var ds = biData.Scorecards.AsQueryable();
            if (arrName != null && arrName.Length > 0)
                foreach (var name in arrName)
                    ds = ds.Where(d => d.Name.Contains(name));
            if (arrOwner != null && arrOwner.Length > 0)
                foreach (var owner in arrOwner)
                    ds = ds.Where(d => d.Owner.Contains(owner));
            return ds;
        }

        /// <summary>
        /// Returns user names sorted ascending. Only active users with either the drill designer or
        /// the drill user flag are included.
        /// </summary>
        public List<string> GetDrilldownUserNames()
        {
            return biData.Users.Where(
                u => u.Active && 
                    (u.IsDrillDesigner || u.IsDrillUser)).OrderBy(u => u.UserName).Select(u => u.UserName).ToList();
        }

        public DrilldownOwnershipChangeSummary SetDrilldownOwnership(Dictionary<int, string> newOwnershipData)
        {
            // Create a list of all drilldowns pased in.

            var idDrilldownList = newOwnershipData.Select(i => i.Key).ToList();
            // Distinct keeps the username list short when many items go to the same user; the keys
            // are already unique because they are dictionary keys.
            var usernameList = newOwnershipData.Select(i => i.Value).Distinct().ToList();

            // Contains on a local list lets the provider fetch all requested items in one query
            // rather than one per entry; ids with no row are simply absent.
            var allDrilldowns = biData.Drilldowns.Where(d => idDrilldownList.Contains(d.IDDrilldown)).ToList();
            var allUsers = biData.Users.Where(u => usernameList.Contains(u.UserName)).ToList();

            var result = new SecurityResult();

            var changes = new List<DrilldownOwnershipChangeSummaryItem>();

            foreach (var i in newOwnershipData)
            {
                int idDrilldown = i.Key;
                string username = i.Value;
                // Looked up in the loaded list, so no query runs here. The result is null when the
                // id was not found, and SingleOrDefault throws if two loaded drilldowns share the
                // id.
                Drilldown drilldown = allDrilldowns.Where(d => d.IDDrilldown == idDrilldown).SingleOrDefault();

                // The string comparison is case-sensitive, so "Bob" against an owner of "bob"
                // counts as a change.
                if (drilldown != null && drilldown.Owner != username) // New user ownership to set for drilldown.
                {
                    // A username with no matching user row leaves the drilldown untouched and adds
                    // no summary entry, without any error being reported.
                    User newUser = allUsers.Where(u => u.UserName == username).SingleOrDefault();
                    if (newUser != null)
                    {
                        User oldUser = drilldown.User;  //Get the orginal user prior to changed in case we need to assign old permissions to old user.
                        // Owner is read before User is replaced, so the entry records the previous
                        // owner next to the new username.
                        changes.Add(new DrilldownOwnershipChangeSummaryItem(drilldown.Name, username, drilldown.Owner));
                        drilldown.User = newUser;
                        SecurityResultUser rNewGrant = RepoSecurity.AssignUserToDrilldown(biData, newUser, drilldown);
                        // The old user is assigned after the new one, using the User captured
                        // before the swap; both results go into the combined result.
                        SecurityResultUser rDel = RepoSecurity.AssignUserToDrilldown(biData, oldUser, drilldown); //Assign old permissions to the old user.
                        result.Child(rNewGrant);
                        result.Child(rDel);
                    }
                }
            }

            // Sorting puts the summary in name order rather than input order: entries for "Zeta"
            // then "Alpha" come out as Alpha, Zeta.
            changes = changes.OrderBy(i => i.name).ToList();
            // The summary is built from the whole combined result after all entries are processed,
            // so an empty input gives an empty change list.
            var summary = new SecurityResultSummary(result);

            return new DrilldownOwnershipChangeSummary(changes, summary);
		}

        /// <summary>
        /// Same steps as SetDrilldownOwnership, applied to drilldown sets keyed by IDDrilldownSet.
        /// It returns the same summary type, and the local lists keep drilldown names though they
        /// hold sets.
        /// </summary>
        public DrilldownOwnershipChangeSummary SetDrilldownSetOwnership(Dictionary<int, string> newOwnershipData)
        {
            var idDrilldownSetList = newOwnershipData.Select(i => i.Key).ToList();
            var usernameList = newOwnershipData.Select(i => i.Value).Distinct().ToList();

            var allDrilldowns = biData.DrilldownSets.Where(d => idDrilldownSetList.Contains(d.IDDrilldownSet)).ToList();
            var allUsers = biData.Users.Where(u => usernameList.Contains(u.UserName)).ToList();

            var result = new SecurityResult();

            var changes = new List<DrilldownOwnershipChangeSummaryItem>();

            foreach (var i in newOwnershipData)
            {
                int idDrilldown = i.Key;
                string username = i.Value;
                // A null result means the id was not loaded; the entry is then skipped.
                DrilldownSet drilldown = allDrilldowns.Where(d => d.IDDrilldownSet == idDrilldown).SingleOrDefault();

                if (drilldown != null && drilldown.Owner != username) // set user ownership to set for drilldown.
                {
                    User newUser = allUsers.Where(u => u.UserName == username).SingleOrDefault();
                    if (newUser != null)
                    {
                        User oldUser = drilldown.User;  //Get the orginal user prior to changed in case we need to assign old permissions to old user.
                        changes.Add(new DrilldownOwnershipChangeSummaryItem(drilldown.Name, username, drilldown.Owner));
                        drilldown.User = newUser;
                        // The new owner is assigned first, then the previous one, both through the
                        // set-specific RepoSecurity call.
                        SecurityResultUser rNewGrant = RepoSecurity.AssignUserToDrilldownSet(biData, newUser, drilldown);
                        SecurityResultUser rDel = RepoSecurity.AssignUserToDrilldownSet(biData, oldUser, drilldown); //Assign old permissions to the old user.
                        result.Child(rNewGrant);
                        result.Child(rDel);
                    }
                }

            }

            changes = changes.OrderBy(i => i.name).ToList();
            var summary = new SecurityResultSummary(result);

            return new DrilldownOwnershipChangeSummary(changes, summary);
        }

        /// <summary>
        /// Same as GetDrilldownUserNames, but it uses the KPI designer and KPI user flags.
        /// </summary>
        public List<string> GetKpiUserNames()
        {
            return biData.Users.Where(
                u => u.Active && 
                    (u.IsKpiDesigner || u.IsKpiUser)).OrderBy(u => u.UserName).Select(u => u.UserName).ToList();
        }

        /// <summary>
        /// Same steps as SetDrilldownOwnership, applied to KPIs keyed by KpiId. The change items
        /// and summary use the KPI-specific types.
        /// </summary>
        public KpiOwnershipChangeSummary SetKpiOwnership(Dictionary<int, string> newOwnershipData)
		{
            var idKpiList = newOwnershipData.Select(i => i.Key).ToList();
            var usernameList = newOwnershipData.Select(i => i.Value).Distinct().ToList();

            var allKpis = biData.Kpis.Where(d => idKpiList.Contains(d.KpiId)).ToList();
            var allUsers = biData.Users.Where(u => usernameList.Contains(u.UserName)).ToList();

            var result = new SecurityResult();

            var changes = new List<KpiOwnershipChangeSummaryItem>();

            foreach (var i in newOwnershipData)
            {
                int idKpi = i.Key;
                string username = i.Value;
                Kpi kpi = allKpis.Where(d => d.KpiId == idKpi).SingleOrDefault();

                // Entries whose KPI is missing or already has this owner add nothing to the
                // summary.
                if (kpi != null && kpi.Owner != username) // set user ownership to set for kpi.
                {
                    User newUser = allUsers.Where(u => u.UserName == username).SingleOrDefault();
                    if (newUser != null)
                    {
                        User oldUser = kpi.User;  //Get the orginal user prior to changed in case we need to assign old permissions to old user.
                        // Captured before kpi.User changes, so the old owner name is kept.
                        changes.Add(new KpiOwnershipChangeSummaryItem(kpi.Name, username, kpi.Owner));
                        kpi.User = newUser;
                        SecurityResultUser rNewGrant = RepoSecurity.AssignUserToKpi(biData, newUser, kpi);
                        SecurityResultUser rDel = RepoSecurity.AssignUserToKpi(biData, oldUser, kpi); //Assign old permissions to the old user.
                        result.Child(rNewGrant);
                        result.Child(rDel);
                    }
                }

            }

            // Sorted by KPI name for the returned summary.
            changes = changes.OrderBy(i => i.name).ToList();
            var summary = new SecurityResultSummary(result);

            return new KpiOwnershipChangeSummary(changes, summary);
        }

        /// <summary>
        /// Same steps as SetDrilldownOwnership, applied to scorecards keyed by ScorecardId. The
        /// change items and summary use the scorecard-specific types.
        /// </summary>
        public ScorecardOwnershipChangeSummary SetScorecardOwnership(Dictionary<int, string> newOwnershipData)
        {
            var idScorecardList = newOwnershipData.Select(i => i.Key).ToList();
            var usernameList = newOwnershipData.Select(i => i.Value).Distinct().ToList();

            var allScorecards = biData.Scorecards.Where(d => idScorecardList.Contains(d.ScorecardId)).ToList();
            var allUsers = biData.Users.Where(u => usernameList.Contains(u.UserName)).ToList();

            var result = new SecurityResult();

            var changes = new List<ScorecardOwnershipChangeSummaryItem>();

            foreach (var i in newOwnershipData)
            {
                int idScorecard = i.Key;
                string username = i.Value;
                Scorecard scorecard = allScorecards.Where(d => d.ScorecardId == idScorecard).SingleOrDefault();

                // Entries whose scorecard is missing or already has this owner add nothing to the
                // summary.
                if (scorecard != null && scorecard.Owner != username) // set user ownership to set for scorecard.
                {
                    User newUser = allUsers.Where(u => u.UserName == username).SingleOrDefault();
                    if (newUser != null)
                    {
                        User oldUser = scorecard.User;  //Get the orginal user prior to changed in case we need to assign old permissions to old user.
                        // Captured before scorecard.User changes, so the previous owner name is
                        // recorded.
                        changes.Add(new ScorecardOwnershipChangeSummaryItem(scorecard.Name, username, scorecard.Owner));
                        scorecard.User = newUser;
                        SecurityResultUser rNewGrant = RepoSecurity.AssignUserToScorecard(biData, newUser, scorecard);
                        // The new owner is assigned first, then the previous owner captured at the
                        // start of this block.
                        SecurityResultUser rDel = RepoSecurity.AssignUserToScorecard(biData, oldUser, scorecard); //Assign old permissions to the old user.
                        result.Child(rNewGrant);
                        result.Child(rDel);
                    }
                }

            }

            // Sorted by scorecard name before it is returned.
            changes = changes.OrderBy(i => i.name).ToList();
            var summary = new SecurityResultSummary(result);

            return new ScorecardOwnershipChangeSummary(changes, summary);
        }
    }
}
