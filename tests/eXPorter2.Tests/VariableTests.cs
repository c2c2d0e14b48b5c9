using System;
using System.Collections.Generic;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.sql;
using eXPorter2Logic.variables;
using Xunit;

namespace eXPorter2.Tests
{
    // Variables of a designer over the sample dictionary (see DictionaryTests), in a repository made from the
    // install script, as the variable pages (designer/VariableDetails, VariableDetailsAdv, VarSequence) and the
    // runtime-variables step call the logic.
    public class VariableTests : IDisposable
    {
        const string Owner = "vdesigner";

        // The values query of a column variable writes reportlog.txt under the application folder by the code's
        // backslash path, which Mono takes here as one name ("bin\UserData\...") beside the project; it goes, so
        // the project's globs still build.
        public void Dispose()
        {
            string project = System.IO.Path.GetFullPath(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../.."));
            foreach (string entry in System.IO.Directory.GetFileSystemEntries(project).Where(e => System.IO.Path.GetFileName(e).StartsWith("bin\\")))
            {
                if (System.IO.Directory.Exists(entry)) System.IO.Directory.Delete(entry, true);
                else System.IO.File.Delete(entry);
            }
        }

        public class Site : WebStartTests.Site
        {
            // VariableDetails' OK: a runtime variable with values typed by hand, one whose values come from a column
            // of the dictionary (its names as descriptions), and a predefined number.
            public void AddVariables()
            {
                Assert.Null(new DictionaryTests.Site().CreateSampleDictionary("sample"));
                // The designer works over the dictionary's driver, as opening it sets.
                Current.anyDB = eXPorter2Worker.DriverManager.Instance.GetDriverByName("PostgreSQL").anyDB;
                CVariableManager_User.AddRuntimeVariable("Country", Owner, "Country of the customer", EColumnType.text, new[] { "DE", "UK" }, Owner, DateTime.Now);
                CVariableManager_User.AddRuntimeVariable("Customer", Owner, "Customer", EColumnType.number,
                    new DBLocation("sample", "public", "customers", "customer_id", "name"), Owner, DateTime.Now);
                CVariableManager_User.AddPredefinedVariable("MinAmount", Owner, "Smallest amount", EColumnType.number, "100", Owner, DateTime.Now);
            }

            // The variable list: identifiers, and the value of a predefined one, as its grid shows them.
            public string List()
            {
                return string.Join("; ", ManagerVariables.GetUserVariables(Owner).Select(v => v.PrintIdentifier() + (v is CVariablePredefined ? " " + v.PrintValue() : "")));
            }

            // What the runtime-variables step offers for a variable (value - description, in the order of the descriptions).
            public string[] Offered(string name)
            {
                return ManagerVariables.GetRuntimeVar(name, Owner).ValuesToStringArray().displayArray;
            }

            // The value chosen on the runtime-variables step, as the report's SQL receives it.
            public string Chosen(string name, string value)
            {
                CVariableRuntime v = ManagerVariables.GetRuntimeVar(name, Owner);
                v.SelectedValues = new List<SqlDataType> { SqlDataType.CreateFromString(value, v.ColumnType) };
                return v.ToSqlSingleValue(SqlSubstConf.CreateForExecution(), true, null);
            }

            public string Today()
            {
                return ManagerVariables.GetSystemVariableByName("TODAY").ValueToString();
            }

            // The order the runtime-variables step asks in, with the sequence VarSequence saved (or none).
            public string[] AskedOrder(params string[] sequence)
            {
                var items = new[] { "Country", "Customer" }.Select(n => ManagerVariables.GetRuntimeVar(n, Owner))
                    .Select(v => new RunVarValueDataItem(v.IDVarRuntime, v.Name, false, false, false, v.ColumnType)).ToList();
                ManagerVariables.RunVarSequence = sequence.Length == 0 ? null : sequence.Select(n => ManagerVariables.GetRuntimeVar(n, Owner).IDVarRuntime).ToList();
                return ManagerVariables.SortVariables(items).Select(i => i.VariableName).ToArray();
            }

            // The predefined variables (their identifiers) that CVariableManager collects from an EP's user query.
            public string PredefinedInUserQuery(string userQuery)
            {
                var ids = new List<int>();
                CVariableManager.GetPredefinedVariablesFromUserQuery(ids, userQuery, Owner);
                return string.Join(", ", ids.Select(id => ManagerVariables.GetPredefinedVar(id).PrintIdentifier()));
            }

            // VariableDetails' name validator: is the name taken (runtime names by the owner's runtime variables,
            // predefined ones by the owner's predefined and the system variables)?
            public bool[] NameTaken(string runtimeName, string predefinedName)
            {
                return new[] { ManagerVariables.GetRuntimeVar(runtimeName, Owner) != null,
                    (ManagerVariables.GetPredefinedVar(predefinedName, Owner) ?? ManagerVariables.GetSystemVariableByName(predefinedName)) != null };
            }

            // VariableDetails' Delete while the open report has (or no longer has) a criterion comparing with it.
            public string Delete(string name, bool usedByTheReport)
            {
                var criterias = new List<ReportCriteria<IField>>();
                if (usedByTheReport)
                    criterias.Add(new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("customers", "country"), EContinuation.and, 0, 0,
                        ECriteriaType.equals, name, ManagerVariables.GetRuntimeVar(name, Owner).IDVarRuntime, EVariableType.Runtime));
                ReportCriteriaManager.Criterias = criterias;
                var refused = CVariableManager_User.RemoveVariable(Owner, name, EVariableType.Runtime);
                return refused != null ? refused.PrintForJS() : ManagerVariables.GetRuntimeVar(name, Owner) == null ? "deleted" : "kept";
            }

            // SaveEP of the designer's report over both tables comparing country with @COUNTRY, order_date with $TODAY
            // and amount with #MINAMOUNT (see DashboardTests.MakeSalesDashboard), then the LP designer's step on it.
            public string SaveReportAndAddItToAnLP()
            {
                UserManager.AddUser(Owner, "Variables", eXPorter2Utils.CryptUtil.Encrypt("pw"), false, true, true, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, true, true);
                Current.user = User.Construct(Owner);
                DesignerParamsManager.SetParams(null, EReport.EP, "sample");
                var added = TestServer.AddReportItems("sample");
                foreach (var item in added)
                    foreach (var column in CReportColumnsManager.GetReportItemColumns(item))
                        CReportColumnsManager.SelectColumn(column);
                ReportCriteriaManager.Criterias = new List<ReportCriteria<IField>> {
                    new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("customers", "country"), EContinuation.and, 0, 0, ECriteriaType.equals,
                        "Country", ManagerVariables.GetRuntimeVar("Country", Owner).IDVarRuntime, EVariableType.runtime),
                    new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("orders", "order_date"), EContinuation.and, 0, 0, ECriteriaType.isLessThanOrEqualTo,
                        "today", ManagerVariables.GetSystemVariableByName("today").IDVarPredefined, EVariableType.predefined),
                    new ReportCriteriaSingleVariable<IField>(new FieldBeingColumn("orders", "amount"), EContinuation.and, 0, 0, ECriteriaType.isGreaterThanOrEqualTo,
                        "MinAmount", ManagerVariables.GetPredefinedVar("MinAmount", Owner).IDVarPredefined, EVariableType.predefined) };
                var options = new EPExportOptions(new TrimCaseSettings(false, false, false, false));
                options.epName = "orders";
                options.htmlOptions = new EPHtmlExportOptions("/UserData/" + Owner + "/reports", "orders.html");
                var xml = DesignerManager.BuildReportXml(SqlSubstConf.CreateForSaving(), options, false);
                int? idReport;
                MyError error = ReportOperations.CreateEP(new eXPorter2Logic.exportImport.ReportCreationData("sample", Owner, DateTime.Now, null, null, xml.reportXml.xmlDoc.OuterXml,
                    xml.reportXmlForUseInUserQuery_outerXml, xml.reportXmlForDrilldown_outerXml, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
                    ReportCriteriaManager.Criterias, null, false, options.trimCaseSettings, false), Owner, "orders", null, options, out idReport);
                var lines = new eXPorter2Logic.lp.LPLineSet();
                lines.Add(new eXPorter2Logic.lp.LPLineEP("sample", "orders", idReport.Value));
                eXPorter2Logic.lp.LPManager.LPLines = lines;
                return error == null ? null : error.Print();
            }

