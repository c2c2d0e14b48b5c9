using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2WebApplication.WebLogic;
using Xunit;

namespace eXPorter2.Tests
{
    // Security and ownership of objects, through the logic the security wizards and ownership pages call.
    public class SecurityTests
    {
        const string Db = "exporter2_security_test";

        // The logic runs in an AppDomain of its own whose configuration names the test repository (the LINQ
        // to SQL repositories read it there, the typed adapters from the data sets' settings).
        public class Site : MarshalByRefObject
        {
            public static Site Create()
            {
                string cs = DataSetTests.Repository(Db);
                string config = Path.Combine(Path.GetTempPath(), Db + ".config");
                File.WriteAllText(config, "<configuration><connectionStrings><add name=\"eXPorter2DataSets.Properties.Settings.exporter2ConnectionString\" connectionString=\""
                    + cs + "\" providerName=\"System.Data.SqlClient\" /></connectionStrings></configuration>");
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
                var site = (Site)AppDomain.CreateDomain("security", null, setup).CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(cs);
                return site;
            }

            string cs;

            void Open(string connectionString)
            {
                cs = connectionString;
                TestServer.Repository(cs);
            }

            void Exec(string sql, params object[] values)
            {
                using (var conn = new SqlConnection(cs))
                {
                    conn.Open();
                    var cmd = new SqlCommand(sql, conn);
                    for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    cmd.ExecuteNonQuery();
                }
            }

            // Users (EP, dashboard, drilldown and KPI users), the user group "g<tag>" holding the second, a
            // dictionary with an EP, an LP exporting it, a dashboard running the LP and a scorecard, all owned by the third.
            public int Objects(string tag, params string[] users)
            {
                foreach (string u in users)
                    Exec("INSERT INTO [User] (UserName, Password, FullName, IsNonDesigner, IsDashUser, IsDrillUser, IsKpiUser, UserType, Active) VALUES (@p0, '', @p0, 1, 1, 1, 1, 2, 1)", u);
                Exec("INSERT INTO Usergroup (UsergroupName) VALUES (@p0)", "g" + tag);
                Exec("UPDATE [User] SET UsergroupName = @p0 WHERE UserName = @p1", "g" + tag, users[1]);
                Exec("INSERT INTO Dictionary (DictName, DSN, DateCreated, DriverName) VALUES (@p0, 'exporter2_sample', @p1, 'PostgreSQL')", "d" + tag, DateTime.Now);
                Exec("INSERT INTO OwnershipDict (DictName, UserName) VALUES (@p0, @p1)", "d" + tag, users[2]);
                Exec("INSERT INTO Report (DictName, DateCreated) VALUES (@p0, @p1)", "d" + tag, DateTime.Now);
                Exec("INSERT INTO EP (IDReport, EPName, SimpleTimePeriod) SELECT IDReport, @p0, 0 FROM Report WHERE DictName = @p1", "e" + tag, "d" + tag);
                Exec("INSERT INTO OwnershipEP (EPIDReport, UserName) SELECT IDReport, @p0 FROM Report WHERE DictName = @p1", users[2], "d" + tag);
                Exec("INSERT INTO LP (LPName, DateCreated) VALUES (@p0, @p1)", "l" + tag, DateTime.Now);
                Exec("INSERT INTO LPLine (LPName, Sequence, LPLineType, Name) VALUES (@p0, 0, 0, 'Export')", "l" + tag);
                Exec("INSERT INTO LPLineParamEP (IDLPLine, IDReport) SELECT l.IDLPLine, r.IDReport FROM LPLine l, Report r WHERE l.LPName = @p0 AND r.DictName = @p1", "l" + tag, "d" + tag);
                Exec("INSERT INTO Dashboard (DashboardName, ColumnsCount, DateCreated) VALUES (@p0, 1, @p1)", "b" + tag, DateTime.Now);
                Exec("INSERT INTO DashLP (DashboardName, LPName, Sequence) VALUES (@p0, @p1, 0)", "b" + tag, "l" + tag);
                Exec("INSERT INTO Scorecard (Name, GraphType, MarginPx, BorderPx, LinePx, TargetLinePx, PointRadius, CreatorName, DateCreated, DateModified, Owner) VALUES (@p0, 0, 2, 1, 1, 1, 2, @p1, @p2, @p2, @p1)", "s" + tag, users[2], DateTime.Now);
                return new RepoEP().GetEP("d" + tag, "e" + tag).IDReport;
            }

