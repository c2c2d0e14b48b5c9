using System;
using System.Collections.Generic;
using System.Linq;

namespace eXPorter2DataRepo.models
{
    /// <summary>
    /// Single grants and revokes. A grant returns null when the right is already held, and
    /// otherwise cascades to what the object is built on (an EP to its dictionaries and the EPs
    /// its criteria read, an LP to its EPs, a dashboard to its LPs, a drilldown to its EP, a set
    /// to its drilldowns, a scorecard to its KPIs). A revoke cascades to what is built on the
    /// object (a dictionary to its EPs, an EP to the EPs and LPs using it, an LP to its
    /// dashboards, a drilldown to its sets, a KPI to the KPIs and scorecards using it). Rows are
    /// only queued; nothing is written until the caller saves.
    /// </summary>
    public partial class RepoSecurity
    {
        #region Grants

        public static SecurityResultUser AssignUserToDict(biDataContext db, User userNewlyAssigned, Dictionary dict) {
            UserDict userDict = userNewlyAssigned.UserDicts.Where(ul => ul.User == userNewlyAssigned && ul.Dictionary == dict).SingleOrDefault();
            if (userDict != null) return null;
            userDict = new UserDict { DateAssigned = DateTime.Now, Dictionary = dict, User = userNewlyAssigned };
            db.UserDicts.InsertOnSubmit(userDict);
            return SecurityResultUser.Granted(userDict);
        }

        private SecurityResultUser AssignUserToDict(User userNewlyAssigned, Dictionary dict) {
            return AssignUserToDict(this.db, userNewlyAssigned, dict);
        }

        private SecurityResultGroup AssignGroupToDict(Usergroup groupNewlyAssigned, Dictionary dict) {
            UsergroupDict groupDict = groupNewlyAssigned.UsergroupDicts.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.Dictionary == dict).SingleOrDefault();
            if (groupDict != null) return null;
            groupDict = new UsergroupDict { DateAssigned = DateTime.Now, Dictionary = dict, Usergroup = groupNewlyAssigned };
            db.UsergroupDicts.InsertOnSubmit(groupDict);
            return SecurityResultGroup.Granted(groupDict);
        }

        public static SecurityResultUser AssignUserToEP(biDataContext db, User userNewlyAssigned, EP ep) {
            UserEP userEP = userNewlyAssigned.UserEPs.Where(ul => ul.User == userNewlyAssigned && ul.Report == ep.Report).SingleOrDefault();
            if (userEP != null) return null;
            userEP = new UserEP { DateAssigned = DateTime.Now, Report = ep.Report, User = userNewlyAssigned };
            db.UserEPs.InsertOnSubmit(userEP);

            SecurityResultUser result = SecurityResultUser.Granted(userEP);
            foreach (Dictionary dict in GetDictsByEPToGrant(ep, userNewlyAssigned))
                result.Child(AssignUserToDict(db, userNewlyAssigned, dict));
            foreach (EP e in GetEPsByEPToGrant(ep, userNewlyAssigned))
                result.Child(AssignUserToEP(db, userNewlyAssigned, e));
            return result;
        }

        private SecurityResultUser AssignUserToEP(User userNewlyAssigned, EP ep) {
            return AssignUserToEP(this.db, userNewlyAssigned, ep);
        }

        private SecurityResultGroup AssignGroupToEP(Usergroup groupNewlyAssigned, EP ep) {
            UsergroupEP groupEP = groupNewlyAssigned.UsergroupEPs.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.Report == ep.Report).SingleOrDefault();
            if (groupEP != null) return null;
            groupEP = new UsergroupEP { DateAssigned = DateTime.Now, Report = ep.Report, Usergroup = groupNewlyAssigned };
            db.UsergroupEPs.InsertOnSubmit(groupEP);

