namespace eXPorter2DataRepo.models
{
	using System.Runtime.CompilerServices;

    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.Collections.Generic;
    using System.Linq;
#pragma warning disable 1591

	public partial class RepoSecurity : RepoBase<biDataContext>
	{
        #region Cascades

        private List<UserScorecard> GetScorecardsUsingKpi(UserKpi userNoLongerAssigned)
        {
            string username = userNoLongerAssigned.UserName;
            Kpi k = userNoLongerAssigned.Kpi;
            var descendantKpiOnKpis = GetScorecardsUsingKpi(k);
            List<UserScorecard> scorecardsToRemove = (from scorecard in descendantKpiOnKpis
                                                      from us in scorecard.UserScorecards
                                                      where us.UserName == username
                                                      select us).ToList();
            return scorecardsToRemove;
        }

        private List<UsergroupScorecard> GetScorecardsUsingKpi(UsergroupKpi groupNoLongerAssigned)
        {
            string groupname = groupNoLongerAssigned.UsergroupName;
            Kpi k = groupNoLongerAssigned.Kpi;
            var descendantKpiOnKpis = GetScorecardsUsingKpi(k);
            List<UsergroupScorecard> scorecardsToRemove = (from scorecard in descendantKpiOnKpis
                                                           from us in scorecard.UsergroupScorecards
                                                           where us.UsergroupName == groupname
                                                           select us).ToList();
            return scorecardsToRemove;
        }

        private IQueryable<Kpi> GetKpisDirectlyUsingKpi(Kpi kpi)
        {
            return kpi.DescendantKpiOnKpis.AsQueryable().Select(kok => kok.Kpi).Distinct();
        }

        private List<UserKpi> GetKpisDirectlyUsingKpi(UserKpi userNoLongerAssigned)
        {
            string username = userNoLongerAssigned.UserName;
            Kpi k = userNoLongerAssigned.Kpi;
            var descendantKpiOnKpis = GetKpisDirectlyUsingKpi(k);
            List<UserKpi> kpisToRemove = (from i_kpi in descendantKpiOnKpis
                                          from uk in i_kpi.UserKpis
                                          where uk.UserName == username
                                          select uk).ToList();
            return kpisToRemove;
        }

        private List<UsergroupKpi> GetKpisDirectlyUsingKpi(UsergroupKpi groupNoLongerAssigned)
        {
            string groupname = groupNoLongerAssigned.UsergroupName;
            Kpi k = groupNoLongerAssigned.Kpi;
            var descendantKpiOnKpis = GetKpisDirectlyUsingKpi(k);
            List<UsergroupKpi> kpisToRemove = (from i_kpi in descendantKpiOnKpis
                                               from uk in i_kpi.UsergroupKpis
                                               where uk.UsergroupName == groupname
                                               select uk).ToList();
            return kpisToRemove;
        }

        private static List<Dictionary> GetDictsByEPToGrant(EP ep, User user)
        {
            var allDictsUsingEp = ep.GetDictionaries();
            var toGrant = new List<Dictionary>();
            foreach (var d in allDictsUsingEp)
            {
                if (d.UserDicts.Where(u => u.UserName == user.UserName).Count() == 0)
                    toGrant.Add(d);
            }
            return toGrant;
        }

        private static List<Dictionary> GetDictsByEPToGrant(EP ep, Usergroup group)
        {
            var allDictsUsingEp = ep.GetDictionaries();
            var toGrant = new List<Dictionary>();
            foreach (var d in allDictsUsingEp)
            {
                if (d.UsergroupDicts.Where(u => u.UsergroupName == group.UsergroupName).Count() == 0)
                    toGrant.Add(d);
            }
            return toGrant;
        }

        private static List<EP> GetEPsByEP(EP ep)
        {
            var epsInupstream = from rt in ep.Report.ReportTables
                                from rc in rt.ReportColumns
                                from crit in rc.ReportCriterias
                                where crit.ReportColumn1 != null
                                select crit.ReportColumn1.ReportTable.Report.EP;
            var res = epsInupstream.ToList();
            return res;
        }

        private static List<EP> GetEPsByEPToGrant(EP ep, User user)
        {
            var allEpsInCascade = GetEPsByEP(ep);
            var toGrant = new List<EP>();
            foreach (var e in allEpsInCascade)
            {
                if (e.Report.UserEPs.Where(u => u.UserName == user.UserName).Count() == 0)
                    toGrant.Add(e);
            }
            return toGrant;
        }

        private List<EP> GetEPsByEPToGrant(EP ep, Usergroup group)
        {
            var allEpsInCascade = GetEPsByEP(ep);
            var toGrant = new List<EP>();
            foreach (var e in allEpsInCascade)
            {
                if (e.Report.UsergroupEPs.Where(u => u.UsergroupName == group.UsergroupName).Count() == 0)
                    toGrant.Add(e);
            }
            return toGrant;
        }

        private IQueryable<EP> GetEPsUsingEP(EP ep)
        {
            IQueryable<EP> indirectEps = (from rt in ep.Report.ReportTables.AsQueryable()
                                          from rc in rt.ReportColumns
                                          from crit in rc.ReportCriterias1
                                          select crit.ReportColumn.ReportTable.Report.EP).Distinct();
            return indirectEps;
        }

        private List<UserEP> GetEPsUsingEP(UserEP userNoLongerAssigned, List<UserEP> allUsersNoLongerAssigned)
        {
            string username = userNoLongerAssigned.UserName;
            EP ep = userNoLongerAssigned.Report.EP;
            var epsInUpstream = GetEPsUsingEP(ep);
            var indirectEps = (from e in epsInUpstream
                               from ue in e.Report.UserEPs
                               where ue.UserName == username
                               select ue).Distinct().ToList();
            var orphanUserEPs = new List<UserEP>();
            foreach (var ue in indirectEps)
            {
                if (!allUsersNoLongerAssigned.Contains(ue))
                    orphanUserEPs.Add(ue);
            }
            return orphanUserEPs;
        }
        #endregion

    }
}
#pragma warning restore 1591