            // What the user's own lists show: dictionaries, EPs, LPs and dashboards.
            public string Seen(string user)
            {
                var db = new biDataContext(cs);
                return string.Join(",", CManagerDicts.GetDictsAssignedToUserNameOnly(user).Concat(RepoStaticHelper.GetEPsByUser(db, user).Select(e => e.EPName))
                    .Concat(db.UserLPs.Where(l => l.UserName == user).Select(l => l.LPName)).Concat(db.UserDashes.Where(d => d.UserName == user).Select(d => d.DashboardName)));
            }

            // The dashboards of the user's dashboard list (the dashboard user's menu).
            public string Dashboards(string user)
            {
                return string.Join(",", CManagerDashboard.GetDashboardList(user, EDemoInclude.excludeDemo).Select(d => d.DashboardName));
            }

            // The by-user page's OK (dictionary security of a user).
            public void GrantDictByUser(string dict, string user)
            {
                CManagerDicts.AssignDictionariesToUser(new List<string> { dict }, user);
            }

            // The by-group page's OK (dictionary security of a user group).
            public void GrantDictByGroup(string dict, string group)
            {
                CManagerDicts.AssignDictionariesToGroup(new List<string> { dict }, group);
            }

            static string[] Rows(SecurityResultSummary summary)
            {
                return summary.rows.Select(r => string.Join(" ", r.objType, r.objName, r.username ?? r.groupname, r.action, r.parentRow)).ToArray();
            }

            // Step 3 by object (SecurityStep3Obj*.btnSave): the ticks the grids post, read as the page reads
            // them, give the users and groups who hold the right, then the rights are assigned and saved.
            public string[] ByObject(string kind, string name, int id, string usersAll, string usersTicks, string groupsTicks)
            {
                bool? usAll, grAll; Dictionary<string, bool> usInfo, grInfo;
                JqGridHelper.JqGrid_Chk_Parse(usersAll, usersTicks, out usAll, out usInfo);
                JqGridHelper.JqGrid_Chk_Parse(null, groupsTicks, out grAll, out grInfo);
                var repo = new RepoSecurity();
                SecurityResultSummary summary;
                if (kind == "dict")
                    summary = repo.AssignDictRights(name, repo.SearchDictUsers(name, null, null, true, usAll, usInfo), repo.SearchDictUsergroups(name, null, true, grAll, grInfo));
                else if (kind == "ep")
                    summary = repo.AssignEPRights(id, repo.SearchEPUsers(id, null, null, true, usAll, usInfo), repo.SearchEPUsergroups(id, null, true, grAll, grInfo));
                else if (kind == "lp")
                    summary = repo.AssignLPRights(name, repo.SearchLPUsers(name, null, null, true, usAll, usInfo), repo.SearchLPUsergroups(name, null, true, grAll, grInfo));
                else
                    summary = repo.AssignDashRights(name, repo.SearchDashUsers(name, null, null, true, usAll, usInfo), repo.SearchDashUsergroups(name, null, true, grAll, grInfo));
                repo.Save();
                CManagerDicts.ClearViewDictByUserNameOnlyBuffer(false);
                return Rows(summary);
            }

