/*
 * Brings the user and group rights on one dictionary, report EP, LP, dashboard, drilldown,
 * drilldown set, KPI or scorecard into line with a complete list of users and groups given by the
 * caller. Each public method looks up the target in dataContext. It compares the target's existing
 * user and group link rows against the given names to find links to revoke. It also filters the
 * given users and groups through their HasRightTo check to find those still to assign. An overload
 * with the same name then runs the revokes first and the assigns second, passing each step's
 * SecurityResult to Child on one parent result, which the public method wraps in a
 * SecurityResultSummary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Configuration;

namespace eXPorter2DataRepo.models
{
    public partial class RepoSecurity : RepoBase<biDataContext>
    {

        /// <summary>
        /// Makes the dictionary's rights match usersAssigned and groupsAssigned. Anything linked
        /// but not listed is revoked, and anything listed is assigned unless HasRightToDict already
        /// reports the right. Neither list may be null, since Select is called on both directly.
        /// </summary>
        public SecurityResultSummary AssignDictRights(string dictName, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            // The name match ignores case by lowering both sides. SingleOrDefault gives null when
            // no dictionary matches, and d is dereferenced below, so dictName must name an
            // existing dictionary. Two matches make SingleOrDefault throw
            // InvalidOperationException.
            var d = dataContext.Dictionaries.Where(x => x.DictName.ToLower() == dictName.ToLower()).SingleOrDefault();

            // Membership is decided by name alone. List.Contains compares strings exactly, so
            // unlike the dictionary lookup above, a link whose UserName differs only in case from
            // a given name counts as not listed.
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();

            // Worked case: links exist for u1 and u2, and usersAssigned holds u2 and u3, so
            // usernames is [u2, u3] and only u1's link row lands here. ToList takes a snapshot, so
            // the revoke loop walks this separate list, whatever the revoke calls do to
            // d.UserDicts.
            var usersNoLongerAssigned = d.UserDicts.Where(ud => !usernames.Contains(ud.UserName)).ToList();
            // With an empty groupsAssigned, no name can be contained in groupnames, so every
            // existing group link on the dictionary is queued for revocation.
            var groupsNoLongerAssigned = d.UsergroupDicts.Where(ug => !groupnames.Contains(ug.UsergroupName)).ToList();
            
            // The rights checks all run before any revoke or assign, so they see the state from
            // the start of the call. In the example above, u3 is queued only if HasRightToDict
            // returns false for u3, and u2 only under the same condition.
            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                // exclude non-visual user that have right to the dict by default
                if (!u.HasRightToDict(dictName))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            // The same filter applied to groups, through Usergroup.HasRightToDict.
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                // exclude non-visual user that have right to the dict by default
                if (!u.HasRightToDict(dictName))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }
            
            // The four lists are final here; nothing is written until this call.
            var res = AssignDictRights(d, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Applies the four prepared lists in a fixed order: user revokes, group revokes, user
        /// assigns, group assigns. Each call's SecurityResult is handed to res.Child. With all four
        /// lists empty, no call is made and res is returned as freshly built.
        /// </summary>
        SecurityResult AssignDictRights(Dictionary dict, List<UserDict> usersNoLongerAssigned, List<UsergroupDict> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {
            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                // Revocation takes only the existing link row, while the assign calls below take
                // the user or group together with dict.
                var r = RevokeUserFromDict(u);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                var r = RevokeGroupFromDict(g);
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToDict(u, dict);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToDict(u, dict);
                res.Child(r);
            }

            return res;
        }



        /// <summary>
        /// Follows the same steps as AssignDictRights, but the lookup is by report ID. The link
        /// rows come from the report, and the new rights are placed on the report's EP.
        /// </summary>
        public SecurityResultSummary AssignEPRights(int idReport, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();

            // Matches IDReport exactly. If no report has idReport, r is null and the next line
            // throws NullReferenceException. A second match makes SingleOrDefault throw
            // InvalidOperationException.
            var r = dataContext.Reports.Where(x => x.IDReport == idReport).SingleOrDefault();
            var usersNoLongerAssigned = r.UserEPs.Where(u => !usernames.Contains(u.UserName)).ToList();
            // Group links are kept or queued for revocation by exact UsergroupName, just as user
            // links are by UserName.
            var groupsNoLongerAssigned = r.UsergroupEPs.Where(g => !groupnames.Contains(g.UsergroupName)).ToList();

            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                // exclude non-visual user that have right to the report by default
                if (!u.HasRightToEP(idReport))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                // exclude non-visual user that have right to the report by default
                if (!u.HasRightToEP(idReport))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            // r.EP, not r itself, is the target of the new assignments. The revokes act on the
            // UserEP and UsergroupEP rows taken from r.
            var res = AssignEPRights(r.EP, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Uses the same four-phase order as for dictionaries. Here each revoke call also receives
        /// the whole list being iterated, next to the current row.
        /// </summary>
        SecurityResult AssignEPRights(EP ep, List<UserEP> usersNoLongerAssigned, List<UsergroupEP> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {
            
            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                // The foreach enumerates usersNoLongerAssigned while also passing it to
                // RevokeUserFromEP. The callee must leave the list unchanged, since changing a
                // List<T> during foreach throws InvalidOperationException on the next step.
                var r = RevokeUserFromEP(u, usersNoLongerAssigned);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                // The same rule holds for groupsNoLongerAssigned passed to RevokeGroupFromEP.
                var r = RevokeGroupFromEP(g, groupsNoLongerAssigned);
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToEP(u, ep);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToEP(u, ep);
                res.Child(r);
            }

            return res;
        }


        /// <summary>
        /// Runs the same procedure for an LP found by name, ignoring case. A name with no match
        /// leaves lp null, and reading lp.UserLPs then throws.
        /// </summary>
        public SecurityResultSummary AssignLPRights(string lpName, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var lp = dataContext.LPs.Where(d => d.LPName.ToLower() == lpName.ToLower()).SingleOrDefault();
            
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();
            
            var usersNoLongerAssigned = lp.UserLPs.Where(ud => !usernames.Contains(ud.UserName)).ToList();
            // Example: an LP linked to groups g1 and g2, with groupsAssigned holding only g2,
            // gives groupnames [g2], so only g1's UsergroupLP row is queued here.
            var groupsNoLongerAssigned = lp.UsergroupLPs.Where(ug => !groupnames.Contains(ug.UsergroupName)).ToList();

            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                // exclude non-visual user that have right to the LP by default
                if (!u.HasRightToLP(lpName))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                // exclude non-visual user that have right to the LP by default
                if (!u.HasRightToLP(lpName))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            
            var res = AssignLPRights(lp, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Revokes run before assigns, users before groups, and each call's result goes to
        /// res.Child. The lp argument is used only by the assign calls.
        /// </summary>
        SecurityResult AssignLPRights(LP lp, List<UserLP> usersNoLongerAssigned, List<UsergroupLP> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {

            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                var r = RevokeUserFromLP(u);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                var r = RevokeGroupFromLP(g);
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToLP(u, lp);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToLP(u, lp);
                res.Child(r);
            }

            return res;
        }


        /// <summary>
        /// The dashboard variant looks up by name ignoring case, compares link rows by exact name,
        /// and filters new entries with HasRightToDash.
        /// </summary>
        public SecurityResultSummary AssignDashRights(string dashName, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var d = dataContext.Dashboards.Where(x => x.DashboardName.ToLower() == dashName.ToLower()).SingleOrDefault();

            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();
            
            // These snapshots are taken before any revoke, so nothing RevokeUserFromDash or
            // RevokeGroupFromDash does to d's collections can disturb the loops over them.
            var usersNoLongerAssigned = d.UserDashes.Where(ud => !usernames.Contains(ud.UserName)).ToList();
            var groupsNoLongerAssigned = d.UsergroupDashes.Where(ug => !groupnames.Contains(ug.UsergroupName)).ToList();



            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                // exclude non-visual user that have right to the dash by default
                if (!u.HasRightToDash(dashName))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                // exclude non-visual user that have right to the dash by default
                if (!u.HasRightToDash(dashName))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            var res = AssignDashRights(d, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Users are revoked before groups, and revokes come before assigns, matching the other
        /// targets. dash is passed only to the assign calls.
        /// </summary>
        SecurityResult AssignDashRights(Dashboard dash, List<UserDash> usersNoLongerAssigned, List<UsergroupDash> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {
            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                var r = RevokeUserFromDash(u);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                var r = RevokeGroupFromDash(g) ;
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToDash(u, dash);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToDash(u, dash);
                res.Child(r);
            }

            return res;
        }


        /// <summary>
        /// Keyed by IDDrilldown with an exact match. A missing ID leaves d null, and reading
        /// d.UserDrilldowns then throws NullReferenceException.
        /// </summary>
        public SecurityResultSummary AssignDrilldownRights(int idDrilldown, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();

            var d = dataContext.Drilldowns.Where(x => x.IDDrilldown == idDrilldown).SingleOrDefault();
            var usersNoLongerAssigned = d.UserDrilldowns.Where(u => !usernames.Contains(u.UserName)).ToList();
            var groupsNoLongerAssigned = d.UsergroupDrilldowns.Where(g => !groupnames.Contains(g.UsergroupName)).ToList();

            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                // A user for whom HasRightToDrilldown returns true is not queued for assigning.
                // Because its name is in usernames, its existing link, if any, is also not queued
                // for revocation, so it is left untouched.
                if (!u.HasRightToDrilldown(idDrilldown))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                if (!u.HasRightToDrilldown(idDrilldown))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            var res = AssignDrilldownRights(d, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Uses the same order as the other overloads: user revokes, group revokes, user assigns,
        /// group assigns, each result attached through res.Child.
        /// </summary>
        SecurityResult AssignDrilldownRights(Drilldown drilldown, List<UserDrilldown> usersNoLongerAssigned, List<UsergroupDrilldown> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {
            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                var r = RevokeUserFromDrilldown(u);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                var r = RevokeGroupFromDrilldown(g);
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToDrilldown(u, drilldown);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToDrilldown(u, drilldown);
                res.Child(r);
            }

            return res;
        }





        /// <summary>
        /// The drilldown set variant is keyed by IDDrilldownSet, and new entries are filtered with
        /// HasRightToDrilldownSet.
        /// </summary>
        public SecurityResultSummary AssignDrilldownSetRights(int idDrilldownSet, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();

            var d = dataContext.DrilldownSets.Where(x => x.IDDrilldownSet == idDrilldownSet).SingleOrDefault();
            // A set linked to u1 and u2, with usersAssigned holding only u2, gives usernames [u2],
            // so u1's UserDrilldownSet row is queued for revocation.
            var usersNoLongerAssigned = d.UserDrilldownSets.Where(u => !usernames.Contains(u.UserName)).ToList();
            var groupsNoLongerAssigned = d.UsergroupDrilldownSets.Where(g => !groupnames.Contains(g.UsergroupName)).ToList();

            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                if (!u.HasRightToDrilldownSet(idDrilldownSet))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                if (!u.HasRightToDrilldownSet(idDrilldownSet))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            var res = AssignDrilldownSetRights(d, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Revocations take only the existing link rows, while the assign calls take drilldownSet
        /// as the target.
        /// </summary>
        SecurityResult AssignDrilldownSetRights(DrilldownSet drilldownSet, List<UserDrilldownSet> usersNoLongerAssigned, List<UsergroupDrilldownSet> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {
            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                var r = RevokeUserFromDrilldownSet(u);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                var r = RevokeGroupFromDrilldownSet(g);
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToDrilldownSet(u, drilldownSet);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToDrilldownSet(u, drilldownSet);
                res.Child(r);
            }

            return res;
        }




        /// <summary>
        /// The KPI variant matches KpiId exactly. No match leaves d null, and d.UserKpis then
        /// throws. Empty input lists queue every existing user and group link for revocation.
        /// </summary>
        public SecurityResultSummary AssignKpiRights(int idKpi, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();

            var d = dataContext.Kpis.Where(x => x.KpiId == idKpi).SingleOrDefault();
            var usersNoLongerAssigned = d.UserKpis.Where(u => !usernames.Contains(u.UserName)).ToList();
            var groupsNoLongerAssigned = d.UsergroupKpis.Where(g => !groupnames.Contains(g.UsergroupName)).ToList();

            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                if (!u.HasRightToKpi(idKpi))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                if (!u.HasRightToKpi(idKpi))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            var res = AssignKpiRights(d, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

        /// <summary>
        /// Applies the KPI lists in the shared order and collects one child result per revoke or
        /// assign call.
        /// </summary>
        SecurityResult AssignKpiRights(Kpi kpi, List<UserKpi> usersNoLongerAssigned, List<UsergroupKpi> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined)
        {
            var res = new SecurityResult();

            foreach (var u in usersNoLongerAssigned)
            {
                var r = RevokeUserFromKpi(u);
                res.Child(r);
            }
            foreach (var g in groupsNoLongerAssigned)
            {
                var r = RevokeGroupFromKpi(g);
                res.Child(r);
            }
            foreach (var u in usersNewlyAssgined)
            {
                var r = AssignUserToKpi(u, kpi);
                res.Child(r);
            }
            foreach (var u in groupsNewlyAssgined)
            {
                var r = AssignGroupToKpi(u, kpi);
                res.Child(r);
            }

            return res;
        }



        /// <summary>
        /// The scorecard variant is keyed by ScorecardId and filtered with HasRightToScorecard. It
        /// follows the same lookup, snapshot and filter steps as the methods above.
        /// </summary>
        public SecurityResultSummary AssignScorecardRights(int idScorecard, List<User> usersAssigned, List<Usergroup> groupsAssigned)
        {
            var usernames = usersAssigned.Select(u => u.UserName).ToList();
            var groupnames = groupsAssigned.Select(u => u.UsergroupName).ToList();

            var d = dataContext.Scorecards.Where(x => x.ScorecardId == idScorecard).SingleOrDefault();
            var usersNoLongerAssigned = d.UserScorecards.Where(u => !usernames.Contains(u.UserName)).ToList();
            var groupsNoLongerAssigned = d.UsergroupScorecards.Where(g => !groupnames.Contains(g.UsergroupName)).ToList();

            var usersNewlyAssgined = new List<User>();
            foreach (var u in usersAssigned)
            {
                if (!u.HasRightToScorecard(idScorecard))
                {
                    usersNewlyAssgined.Add(u);
                }
            }
            var groupsNewlyAssgined = new List<Usergroup>();
            foreach (var u in groupsAssigned)
            {
                if (!u.HasRightToScorecard(idScorecard))
                {
                    groupsNewlyAssgined.Add(u);
                }
            }

            // The prepared lists go to the AssignScorecardRights overload that takes the Scorecard
            // d, and its combined result is wrapped in the returned summary.
            var res = AssignScorecardRights(d, usersNoLongerAssigned, groupsNoLongerAssigned, usersNewlyAssgined, groupsNewlyAssgined);
            return new SecurityResultSummary(res);
        }

    }
}
