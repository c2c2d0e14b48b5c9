using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Xml;
using eXPorter2Common;
using eXPorter2Common.exportImport;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.exportImport;
using eXPorter2Logic.lp;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    // The export and import managers the Export*/Import* pages call, on reports, LPs and dashboards made as
    // their pages make them over the sample data source (tests/services.sh: PostgreSQL exporter2_sample,
    // System DSN exporter2_sample). Dictionaries alone: DictionaryExportImportTests.
    public class ImportExportTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";

        // Each kind's objects as the other areas' pages make them, owned by dana; a second designer, anna.
        static Site MakeSite(string db)
        {
            var site = Site.Create(db);
            site.SignIn("anna", null);
            site.SignIn("dana", null);
            Assert.Null(site.MakeDictionary());
            Assert.Null(site.MakeEP("orders", new[] { "customers", "orders" }, true));
            Assert.Null(site.MakeEP("customerlist", new[] { "customers" }, false));
            Assert.Null(site.MakeLP("SalesRefresh", "orders"));
            Assert.Null(site.MakeLP("CustomerRefresh", "customerlist"));
            Assert.Null(site.MakeDashboard("Sales", "SalesRefresh"));
            Assert.Null(site.MakeDashboard("Customers", "CustomerRefresh"));
            return site;
        }

        // Users and a user group exported to a file come back under new names, the users in the renamed group.
        [Fact]
        public void UsersExportedToAFileImportUnderNewNames()
        {
            string db = WebStartTests.Repository("importexport");
            try
            {
                var site = Site.Create(db);
                Assert.Equal(EAddUserResult.Added.ToString(), site.AddGroupAndUsers("Sales", "anna", "peter"));
                site.SignIn("dana", null);
                Assert.Null(site.Export("user", new[] { "anna", "peter", "@Sales" }, "staff.xus"));
                site.Open("staff.xus", null);
                Assert.Equal("anna2:Sales2,peter2:Sales2", site.ImportUsers("2"));
            }
            finally { WebStartTests.Drop(db); }
        }

        // Two EPs exported with their dictionary, variable and owner come back in a new dictionary, owned by the user
        // the owner maps to, who gets the variable the first one asks for.
        [Fact]
        public void EPsExportedImportIntoANewDictionaryWithTheirVariable()
        {
            string db = WebStartTests.Repository("importexport");
            try
            {
                var site = MakeSite(db);
                Assert.Null(site.Export("ep", new[] { "orders", "customerlist" }, "reports.xep"));
                site.Open("reports.xep", "anna");
                Assert.Equal("success: customerlist/anna,orders/anna; Country/anna", site.ImportEPs("SampleCopy"));
            }
            finally { WebStartTests.Drop(db); }
        }

        // LPs exported with the EPs they run come back under new names, running the EPs imported with them.
        [Fact]
        public void LPsExportedImportWithTheirEPs()
        {
            string db = WebStartTests.Repository("importexport");
            try
            {
                var site = MakeSite(db);
                Assert.Null(site.Export("lp", new[] { "SalesRefresh", "CustomerRefresh" }, "lps.xlp"));
                site.Open("lps.xlp", "anna");
                Assert.Equal("success: SalesRefresh2>SampleLP.orders,CustomerRefresh2>SampleLP.customerlist", site.ImportLPs("2", "SampleLP"));
                Assert.Equal("customerlist/anna,orders/anna", site.Reports("SampleLP"));
            }
            finally { WebStartTests.Drop(db); }
        }

        // Two dashboards imported by the administrator onto the LPs the repository has (who gets each LP once).
        [Fact]
        public void DashboardsExportedImportOntoTheExistingLPs()
        {
            string db = WebStartTests.Repository("importexport");
            try
            {
                var site = MakeSite(db);
                Assert.Null(site.Export("dash", new[] { "Sales", "Customers" }, "dashboards.xda"));
                site.SignIn("SysAdmin", null);
                site.Open("dashboards.xda", "dana");
                Assert.Equal("success: Sales2>SalesRefresh,Customers2>CustomerRefresh", site.ImportDashboardsOnExistingLPs("2"));
            }
            finally { WebStartTests.Drop(db); }
        }

        // A file that is no export is refused with the zip reader's message; an export of another kind holds none of
        // the objects the other imports look for.
        [Fact]
        public void AFileThatIsNoExportOrOfAnotherKindImportsNothing()
        {
            string db = WebStartTests.Repository("importexport");
            try
            {
                var site = MakeSite(db);
                site.WriteFile("customers.xdi", "name,country\nAnna,DE\n");
                Assert.Equal("EOF in header", site.Load("customers.xdi"));
                Assert.Null(site.Export("user", new[] { "anna" }, "staff.xus"));
                Assert.Equal("1 users, 0 EPs, 0 LPs, 0 dashboards", site.Load("staff.xus"));
                Assert.Null(site.Export("ep", new[] { "orders" }, "reports.xep"));
                Assert.Equal("1 users, 1 EPs, 0 LPs, 0 dashboards", site.Load("reports.xep"));
            }
            finally { WebStartTests.Drop(db); }
        }

        // The export pages' grids (JsonExportLP, JsonExportEP) sorted by owner with the ticked column searched (the rows
        // then sorted in memory), an LP and an EP without an owner among them.
        [Fact]
        public void ExportGridsSortByOwnerWithAnOwnerlessRow()
        {
            string db = WebStartTests.Repository("importexport");
            try
            {
                var site = MakeSite(db);
                using (var conn = new SqlConnection(Server + "Initial Catalog=" + db))
                {
                    conn.Open();
                    new SqlCommand("DELETE FROM OwnershipLP WHERE LPName = 'CustomerRefresh'", conn).ExecuteNonQuery();
                    new SqlCommand("DELETE FROM OwnershipEP WHERE EPIDReport = " + site.IdReport("customerlist"), conn).ExecuteNonQuery();
                }
                Assert.Equal("SalesRefresh/dana,CustomerRefresh/", site.Grid("lp", "sidx=OwnershipLP.UserName&sord=desc&Checked=0"));
                Assert.Equal("orders/dana,customerlist/", site.Grid("ep", "sidx=Report.OwnershipEP.UserName&sord=desc&Checked=0"));
            }
            finally { WebStartTests.Drop(db); }
        }

        // Runs in an AppDomain of its own, outside a request (the logic keeps its session as the scheduler's).
        public class Site : MarshalByRefObject
        {
            // A grid page's answer to a request of its first page of rows: each row's name and owner, or the error.
            public string Grid(string kind, string query)
            {
                // the application's path a page needs (see DrilldownTests)
                AppDomain.CurrentDomain.SetData(".appPath", eXPorter2Configuration.FolderManager.GetAppDirectory());
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                var output = new StringWriter();
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/admin/Json.aspx", query + "&page=1&rows=10&index=0"), new HttpResponse(output));
                System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new System.Web.SessionState.HttpSessionStateContainer("grid",
                    new System.Web.SessionState.SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies,
                    System.Web.SessionState.SessionStateMode.InProc, false));
                System.Web.UI.Page page = kind == "lp" ? (System.Web.UI.Page)new eXPorter2WebApplication.JsonExportLP() : new eXPorter2WebApplication.JsonExportEP();
                typeof(System.Web.UI.Page).GetMethod("SetContext", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { HttpContext.Current });
                try
                {
                    page.GetType().GetMethod("Page_Load", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
                }
                catch (TargetInvocationException e)
                {
                    return e.InnerException.GetType().Name + ": " + e.InnerException.Message;
                }
                finally { HttpContext.Current = null; }
                // LP cells: ticked, name, owner, type; EP cells: ticked, id, name, dictionary, owner, type.
                string cell = kind == "lp" ? "\"cell\":\\[\"[^\"]*\",\"([^\"]*)\",\"([^\"]*)\"" : "\"cell\":\\[\"[^\"]*\",\"[^\"]*\",\"([^\"]*)\",\"[^\"]*\",\"([^\"]*)\"";
                return string.Join(",", System.Text.RegularExpressions.Regex.Matches(output.ToString(), cell).Cast<System.Text.RegularExpressions.Match>()
                    .Select(m => m.Groups[1].Value + "/" + m.Groups[2].Value));
            }

            public static Site Create(string db)
            {
                TestServer.AppFolder();
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
                var site = (Site)AppDomain.CreateDomain("importexport", null, setup).CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(Server + "Initial Catalog=" + db);
                return site;
            }

            // The repository's connection string entered into the web configuration Mono answers with once
            // System.Web has started (as DashboardTests does).
            public void Open(string connectionString)
            {
                HttpContext.GetGlobalResourceObject("WebResources", "NoFileFound");
                TestServer.WebConfiguration(connectionString);
            }

            // A designer of reports and dashboards (Maintain Users), signed in; an existing account is taken as it is.
            public void SignIn(string user, string group)
            {
                UserManager.AddUser(user, user, CryptUtil.Encrypt("pw"), false, true, true, true, true, false, false, false, false, false, false,
                    EUserType.advanced, group, null, null, true, true);
                Current.user = User.Construct(user);
            }

            // The dictionary Sample over the sample data source (customers, orders and their relation) and the
            // runtime variable Country, as the dictionary wizard and the variable page make them.
            int idCountry;

            // Maintain Users: a user group and EP designers in it.
            public string AddGroupAndUsers(string group, params string[] users)
            {
                CManagerUsers.AddUserGroup(group);
                return string.Join(",", users.Select(u => UserManager.AddUser(u, u, CryptUtil.Encrypt("pw"), false, true, true, false, false, false, false, false, false,
                    false, false, EUserType.advanced, group, null, null, true, true)).Distinct());
            }

            public string MakeDictionary()
            {
                MyError error;
                var anyDB = TestServer.SampleDictionary("Sample", Current.user.UserName, out error);
                if (error != null)
                    return error.Print();
                idCountry = CVariableManager_User.AddRuntimeVariable("Country", Current.user.UserName, "Country of the customers", EColumnType.text, new[] { "DE", "FR", "UK" });
                Current.anyDB = anyDB;
                return null;
            }

            // A report of Sample as the EP designer makes it (tables or views added, columns ticked, criteria
            // panel): the given tables' (views') columns and, with the variable, only the customers of the
            // country Country holds.
            void Design(string[] itemNames, bool variable)
            {
                DesignerManager.OnCloseReport();
                DesignerParamsManager.SetParams(null, EReport.EP, "Sample");
                var added = TestServer.AddReportItems("Sample", i => itemNames.Contains(i.Name));
                foreach (var item in added)
                    foreach (var column in CReportColumnsManager.GetReportItemColumns(item))
                        if (column.Name != "customer_id")
                            CReportColumnsManager.SelectColumn(column);
                if (variable)
                    ReportCriteriaManager.Criterias.Add(new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("customers", "country"),
                        EContinuation.and, 0, 0, ECriteriaType.equals, "Country", idCountry, EVariableType.runtime));
            }

            // An EP saved (Save EP): an HTML file of the same name in the user's reports folder.
            public string MakeEP(string epName, string[] itemNames, bool variable)
            {
                Design(itemNames, variable);
                var options = new EPExportOptions(new TrimCaseSettings(false, false, false, false));
                options.epName = epName;
                options.htmlOptions = new EPHtmlExportOptions("/UserData/" + Current.user.UserName + "/reports", epName + ".html");
                var xml = DesignerManager.BuildReportXml(SqlSubstConf.CreateForSaving(), options, false);
                int? idReport;
                MyError error = ReportOperations.CreateEP(new ReportCreationData("Sample", Current.user.UserName, DateTime.Now, null, null, xml.reportXml.xmlDoc.OuterXml,
                    xml.reportXmlForUseInUserQuery_outerXml, xml.reportXmlForDrilldown_outerXml, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns,
                    RelationManager.GetRelations(), ReportCriteriaManager.Criterias, null, false, options.trimCaseSettings, false), Current.user.UserName, epName, null, options, out idReport);
                return error == null ? null : error.Print();
            }

            // An LP of one export step (LP designer: Add step → EPs, Save).
            public string MakeLP(string lpName, string epName)
            {
                var lines = new LPLineSet();
                lines.Add(new LPLineEP("Sample", epName, IdReport(epName)));
                MyError error = LPManager.SaveLP(lpName, lines, null, null, false, new List<LPVariableSet>());
                return error == null ? null : error.Print();
            }

            // A dashboard of one dashlet, the LP related (dashboard details page).
            public string MakeDashboard(string name, string lpName)
            {
                var options = new DashboardOptions(name, null, null, 1, name + " of the sample", System.Drawing.Color.SteelBlue, null, false, true);
                options.dashletOptionsList.Add(new DashletOptions(name + "Dashlet", name + " summary", "/UserData/" + Current.user.UserName + "/" + name + ".png",
                    new List<string> { "/UserData/" + Current.user.UserName + "/reports/" + name + ".html" }));
                options.relatedLPs.Add(lpName);
                MyError error = DashboardManager.CreateDashboard(options, Current.user.UserName);
                return error == null ? null : error.Print();
            }

            // Export as the Export* pages do (their ExportWorking page calls these), into the user's folder.
            public string Export(string kind, string[] names, string file)
            {
                string folder = exportFolder = "/UserData/" + Current.user.UserName;
                var progress = new ExportProgress(null);
                MyError error = null;
                if (kind == "ep")
                    error = EPExportManager.ExportEPs(new EPExportSettings(names.Select(IdReport).ToList(), folder, file), progress);
                else if (kind == "lp")
                    error = LPExportManager.ExportLPs(new LPExportSettings(names.ToList(), folder, file), progress);
                else if (kind == "dash")
                    error = DashExportManager.ExportDashboards(new DashExportSettings(names.ToList(), folder, file), progress);
                else
                    return UserExportManager.ExportUsers(new UserExportSettings(names.Where(n => !n.StartsWith("@")).ToList(),
                        names.Where(n => n.StartsWith("@")).Select(n => n.Substring(1)).ToList(), folder, file));
                return error == null ? null : error.Print();
            }

            string exportFolder;
            ImportSettings importSettings;
            UserImportSettings users;
            UserMapSettings userMap;

            // The import's first steps: the file (ImportUser/ImportEP/ImportLP/ImportDash), its users and user groups
            // (ImportUserStep2, none imported) and their mapping (ImportUserMapping: each to the given local user).
            public void Open(string file, string mapTo)
            {
                importSettings = ImportSettings.CreateForNonDict(eXPorter2Configuration.FolderManager.GetAbsolutePath(exportFolder + "/" + file), true);
                users = UserImportManager.LoadImportSettings(importSettings);
                users.userItems.ForEach(u => u.selectedForImport = false);
                users.usergroupItems.ForEach(g => g.selectedForImport = false);
                userMap = new UserMapSettings(users);
                foreach (string user in userMap.userMap.Keys.ToList())
                    userMap.userMap[user] = mapTo;
            }

            // Users: those of the file imported under new names (ImportUserStep2), as Importing imports them.
            public string ImportUsers(string suffix)
            {
                users.userItems.ForEach(u => { u.selectedForImport = true; u.newUserName += suffix; });
                users.usergroupItems.ForEach(g => { g.selectedForImport = true; g.newUsergroupName += suffix; });
                UserImportManager.ImportUsers(users, new ImportProgress(null, users));
                return string.Join(",", users.userItems.Select(u => u.newUserName + ":" + (CManagerUsers.GetUser(u.newUserName) == null ? "-" :
                    CManagerUsers.GetUser(u.newUserName).UsergroupName) + (u.error == null ? "" : u.error.Msg)));
            }

            // The EP wizard's steps for the EPs of the file (EPs ticked, their dictionary as a new one of the same DSN,
            // each EP created, its variables as ImportEPStep3 selects them and created), then Importing.
            EPImportSettings ChooseEPs(EPImportSettings eps, string newDictName, IEnumerable<EPImportItem> items)
            {
                foreach (DictImportItem dict in eps.dictImportSettings.items)
                {
                    dict.newDictName = newDictName;
                    dict.newDSNName = dict.xdiDictImport.dsn;
                    dict.updateExistingDict = false;
                }
                foreach (EPImportItem ep in items)
                {
                    ep.selectionState = EPImportItem.ESel.selected;
                    ep.action = EReportItemImportAction.create;
                    ep.newEPName = ep.xepEPImport.epName;
                    eps.dictImportSettings.GetDictItem(ep.xepEPImport.xepReport.dictName, true).selectedForImport_first = true;
                }
                eXPorter2WebApplication.ImportEPStep3Ctrl.SelectVariables(eps, userMap);
                foreach (VariableImportItem variable in eps.variableImportsSettings.GetSelectedItems())
                    variable.action = EVarImportAction.Create;
                return eps;
            }

            public string ImportEPs(string newDictName)
            {
                EPImportSettings eps = EPImportManager.LoadImportSettings(importSettings);
                ChooseEPs(eps, newDictName, eps.epImportsItems);
                var result = EPImportManager.ImportEPs(eps, users, userMap, new ImportProgress(null, users, eps), false, true);
                return result + ": " + Reports(newDictName) + "; " + string.Join(",", eps.variableImportsSettings.GetSelectedItems().Select(v => v.newVariableName + "/" + v.newOwner));
            }

            // The LP wizard: the LPs ticked and created under new names, with the EPs they run (ImportLPStep2), then the
            // EP steps and Importing.
            public string ImportLPs(string suffix, string newDictName)
            {
                LPImportSettings lps = LPImportManager.LoadImportSettings(importSettings);
                foreach (LPImportItem lp in lps.lpImportsItems)
                {
                    lp.action = ELPImportAction.create;
                    lp.newLPName = lp.xlpLPImport.lpName + suffix;
                }
                lps.epImportSettings.DeselectAll();
                ChooseEPs(lps.epImportSettings, newDictName, lps.lpImportsItems.SelectMany(lp => lp.GetDependentEPs()
                    .SelectMany(d => d.Value.Select(ep => lps.epImportSettings.GetEPItem(ep, d.Key, true)))).Distinct().ToList());
                var result = LPImportManager.ImportLPs(lps, users, userMap, new ImportProgress(null, users, lps), false, true);
                return result + ": " + string.Join(",", lps.lpImportsItems.Select(lp => lp.newLPName + ">" + string.Join("+",
                    Lines(lp.newLPName))));
            }

            // The dashboard wizard's path that keeps the LPs here (ImportLPStep2: use the existing ones), then Importing.
            public string ImportDashboardsOnExistingLPs(string suffix)
            {
                DashImportSettings dashes = DashImportManager.LoadImportSettings(importSettings);
                foreach (DashImportItem dash in dashes.dashImportsItems)
                {
                    dash.action = EDashboardImportAction.CreateNewDash;
                    dash.newDashName = dash.xdaDashImport.dashboardName + suffix;
                }
                dashes.lpImportSettings.epImportSettings.DeselectAll();
                dashes.lpImportSettings.epImportSettings.dictImportSettings.DeselectAll(DictImportSettings.ESelectionMode.all);
                foreach (LPImportItem lp in dashes.lpImportSettings.lpImportsItems)
                {
                    lp.action = ELPImportAction.useExisting;
                    lp.newLPName = lp.xlpLPImport.lpName;
                }
                var result = DashImportManager.ImportDashboards(dashes, users, userMap, importSettings.tmpDir, new ImportProgress(null, users, dashes), false, true);
                return result + ": " + string.Join(",", dashes.dashImportsItems.Select(d => d.newDashName + ">" +
                    string.Join("+", CManagerDashboard.GetRelatedLPs(d.newDashName) ?? new List<string>()) + (d.error == null ? "" : " " + d.error.Msg)));
            }

            // What the import wizards' first steps make of a file: the error shown, or the objects each kind finds.
            public string Load(string file)
            {
                try
                {
                    Open(file, null);
                    return string.Format("{0} users, {1} EPs, {2} LPs, {3} dashboards", users.userItems.Count,
                        EPImportManager.LoadImportSettings(importSettings).epImportsItems.Count, LPImportManager.LoadImportSettings(importSettings).lpImportsItems.Count,
                        DashImportManager.LoadImportSettings(importSettings).dashImportsItems.Count);
                }
                catch (Exception e)
                {
                    return e.Message;
                }
            }

            // The EPs of a dictionary with their owners, as the EP list shows them.
            public string Reports(string dictName)
            {
                return string.Join(",", CManagerReport.GetWholeEPList().Where(r => r.DictName == dictName).OrderBy(r => r.EPName).Select(r => r.EPName + "/" + r.Owner));
            }

            public void WriteFile(string file, string text)
            {
                exportFolder = "/UserData/" + Current.user.UserName;
                File.WriteAllText(eXPorter2Configuration.FolderManager.GetAbsolutePath(exportFolder + "/" + file), text);
            }

            static IEnumerable<string> Lines(string lpName)
            {
                LPLineSet lines = LPLineSet.Create(lpName, true);
                return Enumerable.Range(0, lines.Count).Select(i => lines.GetLine(i)).OfType<LPLineEP>().Select(line => line.dictName + "." + line.epName);
            }

            public int IdReport(string epName)
            {
                return CManagerReport.GetWholeEPList().Single(r => r.EPName == epName).IDReport;
            }
        }
    }
}
