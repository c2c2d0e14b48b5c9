using System;
using System.Configuration;
using System.Reflection;
using System.Web;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using eXPorter2WebApplication.iBuilder;
using Xunit;

namespace eXPorter2.Tests
{
    // Dashboards kept in a repository made from the install script, and the iBuilder dashlet service refreshing
    // them: its related LP exports a report over the sample data source (tests/services.sh: PostgreSQL
    // exporter2_sample, System DSN exporter2_sample).
    public class DashboardTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";

        // Runs in an AppDomain of its own, outside a request (the logic keeps its session as the scheduler's).
        public class Site : MarshalByRefObject
        {
            public static Site Create(string db)
            {
                // The scheduler's side of the configuration is the web.config beside bin/ (as WebStartTests makes it).
                TestServer.AppFolder();
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
                var site = (Site)AppDomain.CreateDomain("dashboards", null, setup).CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(Server + "Initial Catalog=" + db);
                return site;
            }

            // Once System.Web starts (the sign-in's login event reads a resource), Mono answers
            // ConfigurationManager from the web configuration, which has no application file outside a host:
            // the repository's connection string, which the typed DataSets and the LINQ contexts (the service's
            // key among them) read there, is entered into it.
            public void Open(string connectionString)
            {
                HttpContext.GetGlobalResourceObject("WebResources", "NoFileFound");
                TestServer.WebConfiguration(connectionString);
            }

            // A designer of reports and dashboards, signed in.
            public void SignIn(string user)
            {
                UserManager.AddUser(user, "Dashboards", CryptUtil.Encrypt("pw"), false, true, false, true, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, true, true);
                Current.user = User.Construct(user);
            }

            public string Create(string name, params string[] dashletNames)
            {
                var options = new DashboardOptions(name, null, null, 2, "Orders and notes", Color.SteelBlue, null, false, true);
                foreach (string dashlet in dashletNames)
                    options.dashletOptionsList.Add(new DashletOptions(dashlet, dashlet + " summary", "/UserData/a/" + dashlet + ".png",
                        new List<string> { "/UserData/a/" + dashlet + ".html", "/UserData/a/" + dashlet + ".csv" }));
                options.relatedLPs.Add("SalesRefresh");
                MyError error = DashboardManager.CreateDashboard(options, Current.user.UserName);
                return error == null ? null : error.Print();
            }

            // What the dashboard page shows of it: columns, colour, owner, its dashlets with their levels, the LPs.
            public string Describe(string name)
            {
                DashboardOptions o = DashboardManager.LoadDashboardOptions(name, Current.user.UserName);
                if (o.dashboardName == null)
                    return null;
                return string.Format("{0} cols, {1}, {2}; {3}; {4}", o.numOfColumns, o.bgColor.Value.ToArgb() == Color.SteelBlue.ToArgb() ? "SteelBlue" : "?", o.owner,
                    string.Join(", ", o.dashletOptionsList.Select(d => d.name + " (" + d.summary + ") " + string.Join(">", d.levelPaths))),
                    string.Join(", ", o.relatedLPs));
            }

            // The details page's edit: the second dashlet gets a new summary and the dashboard a new name.
            public string EditSecondDashlet(string name, string newName, string summary)
            {
                DashboardOptions o = DashboardManager.LoadDashboardOptions(name, Current.user.UserName);
                o.dashletOptionsList[1].summary = summary;
                o.dashboardName = newName;
                MyError error = CManagerDashboard.UpdateDashboard(name, o, Current.user.UserName);
                return error == null ? null : error.Print();
            }

