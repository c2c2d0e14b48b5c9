using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using eXPorter2DataRepo.models;
using eXPorter2Logic;
using eXPorter2Logic.drilldown;
using eXPorter2WebApplication.drilldown;
using Xunit;

namespace eXPorter2.Tests
{
    // Drilldowns over a report whose run wrote its drilldown table (country, customer, SUM(amount) of the
    // sample's orders), designed and customised as the drilldown pages do it, by a drilldown designer.
    public class DrilldownTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";

        static object Exec(SqlConnection conn, string sql, params object[] values)
        {
            var cmd = new SqlCommand(sql, conn);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd.ExecuteScalar();
        }

        // A repository from the install script with the designer "drill", the report (id 1) and its drilldown table.
        static string Repository()
        {
            string db = WebStartTests.Repository("drilldowns");
            using (var conn = new SqlConnection(Server + "Initial Catalog=" + db))
            {
                conn.Open();
                Exec(conn, "INSERT INTO [User] (UserName, Password, FullName, IsAdmin, UserType, PagesizeEPs, PagesizeLPs, PagesizeOutputs, Active, Lang, IsDrillDesigner) VALUES ('drill', '', 'drill', 0, 2, 10, 10, 10, 1, 0, 1)");
                Exec(conn, "INSERT INTO Dictionary (DictName, DSN, DateCreated, DriverName) VALUES ('Sample', 'exporter2_sample', @p0, 'PostgreSQL')", DateTime.Now);
                Exec(conn, "INSERT INTO Report (DictName, DateCreated) VALUES ('Sample', @p0)", DateTime.Now);
                Exec(conn, "INSERT INTO EP (IDReport, EPName, UsableInDrilldown, SimpleTimePeriod) VALUES (1, 'Orders', 1, 0)");
                Exec(conn, "INSERT INTO OwnershipEP (EPIDReport, UserName) VALUES (1, 'drill')");
                Exec(conn, "INSERT INTO ReportTable (IDReport, Sequence) VALUES (1, 0)");
                string column = "INSERT INTO ReportColumn (IDReportTable, Description, GroupByOrder, GroupFunction, Sequence, OutputSequence, IsSelected, ColumnType) VALUES (1, @p0, @p1, @p2, @p1, @p1, 1, 0)";
                Exec(conn, column, "Country", 0, (int)eXPorter2Common.EColumnFunction.groupBy);
                Exec(conn, column, "Customer", 1, (int)eXPorter2Common.EColumnFunction.groupBy);
                Exec(conn, column, "Amount", 2, (int)eXPorter2Common.EColumnFunction.sum);
                Exec(conn, "CREATE TABLE Drilldata_1 (c1 nvarchar(2000), c2 nvarchar(2000), c3 float)");
                Exec(conn, "INSERT INTO Drilldata_1 VALUES ('DE', 'Beta GmbH', 495.25), ('UK', 'Alpha Ltd', 200.5), ('US', 'Delta Inc', 500), ('US', 'Echo LLC', 45.75)");
            }
            return db;
        }

        // The save page's own checks, on a posted name.
        class SaveProbe : SaveDrilldown
        {
            public string Save(string name)
            {
                // the request the page serves (Mono's Page takes it in ProcessRequest)
                typeof(System.Web.UI.Page).GetMethod("SetContext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, new object[] { HttpContext.Current });
                txtName = new TextBox { Text = name };
                txtSummary = new TextBox();
                ddlTheme = new DropDownList();
                ddlTheme.Items.Add("0");
                ddlAddToSet = new DropDownList();
                rbNoSet = new RadioButton { Checked = true };
                rbNewSet = new RadioButton();
                rbAddToSet = new RadioButton();
                chkResetCust = new CheckBox();
                chkAllowModify = new CheckBox();
                var state = drilldownEditState;
                btnSave_Click(null, EventArgs.Empty);
                return state.saveException == null ? null : state.saveException.Message;
            }
        }

        // A signed-in drilldown designer in an AppDomain of its own with the application's path set (see WebStartTests).
        public class Site : MarshalByRefObject
        {
            public static Site Create(string db)
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                var domain = AppDomain.CreateDomain("drilldown", null, setup);
                domain.SetData(".appPath", eXPorter2Configuration.FolderManager.GetAppDirectory());
                domain.SetData(".appVPath", "/");
                var site = (Site)domain.CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.SignIn(Server + "Initial Catalog=" + db);
                return site;
            }

            public void SignIn(string connectionString)
            {
                Request("");
                // Mono's System.Web answers the configuration of a request outside a web server without this
                // domain's file: the repositories' connection string is added to what it answers.
                TestServer.WebConfiguration(connectionString);
                Current.user = eXPorter2Logic.User.Construct("drill", false);
            }

            static readonly HttpSessionStateContainer session = new HttpSessionStateContainer("drill", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);

            // A request of the signed-in session, with this query.
            static void Request(string query)
            {
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/drilldown/SaveDrilldown.aspx", query), new HttpResponse(TextWriter.Null));
                SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, session);
            }

            // The designer's steps: a new state over the report, the drill path (group columns in this order,
            // every value column), then the save page's Save with this name.
            public string Design(string name, params string[] groups)
            {
                var state = DrilldownEditState.CreateNew(1);
                int index = DrilldownEditStateProvider.userInstance.Set(state);
                state.SelectDrillColumns(groups.Select(g => state.drillGroupColumns.Single(c => c.DisplayName == g)).ToList(), state.drillValueColumns);
                Request("index=" + index);
                return new SaveProbe().Save(name);
            }

