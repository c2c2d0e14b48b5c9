using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication;
using eXPorter2WebApplication.ExtDecimalFix;
using eXPorter2Worker;
using Xunit;

namespace eXPorter2.Tests
{
    // Dictionaries over the sample data source (tests/services.sh: PostgreSQL exporter2_sample, customers and
    // orders, entered as the System DSN exporter2_sample), kept in a repository made from the install script.
    public class DictionaryTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";
        const string PgUser = "exporter2", PgPassword = "exporter2";

        // The save page's check of the name (its custom validator), on the page of the request.
        class SaveProbe : SaveDictionaryCtrl
        {
            public bool NameValid(string name)
            {
                var page = new SaveDictionary();
                Page = page;
                AppRelativeVirtualPath = "~/admin/SaveDictionaryExpCtrl.ascx";
                TextBoxName = new eXPorter2Controls.eTextBox { Text = name };
                ButtonFinish = new Button { Page = page };
                var args = new ServerValidateEventArgs(name, true);
                try
                {
                    CustomValidator1_ServerValidate(null, args);
                }
                catch (System.Resources.MissingManifestResourceException)
                {
                    // A refused name's message is read from the page's local resources, which System.Web compiles
                    // only in a host; IsValid is set before it is read.
                }
                return args.IsValid;
            }
        }

        // Runs in an AppDomain of its own with the application's path set and a request (see WebStartTests).
        public class Site : MarshalByRefObject
        {
            public static Site Create(string db)
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                var domain = AppDomain.CreateDomain("dictionaries", null, setup);
                domain.SetData(".appPath", eXPorter2Configuration.FolderManager.GetAppDirectory());
                domain.SetData(".appVPath", "/");
                var site = (Site)domain.CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(db == null ? null : Server + "Initial Catalog=" + db);
                return site;
            }