            // The details page's OK on a rename that keeps the logo: where the logo is found under the old name and
            // under the new one.
            public string[] RenameKeepingTheLogo(string name, string newName)
            {
                string images = eXPorter2Configuration.FolderManager.GetAppDirectory() + "images";
                bool made = !Directory.Exists(images);
                Directory.CreateDirectory(Path.Combine(images, "dashboard"));
                File.WriteAllText(Path.Combine(images, "dashboard", eXPorter2Logic.dashboard.CLogoManager.dashboardLogoPrefix + name + ".gif"), "GIF89a");
                try
                {
                    eXPorter2Logic.dashboard.CLogoManager.OnDashboardUpdate(name, newName, eXPorter2Logic.dashboard.CLogoManager.GetDashboardLogoRelativeFilePath(name));
                    return new[] { eXPorter2Logic.dashboard.CLogoManager.GetDashboardLogoRelativeFilePath(name),
                        eXPorter2Logic.dashboard.CLogoManager.GetDashboardLogoRelativeFilePath(newName) };
                }
                finally
                {
                    eXPorter2Logic.dashboard.CLogoManager.OnDashboardDelete(name);
                    eXPorter2Logic.dashboard.CLogoManager.OnDashboardDelete(newName);
                    if (made)
                        Directory.Delete(images, true);
                }
            }

            // The details page's OK (UpdateDashboard locks the dashboard list, then the group assignments) while the
            // security page assigns a group's dashboards: whether the edit gets both locks and the assignment ends.
            public bool EditLocksWhileAGroupIsAssigned(string group)
            {
                CManagerDashboard.GetDashNamesAssignedToGroup(group);
                CManagerDashboard.viewDashboardListMutex.WaitOne();
                var assign = new System.Threading.Thread(() => CManagerDashboard.AssignDashToGroup(new List<string>(), group, null));
                assign.Start();
                System.Threading.Thread.Sleep(1000);
                bool locked = CManagerDashboard.groupDashMutex.WaitOne(5000);
                if (locked)
                    CManagerDashboard.groupDashMutex.ReleaseMutex();
                CManagerDashboard.viewDashboardListMutex.ReleaseMutex();
                return assign.Join(30000) && locked;
            }

            public bool Delete(string name, string user)
            {
                return DashboardManager.DeleteDashboard(name, user) == null;
            }

            // The objects the Sales dashboard's refresh runs, as the pages make them: a dictionary over the
            // sample, the runtime variable Country, the EP "orders" (HTML, customers of that country with their
            // orders), the LP SalesRefresh exporting it, and the dashboard with that LP related.
            public string MakeSalesDashboard()
            {
                MyError error;
                var anyDB = TestServer.SampleDictionary("Sample", Current.user.UserName, out error);
                if (error != null)
                    return error.Print();
                int idCountry = CVariableManager_User.AddRuntimeVariable("Country", Current.user.UserName, "Country of the customers", EColumnType.text, new[] { "DE", "FR", "UK" });

                // The EP designer (AddTablesViews, column ticks, criteria panel, SaveEP).
                Current.anyDB = anyDB;
                DesignerParamsManager.SetParams(null, EReport.EP, "Sample");
                var added = TestServer.AddReportItems("Sample");
                foreach (var item in added)
                    foreach (var column in CReportColumnsManager.GetReportItemColumns(item))
                        if (column.Name != "customer_id")
                            CReportColumnsManager.SelectColumn(column);
                ReportCriteriaManager.Criterias.Add(new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("customers", "country"),
                    EContinuation.and, 0, 0, ECriteriaType.equals, "Country", idCountry, EVariableType.runtime));
                var options = new EPExportOptions(new TrimCaseSettings(false, false, false, false));
                options.epName = "orders";
                options.htmlOptions = new EPHtmlExportOptions("/UserData/" + Current.user.UserName + "/reports", "orders.html");
                var xml = DesignerManager.BuildReportXml(SqlSubstConf.CreateForSaving(), options, false);
                int? idReport;
                error = ReportOperations.CreateEP(new eXPorter2Logic.exportImport.ReportCreationData("Sample", Current.user.UserName, DateTime.Now, null, null, xml.reportXml.xmlDoc.OuterXml,
                    xml.reportXmlForUseInUserQuery_outerXml, xml.reportXmlForDrilldown_outerXml, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
                    ReportCriteriaManager.Criterias, null, false, options.trimCaseSettings, false), Current.user.UserName, "orders", null, options, out idReport);
                if (error != null)
                    return error.Print();

                var lines = new LPLineSet();
                lines.Add(new LPLineEP("Sample", "orders", idReport.Value));
                error = LPManager.SaveLP("SalesRefresh", lines, null, null, false, new List<LPVariableSet>());
                return error != null ? error.Print() : Create("Sales", "Orders");
            }

