using System;
using System.Linq;
using eXPorter2DataRepo.models;
using Xunit;

namespace eXPorter2.Tests
{
    public class DataRepoTests
    {
        internal static User NewUser(string name)
        {
            return new User { UserName = name, Password = "", FullName = name, PagesizeEPs = 10, PagesizeLPs = 10, PagesizeOutputs = 10, Active = true };
        }

        // A drilldown set granted to a user, submitted to the repository, is seen by that user
        // through the repository's visibility queries, with the drilldown and the EP it rests on;
        // another user sees none of them.
        [Fact]
        public void GrantedDrilldownSetIsSeenByTheUserOnly()
        {
            string cs = DataSetTests.Repository("exporter2_datarepo_test");
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int idSet, idDrilldown, idReport;
            using (var db = new biDataContext(cs))
            {
                var dict = new Dictionary { DictName = "Sales" + tag, DSN = "salesdsn", DriverName = "PostgreSQL", DateCreated = DateTime.Today };
                var report = new Report { Dictionary = dict, DateCreated = DateTime.Today };
                var ep = new EP { Report = report, EPName = "Orders" + tag, UsableInDrilldown = true };
                var column = new ReportColumn { ReportTable = new ReportTable { Report = report } };
                var drilldown = new Drilldown { Name = "By region", CreatorName = "carol", Owner = "carol", DateCreated = DateTime.Today };
                new DrilldownLayer { Drilldown = drilldown, Title = "t", xTitle = "x", yTitle = "y", DrilldownGroupColumn = new DrilldownGroupColumn { ReportColumn = column, DisplayName = "Region" } };
                var set = new DrilldownSet { Name = "Regions", CreatorName = "carol", Owner = "carol", DateCreated = DateTime.Today };
                new DrilldownSetItem { DrilldownSet = set, Drilldown = drilldown };
                var alice = NewUser("alice" + tag);
                db.Users.InsertOnSubmit(alice);
                db.Users.InsertOnSubmit(NewUser("bob" + tag));
                db.DrilldownSets.InsertOnSubmit(set);
                db.EPs.InsertOnSubmit(ep);
                db.SubmitChanges();

                Assert.Equal("granted", RepoSecurity.AssignUserToDrilldownSet(db, alice, set).action);
                db.SubmitChanges();
                idSet = set.IDDrilldownSet;
                idDrilldown = drilldown.IDDrilldown;
                idReport = report.IDReport;
            }

            using (var db = new biDataContext(cs))
            {
                Assert.Equal(idSet, RepoStaticHelper.GetDrilldownSetsByUser(db, "alice" + tag, true).Single().IDDrilldownSet);
                Assert.Equal(idDrilldown, RepoStaticHelper.GetDrilldownsByUser(db, "alice" + tag, true).Single().IDDrilldown);
                Assert.Equal(idReport, RepoStaticHelper.GetEPsByUser(db, "alice" + tag).Single().IDReport);
                Assert.Empty(RepoStaticHelper.GetDrilldownSetsByUser(db, "bob" + tag, true));
                Assert.Empty(RepoStaticHelper.GetDrilldownsByUser(db, "bob" + tag, true));
                Assert.Empty(RepoStaticHelper.GetEPsByUser(db, "bob" + tag));
                // Granting again finds the submitted right and adds nothing.
                Assert.Null(RepoSecurity.AssignUserToDrilldownSet(db, db.Users.Single(u => u.UserName == "alice" + tag), db.DrilldownSets.Single(d => d.IDDrilldownSet == idSet)));
                Assert.Empty(db.GetChangeSet().Inserts);
            }
        }
    }
}