            // The ownership pages' Save: a scorecard's (RepoOwnership) and a dictionary's (CManagerOwnership).
            public string[] GiveOwnership(string scorecard, string dict, string user)
            {
                var repo = new RepoOwnership();
                int id = repo.SearchScorecards(new[] { scorecard }, null).Single().ScorecardId;
                var summary = repo.SetScorecardOwnership(new Dictionary<int, string> { { id, user } });
                repo.Save();
                MyError error = CManagerOwnership.SetOwnershipDicts(new Dictionary<string, string> { { dict, user } }, null);
                return Rows(summary.securityResultSummary).Concat(new[] { error == null ? "saved" : error.Print() }).ToArray();
            }

            // An ownership page's Save (EP or dashboard) while another's (dictionary or LP) holds a dictionary or LP
            // cache and wants an EP or dictionary cache next: does the first Save leave that cache free while it waits?
            public bool CacheFreeWhileOwnershipWaits(string kind)
            {
                System.Threading.Mutex held = kind == "ep" ? CManagerDicts.viewDictsByUserMutex : CManagerLP.viewLPListMutex;
                System.Threading.Mutex wanted = kind == "ep" ? CManagerReport.epDetailsMutex : CManagerDicts.viewDictsByUserMutex;
                held.WaitOne();
                var save = new System.Threading.Thread(() => { if (kind == "ep") CManagerOwnership.SetOwnershipEPs(new Dictionary<int, string>(), null, null);
                    else CManagerOwnership.SetOwnershipDashboards(new Dictionary<string, string>(), null); }) { IsBackground = true };
                save.Start();
                System.Threading.Thread.Sleep(500);
                bool free = wanted.WaitOne(1000);
                if (free) wanted.ReleaseMutex();
                held.ReleaseMutex();
                save.Join();
                return free;
            }

            // Owner and the users holding a right, of the scorecard and of the dictionary.
            public string Owners(string scorecard, string dict)
            {
                var db = new biDataContext(cs);
                var c = db.Scorecards.Single(x => x.Name == scorecard);
                return c.Owner + ":" + string.Join(",", db.UserScorecards.Where(u => u.ScorecardId == c.ScorecardId).Select(u => u.UserName).OrderBy(u => u)) + " "
                    + db.OwnershipDicts.Single(o => o.DictName == dict).UserName + ":" + string.Join(",", db.UserDicts.Where(u => u.DictName == dict).Select(u => u.UserName));
            }
        }

        static readonly Site site = Site.Create();

        static string Tag() { return Guid.NewGuid().ToString("N").Substring(0, 6); }

        // A dictionary given to a user by the by-user page, and the EP, LP and dashboard built on it given by
        // object, show in that user's lists only. Saving the EP's step 3 with nothing changed changes nothing;
        // unticking every user of the dictionary takes it away with the EP, LP and dashboard built on it, and
        // the result lists each change with the change that caused it.
        [Fact]
        public void RightsGivenByUserAndByObjectShowInTheUsersListsAndGoWithTheDictionary()
        {
            string t = Tag(), ann = "ann" + t, bob = "bob" + t;
            int ep = site.Objects(t, ann, bob, "dora" + t);
            site.GrantDictByUser("d" + t, ann);
            Assert.Equal(new[] { "EP e" + t + " (Dictionary: d" + t + ") " + ann + " granted " }, site.ByObject("ep", null, ep, null, ann + "\n1", ""));
            Assert.Equal(new[] { "LP l" + t + " " + ann + " granted " }, site.ByObject("lp", "l" + t, 0, null, ann + "\n1", ""));
            Assert.Equal(new[] { "Dashboard b" + t + " " + ann + " granted " }, site.ByObject("dash", "b" + t, 0, null, ann + "\n1", ""));
            Assert.Equal(string.Join(",", "d" + t, "e" + t, "l" + t, "b" + t), site.Seen(ann));
            Assert.Equal("", site.Seen(bob));

            Assert.Empty(site.ByObject("ep", null, ep, null, "", ""));
            Assert.Equal(new[] {
                "Dictionary d" + t + " " + ann + " revoked ",
                "EP e" + t + " (Dictionary: d" + t + ") " + ann + " revoked Dictionary 'd" + t + "', action revoked, User '" + ann + "'",
                "LP l" + t + " " + ann + " revoked EP 'e" + t + " (Dictionary: d" + t + ")', action revoked, User '" + ann + "'",
                "Dashboard b" + t + " " + ann + " revoked LP 'l" + t + "', action revoked, User '" + ann + "'" }, site.ByObject("dict", "d" + t, 0, "0", "", ""));
            Assert.Equal("", site.Seen(ann));
        }