            public void Open(string connectionString)
            {
                if (connectionString != null)
                {
                    TestServer.Repository(connectionString);
                }
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/admin/SelectTables.aspx", ""), new HttpResponse(TextWriter.Null));
                SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(
                    "dict", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                    HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            }

            // The wizard's steps, as the pages call the logic: tables and views of the DSN (SelectTables), every
            // column of the two tables (SelectColumns), a computed field, a criterion, the relation by hand, save.
            public string CreateSampleDictionary(string name)
            {
                MyError error;
                AnyDB anyDB = CDBManager.TestConnection("exporter2_sample", "PostgreSQL", PgUser, PgPassword, out error);
                if (anyDB == null)
                    return error.Msg;
                var tables = eXPorter2Logic.exportImport.DictImportManager.GetTablesViews("exporter2_sample", PgUser, PgPassword, anyDB, null, out error);
                var columns = new Dictionary<string, dsViewDict.SysColumnsDataTable>();
                foreach (dsViewDict.SysTablesViewsRow t in tables.Where(t => t.name == "customers" || t.name == "orders"))
                {
                    t.ARTchecked = true;
                    columns[t.ARTname] = eXPorter2Logic.exportImport.DictImportManager.GetColumns("exporter2_sample", PgUser, PgPassword, t.owner, t.name, null, anyDB, true);
                }

                var cfs = new dsViewDict.ViewCFsDataTable();
                var cf = cfs.NewViewCFsRow();
                cf.TableSchema = "public"; cf.TableName = "orders"; cf.TableDescription = "orders";
                cf.ColumnName = "amount"; cf.ColumnDescription = "amount";
                cf.CFOperation = (short)EDictCFOperation.multiply; cf.CFValue = 1.2;
                cfs.AddViewCFsRow(cf);

                var criterias = new dsViewDict.ViewCriteriasDataTable();
                var crit = criterias.NewViewCriteriasRow();
                crit.TableSchema = "public"; crit.TableName = "customers"; crit.TableDescription = "customers";
                crit.ColumnName = "country"; crit.ColumnDescription = "country";
                crit.CriteriaType = (short)ECriteriaType.equals; crit.ValueSingle = "UK"; crit.ApplyToAllTables = false; crit.Sequence = 0;
                DictUtils.SetArtCriteriaColumns(crit);
                criterias.AddViewCriteriasRow(crit);

                var relation = new CRelation(ERelationType.Inner, "public", "customers", "customers", "public", "orders", "orders", anyDB.supportsDictSchema);
                relation.RelationDetails.Add(new CRelationDetails(EOperator.Equal, "customer_id", "customer_id", "customer_id", "customer_id"));

                error = DictionaryOperations.CreateDictionary(name, "SysAdmin", "exporter2_sample", PgUser, CryptUtil.Encrypt(PgPassword), "PostgreSQL",
                    tables, columns, criterias, new List<CRelation> { relation }, cfs, "SysAdmin");
                return error == null ? null : error.Print();
            }

            // Save dictionary at the end of the update wizard of dictName (its query): whether the name typed passes.
            public bool UpdateNameValid(string dictName, string name)
            {
                HttpContext context = HttpContext.Current;
                HttpContext.Current = new HttpContext(new System.Web.Hosting.SimpleWorkerRequest("admin/SaveDictionary.aspx",
                    "cmd=update&dictName=" + dictName + "&dsnName=exporter2_sample&driverName=PostgreSQL", TextWriter.Null));
                try
                {
                    return new SaveProbe().NameValid(name);
                }
                finally
                {
                    HttpContext.Current = context;
                }
            }

            // What opening the dictionary again shows: its tables, relations, computed fields and criteria.
            public string Describe(string name)
            {
                var dict = CManagerDicts.GetDictionary(name);
                var relations = CManagerDictRelations.GetViewDictRelations(name, true);
                var cfs = CManagerDictColumns.GetViewDictCFs(name);
                var criterias = CManagerDictColumns.GetViewDictColumnCriterias(name);
                return string.Format("{0} {1}; {2}; {3}; {4}", dict.DSN, dict.DriverName,
                    string.Join(",", relations.Select(r => r.PrimaryTableName + "-" + r.SecondaryTableName + ":" + string.Join("+", r.RelationDetails.Select(d => d.PrimaryColumnName + "=" + d.SecondaryColumnName)))),
                    string.Join(",", cfs.Select(c => c.TableName + "." + c.ColumnName + " op" + c.CFOperation + " " + c.CFValue)),
                    string.Join(",", criterias.Select(c => c.ColumnName + " type" + c.CriteriaType + " " + c.ValueSingle)));
            }

            public string LoginError(string dsnName, string driverName, string password)
            {
                MyError error;
                AnyDB anyDB = CDBManager.TestConnection(dsnName, driverName, PgUser, password, out error);
                return anyDB == null ? error.Msg : null;
            }

            // SelectTables' table list, as the page's grid asks it.
            public string TablesError(string dsnName, string driverName, string user, string password)
            {
                MyError error;
                AnyDB anyDB = CDBManager.TestConnection(dsnName, driverName, user, password, out error);
                if (anyDB == null)
                    return "login: " + error.Msg;
                var tables = eXPorter2Logic.exportImport.DictImportManager.GetTablesViews(dsnName, user, password, anyDB, null, out error);
                return tables == null ? error.Msg : null;
            }

            // SelectTables' Next keeps a relation only while both its tables stay ticked.
            public bool[] RelationValidWithOrders(bool ordersTicked)
            {
                MyError error;
                AnyDB anyDB = CDBManager.TestConnection("exporter2_sample", "PostgreSQL", PgUser, PgPassword, out error);
                var tables = eXPorter2Logic.exportImport.DictImportManager.GetTablesViews("exporter2_sample", PgUser, PgPassword, anyDB, null, out error);
                foreach (dsViewDict.SysTablesViewsRow t in tables)
                    t.ARTchecked = t.name == "customers" || (t.name == "orders" && ordersTicked);
                var customers = eXPorter2Logic.exportImport.DictImportManager.GetColumns("exporter2_sample", PgUser, PgPassword, "public", "customers", null, anyDB, true);
                var orders = eXPorter2Logic.exportImport.DictImportManager.GetColumns("exporter2_sample", PgUser, PgPassword, "public", "orders", null, anyDB, true);
                var relation = new CRelation(ERelationType.Inner, "public", "customers", "customers", "public", "orders", "orders", true);
                relation.RelationDetails.Add(new CRelationDetails(EOperator.Equal, "customer_id", "customer_id", "customer_id", "customer_id"));
                var dangling = new CRelation(ERelationType.Inner, "public", "customers", "customers", "public", "orders", "orders", true);
                dangling.RelationDetails.Add(new CRelationDetails(EOperator.Equal, "customer_id", "customer_id", "no_such_column", "no_such_column"));
                return new[] { DictUtils.IsRelationValid(relation, tables, customers, orders), DictUtils.IsRelationValid(dangling, tables, customers, orders) };
            }

            // Table enquiry (the EPs using a dictionary table) and the dependencies that keep the dictionary from deletion.
            public string EPsUsing(string dictName, string tableName)
            {
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.dsViewReportTableAdapters.TableInquiryTableAdapter>())
                    return string.Join(",", adapter.GetDataForEPs(dictName, "public", tableName).Select(r => r.Name + "/" + r.Owner));
            }