            // iBuilder's part: the user name encrypted with the key and the time stamp (key null: the
            // repository's own), the dashboard list, then the dashboard's runtime variables filled in and its
            // refresh. Returns the listed dashboards, or null when refused, and the report the refresh wrote.
            public string[] ListAndRefreshThroughTheService(string key, string country)
            {
                string user = Current.user.UserName;
                string timeStamp = DateTime.Now.Ticks.ToString();
                string encryptedUser = HelperEncryption.Encrypt(user, (key ?? WebServiceAuthorizationClass.GetAuthenticationKey()) + timeStamp);
                string report = Path.Combine(eXPorter2Configuration.FolderManager.GetAppDirectory(), "UserData", user, "reports", "orders.html");
                if (File.Exists(report))
                    File.Delete(report);

                var service = new DashletService();
                dsViewDash.ViewDashboardDataTable list = service.GetDashboardList(encryptedUser, timeStamp);
                string variables = service.GetRuntimeVariables("Sales", encryptedUser, timeStamp);
                if (variables != null)
                {
                    var formatter = new BinaryFormatter();
                    var sets = (List<LPVariableSet>)formatter.Deserialize(new MemoryStream(Convert.FromBase64String(variables)));
                    sets[0].list[0].singleValue = new SqlText(country);
                    var stream = new MemoryStream();
                    formatter.Serialize(stream, sets);
                    service.RunningDashRefreshWithRuntimeVariables("Sales", encryptedUser, timeStamp, Convert.ToBase64String(stream.ToArray()));
                }
                return new[] { list == null ? null : string.Join(",", list.Select(r => r.DashboardName)), File.Exists(report) ? File.ReadAllText(report) : null };
            }

            // Whether the service lists the dashboards for the user name, encrypted with the repository's key and a time stamp.
            public bool ListsFor(string user)
            {
                string timeStamp = DateTime.Now.Ticks.ToString();
                return new DashletService().GetDashboardList(HelperEncryption.Encrypt(user, WebServiceAuthorizationClass.GetAuthenticationKey() + timeStamp), timeStamp) != null;
            }

            // iBuilder's request for a file of another user's folder: the same file in the folder of the user it asks for.
            public string RelFilePathThroughTheService(string relFileSrc)
            {
                string timeStamp = DateTime.Now.Ticks.ToString();
                return new DashletService().GetRelFilePathAtAnotherUser(HelperEncryption.Encrypt(Current.user.UserName, WebServiceAuthorizationClass.GetAuthenticationKey() + timeStamp), timeStamp, relFileSrc);
            }

            public void RemoveUserFolder()
            {
                Directory.Delete(Path.Combine(eXPorter2Configuration.FolderManager.GetAppDirectory(), "UserData", Current.user.UserName), true);
            }

