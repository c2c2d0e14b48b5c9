using System.Linq;
using eXPorter2DataRepo.models;
using Xunit;

namespace eXPorter2.Tests
{
    public class DataRepoTests
    {
        [Fact]
        public void GrantingADrilldownSetLetsTheUserSeeWhatItIsBuiltOn()
        {
            // The set's drilldown rests on an EP of the dictionary "Sales"; none of it is written
            // until SubmitChanges, so no database is reached.
            var dict = new Dictionary { DictName = "Sales" };
            var report = new Report { IDReport = 7, Dictionary = dict };
            var ep = new EP { Report = report, EPName = "Orders" };
            var column = new ReportColumn { ReportTable = new ReportTable { Report = report } };
            var drilldown = new Drilldown { IDDrilldown = 3, Name = "By region" };
            new DrilldownLayer { Drilldown = drilldown, DrilldownGroupColumn = new DrilldownGroupColumn { ReportColumn = column } };
            var set = new DrilldownSet { IDDrilldownSet = 5, Name = "Regions" };
            new DrilldownSetItem { DrilldownSet = set, Drilldown = drilldown };
            var user = new User { UserName = "alice" };
            var db = new biDataContext("Data Source=127.0.0.1,1433;User ID=exporter;Password=exporter");

            SecurityResultUser result = RepoSecurity.AssignUserToDrilldownSet(db, user, set);

            Assert.Equal("granted", result.action);
            Assert.Same(set, user.UserDrilldownSets.Single().DrilldownSet);
            Assert.Same(drilldown, user.UserDrilldowns.Single().Drilldown);
            Assert.Same(report, user.UserEPs.Single().Report);
            Assert.Same(dict, user.UserDicts.Single().Dictionary);
            // Granting again finds the right already held and adds nothing.
            Assert.Null(RepoSecurity.AssignUserToDrilldownSet(db, user, set));
            Assert.Single(user.UserDrilldownSets);
            Assert.Single(user.UserDrilldowns);
            Assert.Equal(4, db.GetChangeSet().Inserts.Count(o => o is UserDrilldownSet || o is UserDrilldown || o is UserEP || o is UserDict));
        }
    }
}