            public int Id(string name)
            {
                return new RepoDrilldown().GetDrilldownByName(name).IDDrilldown;
            }

            // One level's rows as "rank category value" (the chart's categories and ranks), drilled by the given ranks.
            public string Level(int id, params int[] ranks)
            {
                var data = new DataProvider().GetLevelData(ranks.Select(r => new RankValue(r, "")).ToList(), id, "drill", true);
                return string.Join("; ", data.sqlResult.rows.Select(r => r[0] + " " + r[1] + " " + r[2])) + (data.isLastLevel ? " (last)" : "");
            }

            // The series colour, visibility and the level's legend the chart is drawn with.
            public string Look(int id)
            {
                var layer = new RepoDrilldown().GetDrilldown(id, "drill", true).DrilldownLayers.OrderBy(l => l.Sequence).First();
                var column = layer.DrilldownValueColumns.Single();
                return (column.GetColor("drill") ?? "default") + " " + (column.GetIsVisible("drill") ? "shown" : "hidden") + " legend " + (layer.GetLegend("drill") ? "on" : "off");
            }

            public void Customise(int id, string color)
            {
                DrilldownCustUtil.SaveCustDrilldownSerieColor(id, "drill", true, new List<string> { color });
                DrilldownCustUtil.SaveCustDrilldownSerieVisibility(id, "drill", true, 0, false);
                DrilldownCustUtil.SaveCustDrilldownLegendVisibility(id, "drill", true, 0, false);
            }

            public void Reset(int id)
            {
                DrilldownCustUtil.ResetDrilldownCust(id, "drill", true);
            }

            // A set of the drilldowns, then the delete page's delete of the first: the sets it lists before, the set's items after.
            public string DeleteUsedDrilldown(string setName, params int[] ids)
            {
                var set = DrilldownSetEditState.CreateNew();
                DrilldownSetEditStateProvider.userInstance.Set(set);
                var repo = new RepoDrilldown();
                set.SelectDrilldowns(ids.Select(i => set.repoDrilldown.GetDrilldown(i, "drill", true)).ToList(), eXPorter2Common.EDisplayGrid.h1v2);
                set.SetDrilldownSetName(setName);
                set.resetCust = false;   // the save page posts its unticked box for a new set
                set.Save();
                var used = repo.GetDrilldown(ids[0], "drill", true);
                string sets = string.Join(",", used.DrilldownSetItems.Select(i => i.DrilldownSet.Name));
                repo.DeleteDrilldown(used);
                repo.Save();
                var items = new RepoDrilldown().GetDrilldownSetByName(setName).DrilldownSetItems.Select(i => i.Drilldown.Name);
                return sets + " -> " + string.Join(",", items);
            }
        }

        [Fact]
        public void ADrilldownDrillsIntoABarAndKeepsItsCustomisationUntilReset()
        {
            string db = Repository();
            try
            {
                var site = Site.Create(db);
                Assert.Null(site.Design("Orders by country", "Country", "Customer"));
                int id = site.Id("Orders by country");

                // The first level groups the report's rows by country; the bar of US drills into its customers.
                Assert.Equal("1 DE 495.25; 2 UK 200.5; 3 US 545.75", site.Level(id));
                Assert.Equal("1 Delta Inc 500; 2 Echo LLC 45.75 (last)", site.Level(id, 3));

                Assert.Equal("default shown legend on", site.Look(id));
                site.Customise(id, "#ff0000");
                Assert.Equal("#ff0000 hidden legend off", site.Look(id));
                site.Reset(id);
                Assert.Equal("default shown legend on", site.Look(id));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void TheBarOfRowsWithNoGroupValueDrillsIntoTheseRows()
        {
            string db = Repository();
            try
            {
                using (var conn = new SqlConnection(Server + "Initial Catalog=" + db))
                {
                    conn.Open();
                    Exec(conn, "INSERT INTO Drilldata_1 VALUES (NULL, 'Zeta AG', 10)");
                }
                var site = Site.Create(db);
                Assert.Null(site.Design("Orders by country", "Country", "Customer"));
                int id = site.Id("Orders by country");

                // The order with no country is a bar of its own; it drills into its customer.
                string bar = site.Level(id).Split(new[] { "; " }, StringSplitOptions.None).Single(r => r.EndsWith(" 10"));
                Assert.Equal("1 Zeta AG 10 (last)", site.Level(id, int.Parse(bar.Split(' ')[0])));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AnEmptyOrTakenNameIsRefusedAndADeletedDrilldownLeavesItsSet()
        {
            string db = Repository();
            try
            {
                var site = Site.Create(db);
                Assert.Equal("Please provide a name for the drilldown.", site.Design("  ", "Country"));
                Assert.Null(site.Design("By country", "Country"));
                Assert.Equal("There already exists a drilldown with that name.", site.Design("By country", "Customer"));
                Assert.Null(site.Design("By customer", "Customer"));

                Assert.Equal("Both -> By customer", site.DeleteUsedDrilldown("Both", site.Id("By country"), site.Id("By customer")));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }
    }
}