            // The saved report's runtime-variables sequence saved (VarSequence), then the Ownership wizard's Save
            // handing the report to another EP designer: the sequence's variables (owner/name) afterwards.
            // (The LINQ contexts the wizard's Save reaches read the repository from the configuration: see ScheduleTests.)
            public string SequenceAfterOwnerChange(string newOwner)
            {
                TestServer.WebConfiguration((string)((System.Configuration.ApplicationSettingsBase)typeof(eXPorter2DataSets.TableAdapterBase).Assembly
                    .GetType("eXPorter2DataSets.Properties.Settings").GetProperty("Default").GetValue(null))["exporter2ConnectionString"]);
                int idReport = CManagerReport.GetEPDetails("sample", "orders").IDReport;
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.VariableSequenceTableAdapter>())
                    adapter.InsertQuery(idReport, ManagerVariables.GetRuntimeVar("Country", Owner).IDVarRuntime, 0);
                UserManager.AddUser(newOwner, "Heir", eXPorter2Utils.CryptUtil.Encrypt("pw"), false, true, true, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, true, true);
                MyError error = CManagerOwnership.SetOwnershipEPs(new Dictionary<int, string> { { idReport, newOwner } }, null, null);
                return error != null ? error.Print() : string.Join(", ", (ManagerVariables.GetVariableSequence("sample", "orders") ?? new List<int>())
                    .Select(id => ManagerVariables.GetRuntimeVar(id)).Select(v => v.Owner + "/" + v.Name));
            }

            // The LP designer's Predefined Variables: the variables of the LP's reports whose value may be edited.
            public string LPPredefinedVariables()
            {
                int storeIdx = eXPorter2WebApplication.PredefinedVariables.PrepareForRedirect();
                return string.Join("; ", eXPorter2Utils.DataStore<PreVarValueChanger>.GetFromStore(storeIdx).preVarFVMs.Select(p => p.nameDisplay + " " + p.value));
            }
        }

        [Fact]
        public void VariablesByHandFromAColumnAndPredefinedReachTheReportInTheirSequence()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                site.AddVariables();
                Assert.Equal("@COUNTRY; @CUSTOMER; #MINAMOUNT 100", site.List());
                Assert.Equal(new[] { "DE", "UK" }, site.Offered("Country"));
                Assert.Equal(new[] { "1 - Alpha Ltd", "2 - Beta GmbH", "4 - Delta Inc", "3 - Gamma SA" }, site.Offered("Customer"));
                Assert.Equal("'DE'", site.Chosen("Country", "DE"));
                Assert.Equal(new SqlDate(DateTime.Today).ToString(), site.Today());
                // By description unless a sequence was saved.
                Assert.Equal(new[] { "Country", "Customer" }, site.AskedOrder());
                Assert.Equal(new[] { "Customer", "Country" }, site.AskedOrder("Customer", "Country"));
                Assert.Equal("#MINAMOUNT, $TODAY", site.PredefinedInUserQuery("SELECT * FROM orders WHERE amount >= #MinAmount AND country = @Country AND order_date <= $Today"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ASavedReportKeepsItsVariableFromDeletionAndItsLPOffersItsOwnPredefinedVariables()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                site.AddVariables();
                Assert.Null(site.SaveReportAndAddItToAnLP());
                Assert.Equal("This variable cannot be removed, as it is used by criterias in the following reports:\r\n[EP] orders, Dictionary: sample", site.Delete("Country", false));
                // $TODAY has no value to edit: only the designer's #MINAMOUNT is offered.
                Assert.Equal("#MinAmount 100", site.LPPredefinedVariables());
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AReportHandedToANewOwnerKeepsItsVariableSequenceWithTheOwnersCopies()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                site.AddVariables();
                Assert.Null(site.SaveReportAndAddItToAnLP());
                Assert.Equal("vheir/Country", site.SequenceAfterOwnerChange("vheir"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ATakenNameOrAVariableInUseIsRefused()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                site.AddVariables();
                // Runtime names are compared ignoring case; a predefined one may not be a system variable's.
                Assert.Equal(new[] { true, true }, site.NameTaken("COUNTRY", "Today"));
                Assert.Equal(new[] { false, false }, site.NameTaken("Region", "MaxAmount"));
                Assert.Equal("This variable cannot be removed, as it is used by criterias in the current report.", site.Delete("Country", true));
                Assert.Equal("deleted", site.Delete("Country", false));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }
    }
}