            public string DeleteDependencies(string dictName)
            {
                DictDependencies deps = DictionaryOperations.CanDeleteDict(dictName);
                return deps == null ? null : string.Join("; ", deps.Messages);
            }

            // The decimal fix's reading of the data dictionary (F9801 prefixes, F9210 decimals) through the AS400
            // driver over the ODBC DSN: one factor for each numeric column that the dictionary knows.
            public double?[] DivisionFactors(string schema, params string[] tableColumns)
            {
                AnyDB as400 = DriverManager.Instance.GetDriverByName("AS400").anyDB;
                ODBCItem dsn = CDBManager.GetDSNByName("exporter2_odbc", as400);
                var items = tableColumns.Select(tc => new DecimalFixItem("", tc.Split('.')[0], tc.Split('.')[1])).ToList();
                new Worker(as400, dsn, schema, PgUser, PgPassword).FillDivisionFactors(items);
                return items.Select(i => i.divisionFactor).ToArray();
            }
        }

        [Fact]
        public void ADictionaryOverTheSampleKeepsItsTablesRelationComputedFieldAndCriterion()
        {
            string db = WebStartTests.Repository("dictionaries");
            try
            {
                var site = Site.Create(db);
                Assert.Null(site.CreateSampleDictionary("sample"));
                Assert.Equal("exporter2_sample PostgreSQL; customers-orders:customer_id=customer_id; orders.amount op" + (int)EDictCFOperation.multiply + " 1.2; country type" + (int)ECriteriaType.equals + " UK",
                    site.Describe("sample"));
                // A second dictionary of the same name is refused.
                Assert.NotNull(site.CreateSampleDictionary("sample"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AnUpdateMayKeepTheDictionarysOwnNameButNotTakeTheNameOfAnotherDictionaryOrAKeyword()
        {
            string db = WebStartTests.Repository("dictionaries");
            try
            {
                var site = Site.Create(db);
                Assert.Null(site.CreateSampleDictionary("sales"));
                Assert.Null(site.CreateSampleDictionary("orders"));
                Assert.True(site.UpdateNameValid("sales", "sales"));
                Assert.True(site.UpdateNameValid("sales", "Sales"));
                Assert.True(site.UpdateNameValid("sales", "sales_uk"));
                Assert.False(site.UpdateNameValid("sales", "orders"));
                Assert.False(site.UpdateNameValid("sales", "*Computed"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AnEPOverATableShowsInTheTableEnquiryAndKeepsTheDictionaryFromDeletion()
        {
            string db = WebStartTests.Repository("dictionaries");
            try
            {
                var site = Site.Create(db);
                Assert.Null(site.CreateSampleDictionary("sample"));
                Assert.Equal("", site.EPsUsing("sample", "customers"));
                Assert.Null(site.DeleteDependencies("sample"));
                // An EP over customers, as the EP designer's save leaves it.
                using (var conn = new SqlConnection(Server + "Initial Catalog=" + db))
                {
                    conn.Open();
                    Func<string, SqlCommand> sql = text =>
                    {
                        var c = new SqlCommand(text, conn);
                        c.Parameters.AddWithValue("@dict", "sample");
                        c.Parameters.AddWithValue("@user", "SysAdmin");
                        return c;
                    };
                    sql("INSERT INTO Report (DictName, CreatorName, DateCreated) VALUES (@dict, @user, GETDATE())").ExecuteNonQuery();
                    var id = sql("SELECT IDReport FROM Report WHERE DictName = @dict").ExecuteScalar();
                    foreach (var text in new[] { "INSERT INTO EP (IDReport, EPName, SimpleTimePeriod) VALUES (@id, 'orders_by_customer', 0)",
                        "INSERT INTO OwnershipEP (EPIDReport, UserName) VALUES (@id, @user)",
                        "INSERT INTO ReportTable (IDReport, IDDictTable, Sequence) SELECT @id, IDDictTable, 0 FROM DictTable WHERE DictName = @dict AND TableName = 'customers'" })
                    {
                        var c = sql(text);
                        c.Parameters.AddWithValue("@id", id);
                        c.ExecuteNonQuery();
                    }
                }
                Assert.Equal("orders_by_customer/SysAdmin", site.EPsUsing("sample", "customers"));
                Assert.Equal("", site.EPsUsing("sample", "orders"));
                Assert.Contains("orders_by_customer", site.DeleteDependencies("sample"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void LoginsRelationsAndTableListsFailAsTheCodeSays()
        {
            var site = Site.Create(null);
            // A wrong password gives the driver's own error.
            Assert.Contains("password authentication failed", site.LoginError("exporter2_sample", "PostgreSQL", "wrong"));
            Assert.Null(site.LoginError("exporter2_sample", "PostgreSQL", PgPassword));
            // Unticking a table that a relation uses, or a column it joins on, leaves the relation invalid.
            Assert.Equal(new[] { true, false }, site.RelationValidWithOrders(true));
            Assert.Equal(new[] { false, false }, site.RelationValidWithOrders(false));
            // The MySQL driver lists tables through OdbcConnection.GetSchema, which Mono's System.Data lacks.
            string error = site.TablesError("exporter2_mysql", "MySQL", "exporter2", "exporter2");
            Assert.NotNull(error);
            Assert.DoesNotContain("login:", error);
        }

        [Fact]
        public void TheDecimalFixDividesEachColumnTheDataDictionaryGivesDecimals()
        {
            const string schema = "dictionaries_jde";
            using (var conn = new OdbcConnection("DSN=exporter2_odbc;UID=" + PgUser + ";PWD=" + PgPassword))
            {
                conn.Open();
                new OdbcCommand("DROP SCHEMA IF EXISTS " + schema + " CASCADE; CREATE SCHEMA " + schema + ";" +
                    "CREATE TABLE " + schema + ".F9801 (SIPFX char(2), SIBASE char(8)); INSERT INTO " + schema + ".F9801 VALUES ('SD', 'F4211');" +
                    "CREATE TABLE " + schema + ".F9210 (FRDTAI char(10), FRCDEC char(3)); INSERT INTO " + schema + ".F9210 VALUES ('UPRC', '4'), ('QTY', '0');", conn).ExecuteNonQuery();
            }
            var site = Site.Create(null);
            // The table's prefix and the data item make the column's name; a column the dictionary lacks is left alone.
            Assert.Equal(new double?[] { 10000, 1, null, null }, site.DivisionFactors(schema, "F4211.SDUPRC", "F4211.SDQTY", "F4211.SDLITM", "F0101.ABAN8"));
        }
    }
}