            // The signed-in user, in a session of the remote access service (its Login after the password check), asks it
            // for a new administrator; each call on a thread of its own, as the service's host runs a request. Gives its message.
            public string CreateAdminThroughRemoteAccess()
            {
                AppDomain.CurrentDomain.SetData(".appPath", eXPorter2Configuration.FolderManager.GetAppDirectory());   // its session timeout, from web.config
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                var service = new eXPorter2WebApplication.ws.RemoteAccess();
                string user = Current.user.UserName, message = null;
                eXPorter2WebApplication.ws.ResponseLogin login = null;
                var thread = new System.Threading.Thread(() => login = (eXPorter2WebApplication.ws.ResponseLogin)typeof(eXPorter2WebApplication.ws.RemoteAccess)
                    .GetMethod("Login", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { user, true, null }));
                thread.Start();
                thread.Join();
                thread = new System.Threading.Thread(() => message = service.CreateUser(new eXPorter2WebApplication.ws.RequestCreateUser { sessionId = login.sessionId.Value,
                    username = user + "2", fullUsername = user, isAdmin = true, isDesigner = true, userType = EUserType.advanced }).errorMsg);
                thread.Start();
                thread.Join();
                return message;
            }
        }

        // The dashlet service answers only a user that the repository has.
        [Fact]
        public void TheServiceAnswersAUserOfTheRepositoryAndRefusesANameItDoesNotKnow()
        {
            string db = WebStartTests.Repository("dashboards");
            try
            {
                var site = Site.Create(db);
                site.SignIn("dashlister");
                Assert.True(site.ListsFor("dashlister"));
                Assert.False(site.ListsFor("nosuchuser"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void TheServiceGivesTheFileOfAnotherUsersFolderAtThePathOfTheSameFileInTheFolderOfTheUserWhoAsks()
        {
            string db = WebStartTests.Repository("dashboards");
            try
            {
                var site = Site.Create(db);
                site.SignIn("dashpaths");
                Assert.Equal("/UserData/dashpaths/reports/orders.html", site.RelFilePathThroughTheService("/UserData/dashdesigner/reports/orders.html"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // The remote access service creates no user for a user who is no administrator.
        [Fact]
        public void TheRemoteAccessServiceCreatesNoUserForAUserWhoIsNoAdministrator()
        {
            string db = WebStartTests.Repository("dashboards");
            try
            {
                var site = Site.Create(db);
                site.SignIn("remoteuser");
                Assert.Equal("Only an administrator can create users.", site.CreateAdminThroughRemoteAccess());
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ADashboardKeepsItsDashletsLevelsAndLPsAnEditChangesThemAndOnlyItsOwnerDeletesIt()
        {
            string db = WebStartTests.Repository("dashboards");
            try
            {
                var site = Site.Create(db);
                site.SignIn("dashdesigner");
                Assert.Null(site.Create("Sales", "Orders", "Notes"));
                Assert.Equal("2 cols, SteelBlue, dashdesigner; Orders (Orders summary) /UserData/a/Orders.html>/UserData/a/Orders.csv, " +
                    "Notes (Notes summary) /UserData/a/Notes.html>/UserData/a/Notes.csv; SalesRefresh", site.Describe("Sales"));

                Assert.Null(site.EditSecondDashlet("Sales", "Sales2", "Notes of the sales team"));
                Assert.Null(site.Describe("Sales"));
                Assert.Contains("Notes (Notes of the sales team)", site.Describe("Sales2"));
                Assert.Contains("dashdesigner; Orders", site.Describe("Sales2"));

                Assert.False(site.Delete("Sales2", "someoneelse"));
                Assert.True(site.Delete("Sales2", "dashdesigner"));
                Assert.Null(site.Describe("Sales2"));
                // The dashlets, LPs and owner went with it: the same name can be used again.
                Assert.Null(site.Create("Sales2", "Orders"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AnEditAndAGroupAssignmentAtOnceTakeTheirLocksInOneOrder()
        {
            string db = WebStartTests.Repository("dashboards");
            try
            {
                Assert.True(Site.Create(db).EditLocksWhileAGroupIsAssigned("Sales"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ARenamedDashboardTakesItsLogoAlong()
        {
            var site = Site.Create("exporter2_logo");
            Assert.Equal(new[] { null, "~/images/dashboard/dashboardLogo_Sales2.gif" }, site.RenameKeepingTheLogo("Sales", "Sales2"));
        }

        [Fact]
        public void TheServiceListsAndRefreshesWithTheRepositorysKeyTheReportFollowsTheVariableAndAnotherKeyIsRefused()
        {
            string db = WebStartTests.Repository("dashboards");
            try
            {
                var site = Site.Create(db);
                site.SignIn("dashservice");
                try
                {
                    Assert.Null(site.MakeSalesDashboard());

                    string[] refused = site.ListAndRefreshThroughTheService("not the key", "FR");
                    Assert.Null(refused[0]);
                    Assert.Null(refused[1]);

                    string[] result = site.ListAndRefreshThroughTheService(null, "FR");
                    Assert.Equal("Sales", result[0]);
                    Assert.Contains("Gamma SA", result[1]);
                    Assert.DoesNotContain("Beta GmbH", result[1]);

                    Assert.Contains("Beta GmbH", site.ListAndRefreshThroughTheService(null, "DE")[1]);
                }
                finally
                {
                    site.RemoveUserFolder();
                }
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }
    }
}