        // A dictionary the user already reaches through his group, given to him on the by-user page, is his
        // own too, and stays his when the group loses it.
        [Fact]
        public void ADictionaryGivenToAUserWhoseGroupHasItIsHisOwnToo()
        {
            string t = Tag(), bob = "bob" + t;
            site.Objects(t, "ann" + t, bob, "dora" + t);
            site.GrantDictByGroup("d" + t, "g" + t);
            site.GrantDictByUser("d" + t, bob);
            Assert.Equal("d" + t, site.Seen(bob));
        }

        // A dashboard given to a user group brings the LP, EP and dictionary it runs on to the group, and shows
        // in the dashboard list of the group's user only.
        [Fact]
        public void ADashboardGivenToAGroupBringsWhatItRunsOnAndShowsToItsUsersOnly()
        {
            string t = Tag(), ann = "ann" + t, bob = "bob" + t, g = "g" + t;
            site.Objects(t, ann, bob, "dora" + t);
            Assert.Equal(new[] {
                "Dashboard b" + t + " " + g + " granted ",
                "LP l" + t + " " + g + " granted Dashboard 'b" + t + "', action granted, User Group '" + g + "'",
                "EP e" + t + " (Dictionary: d" + t + ") " + g + " granted LP 'l" + t + "', action granted, User Group '" + g + "'",
                "Dictionary d" + t + " " + g + " granted EP 'e" + t + " (Dictionary: d" + t + ")', action granted, User Group '" + g + "'" },
                site.ByObject("dash", "b" + t, 0, null, "", g + "\n1"));
            Assert.Equal("b" + t, site.Dashboards(bob));
            Assert.Equal("", site.Dashboards(ann));
        }

        // Ownership given to another user: a scorecard's previous owner keeps a user's right to it (as a
        // drilldown's or a KPI's does), while a dictionary's previous owner keeps nothing.
        [Fact]
        public void APreviousOwnerKeepsAScorecardButNotADictionary()
        {
            string t = Tag(), ann = "ann" + t, dora = "dora" + t;
            site.Objects(t, ann, "bob" + t, dora);
            Assert.Equal(new[] { "Scorecard s" + t + " " + ann + " granted ", "Scorecard s" + t + " " + dora + " granted ", "saved" }, site.GiveOwnership("s" + t, "d" + t, ann));
            Assert.Equal(ann + ":" + ann + "," + dora + " " + ann + ":", site.Owners("s" + t, "d" + t));
        }

        // Ownership saved at the same moment on two pages: each takes the LP caches before the dictionary caches
        // and those before the EP caches, so neither holds what the other waits for.
        [Fact]
        public void OwnershipTakesTheLPThenDictionaryThenEPCaches()
        {
            Assert.True(site.CacheFreeWhileOwnershipWaits("ep"));
            Assert.True(site.CacheFreeWhileOwnershipWaits("dash"));
        }

        // An ownership grid's hidden field ("key\nuser" lines) where one row's new owner is the empty choice:
        // each key keeps its own value.
        [Fact]
        public void AnEmptyNewOwnerKeepsTheKeysAndValuesOfTheOtherRows()
        {
            var data = JqGridHelper.JqGrid_DDL_Parse("5\n\n7\nann");
            Assert.Equal("5=,7=ann", string.Join(",", data.Select(d => d.Key + "=" + d.Value)));
        }
    }
}