            SecurityResultGroup result = SecurityResultGroup.Granted(groupEP);
            foreach (Dictionary dict in GetDictsByEPToGrant(ep, groupNewlyAssigned))
                result.Child(AssignGroupToDict(groupNewlyAssigned, dict));
            foreach (EP e in this.GetEPsByEPToGrant(ep, groupNewlyAssigned))
                result.Child(AssignGroupToEP(groupNewlyAssigned, e));
            return result;
        }

        private SecurityResultUser AssignUserToLP(User userNewlyAssigned, LP lp) {
            UserLP userLP = userNewlyAssigned.UserLPs.Where(ul => ul.User == userNewlyAssigned && ul.LP == lp).SingleOrDefault();
            if (userLP != null) return null;
            userLP = new UserLP { DateAssigned = DateTime.Now, LP = lp, User = userNewlyAssigned };
            db.UserLPs.InsertOnSubmit(userLP);

            SecurityResultUser result = SecurityResultUser.Granted(userLP);
            foreach (EP ep in GetEPsByLPToGrant(lp, userNewlyAssigned))
                result.Child(AssignUserToEP(userNewlyAssigned, ep));
            return result;
        }

        private SecurityResultGroup AssignGroupToLP(Usergroup groupNewlyAssigned, LP lp) {
            UsergroupLP groupLP = groupNewlyAssigned.UsergroupLPs.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.LP == lp).SingleOrDefault();
            if (groupLP != null) return null;
            groupLP = new UsergroupLP { DateAssigned = DateTime.Now, LP = lp, Usergroup = groupNewlyAssigned };
            db.UsergroupLPs.InsertOnSubmit(groupLP);

            SecurityResultGroup result = SecurityResultGroup.Granted(groupLP);
            foreach (EP ep in GetEPsByLPToGrant(lp, groupNewlyAssigned))
                result.Child(AssignGroupToEP(groupNewlyAssigned, ep));
            return result;
        }

        private SecurityResultUser AssignUserToDash(User userNewlyAssigned, Dashboard dash) {
            UserDash userDash = userNewlyAssigned.UserDashes.Where(ul => ul.User == userNewlyAssigned && ul.Dashboard == dash).SingleOrDefault();
            if (userDash != null) return null;
            userDash = new UserDash { DateAssigned = DateTime.Now, Dashboard = dash, User = userNewlyAssigned };
            db.UserDashes.InsertOnSubmit(userDash);

            SecurityResultUser result = SecurityResultUser.Granted(userDash);
            foreach (LP lp in GetLPsByDashToGrant(dash, userNewlyAssigned))
                result.Child(AssignUserToLP(userNewlyAssigned, lp));
            return result;
        }

        private SecurityResultGroup AssignGroupToDash(Usergroup groupNewlyAssigned, Dashboard dash) {
            UsergroupDash groupDash = groupNewlyAssigned.UsergroupDashes.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.Dashboard == dash).SingleOrDefault();
            if (groupDash != null) return null;
            groupDash = new UsergroupDash { DateAssigned = DateTime.Now, Dashboard = dash, Usergroup = groupNewlyAssigned };
            db.UsergroupDashes.InsertOnSubmit(groupDash);

            SecurityResultGroup result = SecurityResultGroup.Granted(groupDash);
            foreach (LP lp in GetLPsByDashToGrant(dash, groupNewlyAssigned))
                result.Child(AssignGroupToLP(groupNewlyAssigned, lp));
            return result;
        }

        public static SecurityResultUser AssignUserToDrilldown(biDataContext db, User userNewlyAssigned, Drilldown drilldown) {
            UserDrilldown userDrilldown = userNewlyAssigned.UserDrilldowns.Where(ul => ul.User == userNewlyAssigned && ul.Drilldown == drilldown).SingleOrDefault();
            if (userDrilldown != null) return null;
            userDrilldown = new UserDrilldown { DateAssigned = DateTime.Now, Drilldown = drilldown, User = userNewlyAssigned };
            db.UserDrilldowns.InsertOnSubmit(userDrilldown);

            SecurityResultUser result = SecurityResultUser.Granted(userDrilldown);
            foreach (EP ep in GetEPByDrilldownToGrant(drilldown, userNewlyAssigned))
                result.Child(AssignUserToEP(db, userNewlyAssigned, ep));
            return result;
        }

        private SecurityResultUser AssignUserToDrilldown(User userNewlyAssigned, Drilldown drilldown) {
            return AssignUserToDrilldown(this.db, userNewlyAssigned, drilldown);
        }

        private SecurityResultGroup AssignGroupToDrilldown(Usergroup groupNewlyAssigned, Drilldown drilldown) {
            UsergroupDrilldown groupDrilldown = groupNewlyAssigned.UsergroupDrilldowns.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.Drilldown == drilldown).SingleOrDefault();
            if (groupDrilldown != null) return null;
            groupDrilldown = new UsergroupDrilldown { DateAssigned = DateTime.Now, Drilldown = drilldown, Usergroup = groupNewlyAssigned };
            db.UsergroupDrilldowns.InsertOnSubmit(groupDrilldown);

            SecurityResultGroup result = SecurityResultGroup.Granted(groupDrilldown);
            foreach (EP ep in GetEPByDrilldownToGrant(drilldown, groupNewlyAssigned))
                result.Child(AssignGroupToEP(groupNewlyAssigned, ep));
            return result;
        }

        private static List<Drilldown> GetDrilldownsByDrilldownSetToGrant(DrilldownSet drilldownSet, User user) {
            string username = user.UserName;
            return GetDrilldownsByDrilldownSet(drilldownSet).Where(d => d.UserDrilldowns.Where(u => u.UserName == username).Count() == 0).ToList();
        }

        private List<Drilldown> GetDrilldownsByDrilldownSetToGrant(DrilldownSet drilldownSet, Usergroup group) {
            string groupname = group.UsergroupName;
            return GetDrilldownsByDrilldownSet(drilldownSet).Where(d => d.UsergroupDrilldowns.Where(u => u.UsergroupName == groupname).Count() == 0).ToList();
        }

        private static List<Kpi> GetKpisByScorecardToGrant(Scorecard scorecard, User user) {
            string username = user.UserName;
            return scorecard.ScorecardKpis.Select(sk => sk.Kpi).Distinct().Where(k => k.UserKpis.Where(u => u.UserName == username).Count() == 0).ToList();
        }

        private List<Kpi> GetKpisByScorecardToGrant(Scorecard scorecard, Usergroup group) {
            string groupname = group.UsergroupName;
            return scorecard.ScorecardKpis.Select(sk => sk.Kpi).Distinct().Where(k => k.UsergroupKpis.Where(u => u.UsergroupName == groupname).Count() == 0).ToList();
        }

        #endregion

        #region Revokes

        private IQueryable<EP> GetEPsUsingDict(Dictionary dict) {
            return dict.Reports.AsQueryable().Where(r => r.EP != null).Select(r => r.EP);
        }

        private List<UserEP> GetEPsUsingDict(UserDict userNoLongerAssigned) {
            var userName = userNoLongerAssigned.UserName;
            return (from e in GetEPsUsingDict(userNoLongerAssigned.Dictionary)
                    from ue in e.Report.UserEPs
                    where ue.UserName == userName
                    select ue).ToList();
        }

        private SecurityResultUser RevokeUserFromDict(UserDict userNoLongerAssigned) {
            db.UserDicts.DeleteOnSubmit(userNoLongerAssigned);
            SecurityResultUser result = SecurityResultUser.Revoked(userNoLongerAssigned);
            var userEPs = GetEPsUsingDict(userNoLongerAssigned);
            foreach (UserEP ue in userEPs)
                result.Child(RevokeUserFromEP(ue, userEPs));
            return result;
        }

        private SecurityResultGroup RevokeGroupFromDict(UsergroupDict groupNoLongerAssigned) {
            db.UsergroupDicts.DeleteOnSubmit(groupNoLongerAssigned);
            SecurityResultGroup result = SecurityResultGroup.Revoked(groupNoLongerAssigned);
            var groupEPs = GetEPsUsingDict(groupNoLongerAssigned);
            foreach (UsergroupEP ge in groupEPs)
                result.Child(RevokeGroupFromEP(ge, groupEPs));
            return result;
        }

        private SecurityResultUser RevokeUserFromEP(UserEP userNoLongerAssigned, List<UserEP> allUsersNoLongerAssigned) {
            db.UserEPs.DeleteOnSubmit(userNoLongerAssigned);
            SecurityResultUser result = SecurityResultUser.Revoked(userNoLongerAssigned);
            foreach (UserEP ue in GetEPsUsingEP(userNoLongerAssigned, allUsersNoLongerAssigned))
                result.Child(RevokeUserFromEP(ue, allUsersNoLongerAssigned));
            foreach (UserLP ul in GetLPsUsingEP(userNoLongerAssigned))
                result.Child(RevokeUserFromLP(ul));
            return result;
        }

        private SecurityResultGroup RevokeGroupFromEP(UsergroupEP groupNoLongerAssigned, List<UsergroupEP> allGroupsNoLongerAssigned) {
            db.UsergroupEPs.DeleteOnSubmit(groupNoLongerAssigned);
            SecurityResultGroup result = SecurityResultGroup.Revoked(groupNoLongerAssigned);
            foreach (UsergroupEP ge in GetEPsUsingEP(groupNoLongerAssigned, allGroupsNoLongerAssigned))
                result.Child(RevokeGroupFromEP(ge, allGroupsNoLongerAssigned));
            foreach (UsergroupLP gl in GetLPsUsingEP(groupNoLongerAssigned))
                result.Child(RevokeGroupFromLP(gl));
            return result;
        }

        private SecurityResultUser RevokeUserFromLP(UserLP userNoLongerAssigned) {
            db.UserLPs.DeleteOnSubmit(userNoLongerAssigned);
            SecurityResultUser result = SecurityResultUser.Revoked(userNoLongerAssigned);
            foreach (UserDash ud in GetDashboardsUsingLP(userNoLongerAssigned))
                result.Child(RevokeUserFromDash(ud));
            return result;
        }

        private SecurityResultGroup RevokeGroupFromLP(UsergroupLP groupNoLongerAssigned) {
            db.UsergroupLPs.DeleteOnSubmit(groupNoLongerAssigned);
            SecurityResultGroup result = SecurityResultGroup.Revoked(groupNoLongerAssigned);
            foreach (UsergroupDash gd in GetDashboardsUsingLP(groupNoLongerAssigned))
                result.Child(RevokeGroupFromDash(gd));
            return result;
        }

        private SecurityResultUser RevokeUserFromDash(UserDash userNoLongerAssigned) {
            db.UserDashes.DeleteOnSubmit(userNoLongerAssigned);
            return SecurityResultUser.Revoked(userNoLongerAssigned);
        }

        private SecurityResultGroup RevokeGroupFromDash(UsergroupDash groupNoLongerAssigned) {
            db.UsergroupDashes.DeleteOnSubmit(groupNoLongerAssigned);
            return SecurityResultGroup.Revoked(groupNoLongerAssigned);
        }

        private SecurityResultUser RevokeUserFromDrilldown(UserDrilldown userNoLongerAssigned) {
            db.UserDrilldowns.DeleteOnSubmit(userNoLongerAssigned);
            SecurityResultUser result = SecurityResultUser.Revoked(userNoLongerAssigned);
            foreach (UserDrilldownSet uds in GetDrilldownSetsUsingDrilldown(userNoLongerAssigned))
                result.Child(RevokeUserFromDrilldownSet(uds));
            return result;
        }

        private SecurityResultGroup RevokeGroupFromDrilldown(UsergroupDrilldown groupNoLongerAssigned) {
            db.UsergroupDrilldowns.DeleteOnSubmit(groupNoLongerAssigned);
            SecurityResultGroup result = SecurityResultGroup.Revoked(groupNoLongerAssigned);
            foreach (UsergroupDrilldownSet gds in GetDrilldownSetsUsingDrilldown(groupNoLongerAssigned))
                result.Child(RevokeGroupFromDrilldownSet(gds));
            return result;
        }

        private SecurityResultUser RevokeUserFromDrilldownSet(UserDrilldownSet userNoLongerAssigned) {
            db.UserDrilldownSets.DeleteOnSubmit(userNoLongerAssigned);
            return SecurityResultUser.Revoked(userNoLongerAssigned);
        }

        private SecurityResultGroup RevokeGroupFromDrilldownSet(UsergroupDrilldownSet groupNoLongerAssigned) {
            db.UsergroupDrilldownSets.DeleteOnSubmit(groupNoLongerAssigned);
            return SecurityResultGroup.Revoked(groupNoLongerAssigned);
        }

        private SecurityResultUser RevokeUserFromKpi(UserKpi userNoLongerAssigned) {
            db.UserKpis.DeleteOnSubmit(userNoLongerAssigned);
            SecurityResultUser result = SecurityResultUser.Revoked(userNoLongerAssigned);
            foreach (UserKpi uk in GetKpisDirectlyUsingKpi(userNoLongerAssigned))
                result.Child(RevokeUserFromKpi(uk));
            foreach (UserScorecard us in GetScorecardsUsingKpi(userNoLongerAssigned))
                result.Child(RevokeUserFromScorecard(us));
            return result;
        }

        private SecurityResultGroup RevokeGroupFromKpi(UsergroupKpi groupNoLongerAssigned) {
            db.UsergroupKpis.DeleteOnSubmit(groupNoLongerAssigned);
            SecurityResultGroup result = SecurityResultGroup.Revoked(groupNoLongerAssigned);
            foreach (UsergroupKpi gk in GetKpisDirectlyUsingKpi(groupNoLongerAssigned))
                result.Child(RevokeGroupFromKpi(gk));
            foreach (UsergroupScorecard gs in GetScorecardsUsingKpi(groupNoLongerAssigned))
                result.Child(RevokeGroupFromScorecard(gs));
            return result;
        }

        private SecurityResultUser RevokeUserFromScorecard(UserScorecard userNoLongerAssigned) {
            db.UserScorecards.DeleteOnSubmit(userNoLongerAssigned);
            return SecurityResultUser.Revoked(userNoLongerAssigned);
        }

        private SecurityResultGroup RevokeGroupFromScorecard(UsergroupScorecard groupNoLongerAssigned) {
            db.UsergroupScorecards.DeleteOnSubmit(groupNoLongerAssigned);
            return SecurityResultGroup.Revoked(groupNoLongerAssigned);
        }

        /// <summary>
        /// Revokes first, then grants, with one child result per change, as for the other kinds.
        /// </summary>
        SecurityResult AssignScorecardRights(Scorecard scorecard, List<UserScorecard> usersNoLongerAssigned, List<UsergroupScorecard> groupsNoLongerAssigned, List<User> usersNewlyAssgined, List<Usergroup> groupsNewlyAssgined) {
            var res = new SecurityResult();
            foreach (var u in usersNoLongerAssigned)
                res.Child(RevokeUserFromScorecard(u));
            foreach (var g in groupsNoLongerAssigned)
                res.Child(RevokeGroupFromScorecard(g));
            foreach (var u in usersNewlyAssgined)
                res.Child(AssignUserToScorecard(u, scorecard));
            foreach (var g in groupsNewlyAssgined)
                res.Child(AssignGroupToScorecard(g, scorecard));
            return res;
        }

        #endregion
    }
}
