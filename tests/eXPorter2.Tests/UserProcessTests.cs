using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.fileManager;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    // User processes (programs an LP step runs) as the process pages define them, in an LP whose EP asks a runtime
    // variable, run by a plain user it is assigned to; and that user's files as the file manager's handlers reach
    // them (FileSystemProvider), in a repository made from the install script over the sample data source
    // (tests/services.sh: PostgreSQL exporter2_sample).
    public class UserProcessTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";
        const string Designer = "updesigner", Plain = "upuser", LP = "Customers of a country";

        // Runs in an AppDomain of its own, in a request with a session (the file manager keeps its entries there).
        public class Site : MarshalByRefObject
        {
            const string PgUser = "exporter2", PgPassword = "exporter2";

            public static Site Create(string db)
            {
                string app = TestServer.AppFolder();
                var domain = AppDomain.CreateDomain("userprocess", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
                domain.SetData(".appPath", app);
                domain.SetData(".appVPath", "/");
                var site = (Site)domain.CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(Server + "Initial Catalog=" + db);
                return site;
            }

            // The repository's connection string where the typed DataSets and the LINQ contexts read it, once
            // System.Web answers the configuration (see DashboardTests.Site.Open).
            public void Open(string connectionString)
            {
                HttpContext.GetGlobalResourceObject("WebResources", "NoFileFound");
                TestServer.WebConfiguration(connectionString);
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/userProcess/LPList.aspx", ""), new HttpResponse(TextWriter.Null));
                SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(
                    "userprocess", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                    HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                HttpContext.Current.Session.SetData(new SessionData()); // Global.asax' Session_Start
            }

            // SysAdmin's Maintain Users: a designer (EP designer and user) and a plain user (user role, medium type).
            public void AddUsers()
            {
                UserManager.AddUser(Designer, "Designer", CryptUtil.Encrypt("pw"), false, true, true, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, false, true);
                UserManager.AddUser(Plain, "Plain user", CryptUtil.Encrypt("pw"), false, false, true, false, false, false, false, false, false, false, false,
                    EUserType.medium, null, null, null, false, true);
            }

            // The designer's EP "customers" over the sample's customers whose country is the runtime variable
            // Country, exported as CSV into folder (the EP designer's pages: AddTablesViews, columns, criteria, SaveEP).
            public int MakeEP(string folder)
            {
                Current.user = User.Construct(Designer);
                MyError error;
                var anyDB = eXPorter2Worker.CDBManager.TestConnection("exporter2_sample", "PostgreSQL", PgUser, PgPassword, out error);
                var tables = eXPorter2Logic.exportImport.DictImportManager.GetTablesViews("exporter2_sample", PgUser, PgPassword, anyDB, null, out error);
                var columns = new Dictionary<string, dsViewDict.SysColumnsDataTable>();
                foreach (dsViewDict.SysTablesViewsRow t in tables.Where(t => t.name == "customers"))
                {
                    t.ARTchecked = true;
                    columns[t.ARTname] = eXPorter2Logic.exportImport.DictImportManager.GetColumns("exporter2_sample", PgUser, PgPassword, t.owner, t.name, null, anyDB, true);
                }
                error = DictionaryOperations.CreateDictionary("Sample", Designer, "exporter2_sample", PgUser, CryptUtil.Encrypt(PgPassword), "PostgreSQL",
                    tables, columns, new dsViewDict.ViewCriteriasDataTable(), new List<CRelation>(), new dsViewDict.ViewCFsDataTable(), Designer);
                Assert.Null(error);
                int idCountry = CVariableManager_User.AddRuntimeVariable("Country", Designer, "Country of the customers", EColumnType.text, new[] { "DE", "FR", "UK" });

                Current.anyDB = anyDB;
                DesignerParamsManager.SetParams(null, EReport.EP, "Sample");
                var items = CReportItemManager.GetReportItems();
                var added = new List<dsViewReport.ViewReportItemRow>();
                foreach (dsViewReport.ViewReportItemRow dictItem in CManagerReportItems.GetReportItemsByDictName("Sample"))
                {
                    var item = CReportItemManager.AddNewReportItem(items, false, dictItem.IDItem, dictItem.Name, null, dictItem.Name);
                    item.TableSchema = dictItem.TableSchema;
                    added.Add(item);
                }
                DesignerManager.SetReportTablesDescriptions(items);
                CReportItemManager.SetReportItems(items);
                foreach (var item in added)
                    foreach (var column in CReportColumnsManager.GetReportItemColumns(item))
                        CReportColumnsManager.SelectColumn(column);
                ReportCriteriaManager.Criterias.Add(new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("customers", "country"),
                    EContinuation.and, 0, 0, ECriteriaType.equals, "Country", idCountry, EVariableType.runtime));
                var options = new EPExportOptions(new TrimCaseSettings(false, false, false, false));
                options.epName = "customers";
                options.csvOptions = new EPCsvExportOptions(folder, "customers.csv", true, ";", null);
                options.currentExportType = EPExportOptions.EExportType.csv;
                var xml = DesignerManager.BuildReportXml(SqlSubstConf.CreateForSaving(), options, false);
                int? idReport;
                error = ReportOperations.CreateEP(new eXPorter2Logic.exportImport.ReportCreationData("Sample", Designer, DateTime.Now, null, null, xml.reportXml.xmlDoc.OuterXml,
                    xml.reportXmlForUseInUserQuery_outerXml, xml.reportXmlForDrilldown_outerXml, items, CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
                    ReportCriteriaManager.Criterias, null, false, options.trimCaseSettings, false), Designer, "customers", null, options, out idReport);
                Assert.Null(error);
                return idReport.Value;
            }

            // EditProcess' OK for a program: its name, file and parameters (name, browse for a file, filter, default,
            // required) as the parameter grid holds them. Returns its error, null when saved.
            public string AddProcess(string name, string program)
            {
                var parameters = new List<CProcessParam> { new CProcessParam("Options", false, "", "-kf", false), new CProcessParam("File", true, "*.csv", "", true) };
                MyError error = CManagerProcesses.AddProcessExe(name, program, parameters, Designer);
                return error == null ? null : error.Msg;
            }

            // The LP designer: a step exporting the EP, then a step running the process on the exported file (its
            // "File" parameter chosen in ChooseAnyFile, the others as their text boxes show their defaults); saved,
            // then given to the plain user (SecurityLPUser's OK).
            public string SaveLPForThePlainUser(int idReport, string file)
            {
                var process = CManagerProcesses.GetProcesses().Single(p => p.Name == "Compress file");
                var parameters = LPLineProcessParam.CreateList(CManagerProcesses.GetLPProcessParams(process.IDProcess));
                foreach (var p in parameters)
                    p.data.value = p.data.name == "File" ? file : p.data.defaultValue;
                var lines = new LPLineSet();
                lines.Add(new LPLineEP("Sample", "customers", idReport));
                lines.Add(new LPLineProcessCustom(process.IDProcess, null, new ParamStateCustom(parameters)));
                MyError error = LPManager.SaveLP(LP, lines, "Customers of the country asked, compressed", null, false, new List<LPVariableSet>());
                if (error != null)
                    return error.Print();
                var lps = new List<string> { LP };
                CManagerLP.AssignLPsToUser(lps, Plain, LPDependencyManager.GetDependentEPDictPairs_User(lps, Plain), true);
                return null;
            }

            // Signed in as the plain user: the LP list (LPListCtrl), the runtime-variables step with the value
            // (RuntimeVariablesUserProcessCtrl, RuntimeVariableList) and the run (RunningLPCtrl.ActualExport);
            // returns the listed LPs and each step's outcome.
            public string[] RunAsThePlainUser(string country)
            {
                Current.user = User.Construct(Plain);
                var listed = CManagerLP.GetLPList(Plain).Select(r => r.LPName);
                LPLineSet lines = LPManager.OpenLP(LP, true);
                List<LPVariableSet> sets = LPManager.LoadLPVariableSetList(LP, lines, (int?)null);
                sets.Single().list.Single().singleValue = new SqlText(country);
                var steps = new LPExportManager(lines, sets, null, null, null, LP, null, null).ActualExport();
                return listed.Concat(steps.Select(r => r.GetType().Name)).ToArray();
            }

            // The User role's Settings (SettingsUserProcess, SettingsCtrl's OK): what the form gathers is saved for the
            // signed-in plain user; returns the settings read again as the next sign-in reads them.
            public string SaveSettings(int previewRows, string book, string sheet)
            {
                MyError error = User.SetSettings(Plain, new CUserSettings(previewRows, 200, book, sheet, false, false, false, false, new TrimCaseSettings(false, true, true, false)));
                CUserSettings saved = User.Construct(Plain).GetSettings();
                return error != null ? error.Print() : string.Join(" ", saved.maxPreviewRowsCount, saved.workbookName, saved.sheetName, saved.trimCaseSettings.trimColumns, saved.trimCaseSettings.criteriasCI);
            }

            // EditProcess' Delete: refused while an LP runs the process (the page then lists those LPs), else done.
            public string[] DeleteProcess(string name)
            {
                var process = CManagerProcesses.GetProcesses().Single(p => p.Name == name);
                if (CManagerProcesses.DeleteProcess(process.IDProcess) == null)
                    return null;
                return CManagerProcesses.GetLPsUsingProcess(process.IDProcess).Select(r => r.LPName).ToArray();
            }

            // The file manager of the signed-in user (FileManagerControl, JsonFSDirs, JsonFSContents, DownloadFile):
            // the folders at the root of its tree, the contents of folder, and a file's path from its entry id.
            public string[] Tree()
            {
                FileSystemProvider fs = FileSystemProvider.instance;
                int root = fs.GetFSEntryId(FileSystemProvider.absRootDir + Current.user.UserName + "\\");
                return fs.GetWholeDirTree(root).Where(n => n.level == 0).Select(n => n.name).ToArray();
            }

            public string[] Contents(string folder)
            {
                FileSystemProvider fs = FileSystemProvider.instance;
                int dir = fs.GetFSEntryId(FolderManager.GetAbsolutePath(folder));
                return fs.GetDirContents(dir, null, null).Select(n => n.name + " " + n.docType).OrderBy(s => s).ToArray();
            }

            public string Read(string folder, string name)
            {
                FileSystemProvider fs = FileSystemProvider.instance;
                int dir = fs.GetFSEntryId(FolderManager.GetAbsolutePath(folder));
                DirContentNode node = fs.GetDirContents(dir, new[] { name }, null).Single(n => n.name == name);
                return File.ReadAllText(fs.GetFSEntryById(node.fsEntryId));
            }

            // The toolbar's new folder and delete (CmdCreateDir, CmdDelete); returns the files that could not go.
            public string[] NewFolderAndDelete(string folder, string newFolder, string name)
            {
                FileSystemProvider fs = FileSystemProvider.instance;
                string dir = FolderManager.GetAbsolutePath(folder);
                fs.CreateDir(dir, newFolder);
                var nodes = fs.GetDirContents(fs.GetFSEntryId(dir), new[] { name }, null).Where(n => n.name == name).ToList();
                return fs.Delete(nodes).ToArray();
            }
        }

        [Fact]
        public void AUserProcessInAnLPRunsForThePlainUserItIsGivenToAndItsFilesAreListedReadAndDeleted()
        {
            string db = WebStartTests.Repository("userprocess");
            string shared = "/UserData/shared/upjob";
            try
            {
                var site = Site.Create(db);
                site.AddUsers();
                Directory.CreateDirectory(FolderManager.GetAbsolutePath(shared));
                int idReport = site.MakeEP(shared);
                Assert.Null(site.AddProcess("Compress file", "/bin/gzip"));
                Assert.Equal("The specified User Process name is already taken.", site.AddProcess("Compress file", "/bin/gzip"));
                Assert.Null(site.SaveLPForThePlainUser(idReport, shared + "/customers.csv"));

                Assert.Equal(new[] { LP, "CLPStepExportResult_Success", "CLPStepExportResult_Success" }, site.RunAsThePlainUser("DE"));
                Assert.Equal("50 PeteBook Data True True", site.SaveSettings(50, "PeteBook", "Data"));
                Assert.Equal(new[] { LP }, site.DeleteProcess("Compress file"));
                // The user's tree holds the user's own folder and the shared one, not the designer's.
                Assert.Equal(new[] { "shared", Plain }, site.Tree().OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "customers.csv CSV Document", "customers.csv.gz " }, site.Contents(shared));
                Assert.Contains("2;Beta GmbH;DE", site.Read(shared, "customers.csv"));
                Assert.DoesNotContain("UK", site.Read(shared, "customers.csv"));

                Assert.Empty(site.NewFolderAndDelete(shared, "kept", "customers.csv.gz"));
                Assert.Equal(new[] { "customers.csv CSV Document", "kept Folder" }, site.Contents(shared));
            }
            finally
            {
                WebStartTests.Drop(db);
                string dir = FolderManager.GetAbsolutePath(shared);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        // A name that leads out of its folder (new folder, rename, zip) gives FileSystemProvider's message, and
        // nothing is made outside.
        [Fact]
        public void ANameLeadingOutOfTheFolderIsRefusedWithTheCodesMessage()
        {
            string root = Path.Combine(Path.GetTempPath(), "upfs_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string user = Path.Combine(root, Plain);
            try
            {
                Directory.CreateDirectory(user);
                File.WriteAllText(Path.Combine(user, "a.csv"), "x");
                var fs = new FileSystemProvider();

                Assert.Equal("Invalid name '../other'.", Assert.Throws<Exception>(() => fs.CreateDir(user, "../other")).Message);
                Assert.Equal("Invalid name '../../a.csv'.", Assert.Throws<Exception>(() => fs.RenameFile(Path.Combine(user, "a.csv"), "../../a.csv")).Message);
                Assert.Equal(new[] { Plain }, Directory.GetFileSystemEntries(root).Select(Path.GetFileName).ToArray());

                fs.CreateDir(user, "reports");
                fs.RenameFile(Path.Combine(user, "a.csv"), "b.csv");
                Assert.Equal(new[] { "b.csv", "reports" }, Directory.GetFileSystemEntries(user).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
