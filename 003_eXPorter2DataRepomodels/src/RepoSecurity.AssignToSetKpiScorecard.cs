/*
 * Records new security links between a user or user group and a drilldown set, a KPI or a
 * scorecard, then cascades the grant to the items those objects depend on. Each method first looks
 * for an existing link and returns null if it finds one, so the caller's Child call drops it.
 * Otherwise it queues a new link row and recurses into the dependent items, building a
 * SecurityResultUser or SecurityResultGroup tree that mirrors the cascade. Nothing is stored until
 * the caller submits the data context's changes. The static user methods take the context as an
 * argument, while the private wrappers and the group methods use this.db.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2DataRepo.models;

namespace eXPorter2DataRepo.models {
    public partial class RepoSecurity : RepoBase<biDataContext> {

        #region "Assign User"

        /// <summary>
        /// Because this method is static it works with any data context; the private wrapper below
        /// passes this.db. It returns null when the user already holds the set, and the parent
        /// result's Child ignores that null.
        /// </summary>
        public static SecurityResultUser AssignUserToDrilldownSet(biDataContext db, User userNewlyAssigned, DrilldownSet drilldownSet) {
            // SingleOrDefault throws if the user's collection holds two links to the same set, so
            // the data must contain at most one.
            UserDrilldownSet userDrilldownSet =
                userNewlyAssigned.UserDrilldownSets.Where(ul => ul.User == userNewlyAssigned &&
                    ul.DrilldownSet == drilldownSet).SingleOrDefault();
            if (userDrilldownSet != null) return null;
            // DateTime.Now stamps local time, not UTC.
            userDrilldownSet = new UserDrilldownSet {
                DateAssigned = DateTime.Now,
                DrilldownSet = drilldownSet,
                User = userNewlyAssigned
            };
            // This only queues the insert on the LINQ to SQL context; the row is stored when
            // SubmitChanges runs.
            db.UserDrilldownSets.InsertOnSubmit(userDrilldownSet);

            SecurityResultUser result = SecurityResultUser.Granted(userDrilldownSet);
            // Each chosen drilldown is granted through AssignUserToDrilldown. Drilldowns the user
            // already had come back as null and are left out of the tree.
            List<Drilldown> listDrilldownsToGrant = GetDrilldownsByDrilldownSetToGrant(drilldownSet, userNewlyAssigned);
            foreach (Drilldown drilldown in listDrilldownsToGrant) {
                SecurityResultUser userResult = AssignUserToDrilldown(db, userNewlyAssigned, drilldown);
                result.Child(userResult);
            }

            return result;
        }

        private SecurityResultUser AssignUserToDrilldownSet(User userNewlyAssigned, DrilldownSet drilldownSet) {
            return AssignUserToDrilldownSet(this.db, userNewlyAssigned, drilldownSet);
        }
        /// <summary>
        /// Group counterpart of the static user method. It has no static form and depends on
        /// this.db and the instance helper that chooses drilldowns.
        /// </summary>
        private SecurityResultGroup AssignGroupToDrilldownSet(Usergroup groupNewlyAssigned, DrilldownSet drilldownSet) {
            UsergroupDrilldownSet userDrilldownSet =
                groupNewlyAssigned.UsergroupDrilldownSets.Where(ul => ul.Usergroup == groupNewlyAssigned &&
                    ul.DrilldownSet == drilldownSet).SingleOrDefault();
            if (userDrilldownSet != null) return null;
            userDrilldownSet = new UsergroupDrilldownSet {
                DateAssigned = DateTime.Now,
                DrilldownSet = drilldownSet,
                Usergroup = groupNewlyAssigned
            };
            db.UsergroupDrilldownSets.InsertOnSubmit(userDrilldownSet);

            SecurityResultGroup result = SecurityResultGroup.Granted(userDrilldownSet);
            List<Drilldown> listDrilldownsToGrant = this.GetDrilldownsByDrilldownSetToGrant(drilldownSet, groupNewlyAssigned);
            foreach (Drilldown drilldown in listDrilldownsToGrant) {
                SecurityResultGroup userResult = AssignGroupToDrilldown(groupNewlyAssigned, drilldown);
                result.Child(userResult);
            }

            return result;
        }

        /// <summary>
        /// For a KPI built on another KPI, the grant follows to the base KPI by recursion;
        /// otherwise it cascades to the EPs the KPI needs.
        /// </summary>
        public static SecurityResultUser AssignUserToKpi(biDataContext db, User userNewlyAssigned, Kpi kpi) {
            UserKpi userKpi =
                userNewlyAssigned.UserKpis.Where(ul => ul.User == userNewlyAssigned && ul.Kpi == kpi).SingleOrDefault();
            if (userKpi != null) return null;
            userKpi = new UserKpi {
                DateAssigned = DateTime.Now,
                Kpi = kpi,
                User = userNewlyAssigned
            };
            db.UserKpis.InsertOnSubmit(userKpi);

            SecurityResultUser result = SecurityResultUser.Granted(userKpi);
            if (kpi.IsKpiBased) {
                // First throws InvalidOperationException if a KPI flagged IsKpiBased has no
                // KpiOnKpis rows, and only the first row's base KPI is followed.
                Kpi kpiBase = kpi.KpiOnKpis.First().BaseKpi;
                // If the base KPI is already assigned, the recursive call returns null and the
                // chain stops there.
                SecurityResultUser userResult = AssignUserToKpi(db, userNewlyAssigned, kpiBase);
                result.Child(userResult);
            }
            else {
                List<EP> listEPsToGrant = GetEPByKpiToGrant(kpi, userNewlyAssigned);
                foreach (EP ep in listEPsToGrant) {
                    SecurityResultUser userResult = AssignUserToEP(db, userNewlyAssigned, ep);
                    result.Child(userResult);
                }
            }

            return result;
        }

        private SecurityResultUser AssignUserToKpi(User userNewlyAssigned, Kpi kpi) {
            return AssignUserToKpi(this.db, userNewlyAssigned, kpi);
        }
        /// <summary>
        /// Mirrors AssignUserToKpi for groups, recursing through this instance's AssignGroupToKpi.
        /// </summary>
        private SecurityResultGroup AssignGroupToKpi(Usergroup groupNewlyAssigned, Kpi kpi) {
            UsergroupKpi userKpi =
                groupNewlyAssigned.UsergroupKpis.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.Kpi == kpi).SingleOrDefault();
            if (userKpi != null) return null;
            userKpi = new UsergroupKpi {
                DateAssigned = DateTime.Now,
                Kpi = kpi,
                Usergroup = groupNewlyAssigned
            };
            db.UsergroupKpis.InsertOnSubmit(userKpi);

            SecurityResultGroup result = SecurityResultGroup.Granted(userKpi);
            if (kpi.IsKpiBased) {
                Kpi kpiBase = kpi.KpiOnKpis.First().BaseKpi;
                SecurityResultGroup userResult = AssignGroupToKpi(groupNewlyAssigned, kpiBase);
                result.Child(userResult);
            }
            else {
                List<EP> listEPsToGrant = GetEPByKpiToGrant(kpi, groupNewlyAssigned);
                foreach (EP ep in listEPsToGrant) {
                    SecurityResultGroup userResult = AssignGroupToEP(groupNewlyAssigned, ep);
                    result.Child(userResult);
                }
            }

            return result;
        }

        /// <summary>
        /// Example: if the list for scorecard S holds K1, already assigned, and K2, built on an
        /// unassigned K3, the result is Granted(S) with child Granted(K2), whose own child is
        /// Granted(K3). K1 returns null and is dropped.
        /// </summary>
        public static SecurityResultUser AssignUserToScorecard(biDataContext db, User userNewlyAssigned, Scorecard scorecard) {
            UserScorecard userScorecard =
                userNewlyAssigned.UserScorecards.Where(ul => ul.User == userNewlyAssigned
                    && ul.Scorecard == scorecard).SingleOrDefault();
            if (userScorecard != null) return null;
            userScorecard = new UserScorecard {
                DateAssigned = DateTime.Now,
                Scorecard = scorecard,
                User = userNewlyAssigned
            };
            db.UserScorecards.InsertOnSubmit(userScorecard);

            SecurityResultUser result = SecurityResultUser.Granted(userScorecard);
            // Each KPI in the list goes through AssignUserToKpi, so that KPI's own base-KPI or EP
            // cascade runs as well.
            List<Kpi> listKpisToGrant = GetKpisByScorecardToGrant(scorecard, userNewlyAssigned);
            foreach (Kpi kpi in listKpisToGrant) {
                SecurityResultUser userResult = AssignUserToKpi(db, userNewlyAssigned, kpi);
                result.Child(userResult);
            }

            return result;
        }

        private SecurityResultUser AssignUserToScorecard(User userNewlyAssigned, Scorecard scorecard) {
            return AssignUserToScorecard(this.db, userNewlyAssigned, scorecard);
        }
        /// <summary>
        /// Group version: the new UsergroupScorecard link is queued on this.db and each KPI passes
        /// through AssignGroupToKpi.
        /// </summary>
        private SecurityResultGroup AssignGroupToScorecard(Usergroup groupNewlyAssigned, Scorecard scorecard) {
            UsergroupScorecard userScorecard =
                groupNewlyAssigned.UsergroupScorecards.Where(ul => ul.Usergroup == groupNewlyAssigned && ul.Scorecard == scorecard).SingleOrDefault();
            if (userScorecard != null) return null;
            userScorecard = new UsergroupScorecard {
                DateAssigned = DateTime.Now,
                Scorecard = scorecard,
                Usergroup = groupNewlyAssigned
            };
            db.UsergroupScorecards.InsertOnSubmit(userScorecard);

            SecurityResultGroup result = SecurityResultGroup.Granted(userScorecard);
            List<Kpi> listKpisToGrant = this.GetKpisByScorecardToGrant(scorecard, groupNewlyAssigned);
            foreach (Kpi kpi in listKpisToGrant) {
                SecurityResultGroup userResult = AssignGroupToKpi(groupNewlyAssigned, kpi);
                result.Child(userResult);
            }

            return result;
        }

        #endregion
    }
}
