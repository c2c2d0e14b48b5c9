using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataSets;
using eXPorter2DataSources;
using eXPorter2Logic;
using eXPorter2Logic.lpExport;
using eXPorter2Logic.report;
using eXPorter2Logic.reportExport;
using eXPorter2Logic.sql;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using eXPorter2WebApplication;
using eXPorter2WebApplication.controls;
using eXPorter2Worker.reportExport;
using Xunit;

namespace eXPorter2.Tests
{
    // The EP designer and its exports over the sample data source (tests/services.sh: customers and orders), as the
    // designer pages call the logic, in a request of a designer on a repository made from the install script.
    public class ReportTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";

        public class Site : WebStartTests.Site
        {
            string user;

            // SaveEP's check of the name (its custom validator).
            class SaveEPProbe : SaveEPCtrl
            {
                public bool NameFree(string name)
                {
                    var args = new ServerValidateEventArgs(name, true);
                    CustomValidator1_ServerValidate(null, args);
                    return args.IsValid;
                }
            }

            // A designer signed in (as the application starts: its Excel settings, and the repository in the web
            // configuration, where Mono's System.Web reads it: see DashboardTests) and the dictionary Sales over the
            // sample's two tables and their relation (described as describe types them in the wizard).
            public string Prepare(string user, string db, Action<dsViewDict.SysTablesViewsRow, dsViewDict.SysColumnsDataTable> describe = null)
            {
                this.user = user;
                TestServer.WebConfiguration(Server + "Initial Catalog=" + db);
                eXPorter2Worker.reportExport.ExcelUtils.LoadExcelSettings();
                UserManager.AddUser(user, "Reports", CryptUtil.Encrypt("pw"), false, true, false, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, true, true);
                Current.user = User.Construct(user);
                MyError error;
                var anyDB = TestServer.SampleDictionary("Sales", user, out error, describe);
                Current.anyDB = anyDB;
                CVariableManager_User.AddPredefinedVariable("Region", user, "Region", EColumnType.text, "north", user, DateTime.Now);
                return error == null ? null : error.Print();
            }

            // A new EP: AddTablesViews (both tables, every column ticked, joined by the dictionary's relation unless
            // the Relations page removes it), all unticked but name, order_date and amount (or all), the criteria
            // panel (amount > 70, sorted by name then date) and Subtotals (the sum of amount for each name).
            public void Design(bool joined, bool tick)
            {
                EPDesignerCtrl.ClearAll();
                DesignerParamsManager.SetParams(null, EReport.none, "Sales");
                var added = TestServer.AddReportItems("Sales");
                // Relations: Remove all, OK.
                if (!joined)
                    RelationManager.SetRelations(new dsViewReport.ViewReportRelationDataTable());
                foreach (var item in added)
                    foreach (var column in CReportColumnsManager.GetReportItemColumns(item))
                        if (!tick || column.Name != "name" && column.Name != "order_date" && column.Name != "amount")
                            EPDesignerCtrl.UnselectColumn(column);
                if (!tick)
                    return;
                ReportCriteria_AdvManager.Criterias.Add(new ReportCriteriaSingleValue<IField>(new FieldBeingColumn("orders", "amount"),
                    EContinuation.and, 0, 0, ECriteriaType.isGreaterThan, SqlDataType.CreateFromString("70", EColumnType.Number)));
                int num = 0;
                foreach (SqlColumn column in CReportColumnsManager.Columns.Where(c => c.displayName == "customers.name" || c.displayName == "orders.order_date"))
                {
                    column.sortDirection = SortDirection.Ascending;
                    column.sortNum = num++;
                }
                new ReportCriteria_Columns().Apply();
                new ReportCriteria_Criteria().Apply();
                ReportCriteriaManager.ClearCriteriaPanel();
                foreach (var column in CReportColumnsManager.GetSubtotalsData_UsedInEP())
                    if (column.Name == "amount")
                        column.SubtotalFunction = -9;
                    else if (column.Name == "name")
                        column.SubtotalFunction = 1;
            }

            // A new EP over customers described as "Customers", its columns as "Customer no." and "Customer name", and
            // orders (joined on the first): those two and amount ticked, the customers before C, by number down and then amount.
            public void DesignOverDescribedColumns()
            {
                EPDesignerCtrl.ClearAll();
                DesignerParamsManager.SetParams(null, EReport.none, "Sales");
                foreach (var item in TestServer.AddReportItems("Sales"))
                    foreach (var column in CReportColumnsManager.GetReportItemColumns(item))
                        if (column.Description != "Customer no." && column.Description != "Customer name" && column.Description != "amount")
                            EPDesignerCtrl.UnselectColumn(column);
                ReportCriteria_AdvManager.Criterias.Add(new ReportCriteriaSingleValue<IField>(new FieldBeingColumn("Customers", "Customer name"),
                    EContinuation.and, 0, 0, ECriteriaType.isLessThan, SqlDataType.CreateFromString("C", EColumnType.Text)));
                foreach (SqlColumn column in CReportColumnsManager.Columns)
                    if (column.displayName == "Customers.Customer no." || column.displayName == "orders.amount")
                    {
                        column.sortDirection = column.displayName == "orders.amount" ? SortDirection.Ascending : SortDirection.Descending;
                        column.sortNum = column.displayName == "orders.amount" ? 1 : 0;
                    }
                new ReportCriteria_Columns().Apply();
                new ReportCriteria_Criteria().Apply();
                ReportCriteriaManager.ClearCriteriaPanel();
            }

            // The dictionary's criteria as its criterion page saves them, in this order (Sequence), each but the first joined
            // to the one before by its And/Or (AndOr): orders from March on; Or a UK customer's (columns of different tables).
            public void SaveDictCriteria()
            {
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds1TableAdapters.DictCriteriaTableAdapter>())
                {
                    adapter.InsertQuery("order_date", "Sales", "public", "orders", null, (short)ECriteriaType.range, null, "01/03/2026", "31/12/2026", null, false, 0);
                    adapter.InsertQuery("country", "Sales", "public", "customers", false, (short)ECriteriaType.equals, "UK", null, null, null, false, 1);
                }
                CManagerDictColumns.ClearViewCriteriasBuffer(true, "Sales");
            }

            // Preview (PreviewCtrl): the worker writes the preview workbook and gives it as HTML; its cells' texts.
            public string[] Preview()
            {
                var dict = CManagerDicts.GetDictionary("Sales");
                var options = new EPExportOptions(SaveEPCtrl.ExcelOptionsForPreview, Current.user.GetSettings().trimCaseSettings);
                var sqlSubstConf = SqlSubstConf.CreateForExecution();
                string userQuery = UserQuery.GetEPUserQuery();
                List<string> descriptions = null;
                ReportSql sql;
                if (userQuery != null)
                    sql = ReportSql.Create(CFormula.MakeFromText(userQuery, DesignerParamsManager.reportOwner), DesignerManager.Distinct, "Sales");
                else
                {
                    var xml = DesignerManager.BuildReportXml(sqlSubstConf, options, false);
                    sql = ReportSql.Create(xml.reportXml.xmlDoc, DesignerManager.Distinct, "Sales");
                    descriptions = xml.reportXmlBuilderResult.reportXmlBuilder.GetColumnDescriptions();
                }
                var shrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                string text = sql.GetSqlQuery(sqlSubstConf, null, shrinker);
                var subtotals = LPExportManager.ActualGetSubtotalsData_UsedInEP(shrinker);
                var info = Run(new WorkerThreadParams(dict.DSN, dict.Username, CryptUtil.Decrypt(dict.Password), text, null, null, descriptions, options,
                    userQuery == null, user, new EPExportConf(Current.anyDB, subtotals), true, null, null));
                return Regex.Matches(info.GetResultSet().html, @"<td[^>]*>(.*?)</td>", RegexOptions.Singleline)
                    .Cast<Match>().Select(m => HttpUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, "<[^>]+>", "")).Trim()).Where(c => c.Length > 0).ToArray();
            }

            static WorkerThreadInfo Run(WorkerThreadParams parameters)
            {
                var info = new WorkerThreadInfo(parameters);
                while (info.IsBusy() || info.GetResultSet() == null && info.GetFatalError() == null)
                    Thread.Sleep(100);
                if (info.GetFatalError() != null)
                    throw new Exception(info.GetFatalError().Print());
                return info;
            }

            // Modify SQL (ModifySqlCtrl): the SQL it shows, edited and kept as the EP's own query.
            public void ModifySql(string from, string to)
            {
                var sqlSubstConf = SqlSubstConf.CreateForModifySql();
                var xml = DesignerManager.BuildReportXml(sqlSubstConf, CExportReportManager.GetReportExportOptions(Current.user.GetSettings()), false);
                string sql = ReportSql.Create(xml.reportXmlForUseInUserQuery.xmlDoc, DesignerManager.Distinct, "Sales")
                    .GetSqlQuery(sqlSubstConf, null, new SqlShrinker(Current.anyDB.sqlShrinkerConfig));
                UserQuery.SetEPUserQuery(HttpUtility.HtmlDecode(sql).Replace(from, to));
            }

            // SaveEP: the name's check, then the EP as SaveEPCtrl.ActualSaveAsEP saves it; the builder's result or
            // the error.
            public string Save(string name, string outDb)
            {
                if (!new SaveEPProbe().NameFree(name))
                    return "name taken";
                EPExportOptions options = Options(outDb);
                options.epName = name;
                var xml = DesignerManager.BuildReportXml(SqlSubstConf.CreateForSaving(), options, false);
                if (xml.reportXml == null)
                    return xml.reportXmlBuilderResult.result.ToString();
                MyError error = ReportOperations.CreateEP("Sales", user, user, name, xml.reportXml.xmlDoc.OuterXml, xml.reportXmlForUseInUserQuery_outerXml,
                    xml.reportXmlForDrilldown_outerXml, CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(),
                    ReportCriteriaManager.Criterias, null, DesignerManager.Distinct, options.trimCaseSettings, UserQuery.GetEPUserQuery(), options);
                return error == null ? null : error.Print();
            }

            // The options SaveEP's type controls give: CSV (with a copy named by the predefined variable Region),
            // text, XML, HTML, Excel and a table on the SQL Server stand-in (when a database is given).
            EPExportOptions Options(string outDb)
            {
                string folder = "/UserData/" + user;
                var options = new EPExportOptions(Current.user.GetSettings().trimCaseSettings);
                options.csvOptions = new EPCsvExportOptions(folder, "sales", true, ",", "sales_[#REGION]");
                options.textOptions = new EPTextExportOptions(folder, "sales", "\t", "\n", ".txt", null);
                options.xmlOptions = new EPXmlExportOptions(folder, "sales", null);
                options.htmlOptions = new EPHtmlExportOptions(folder, "sales");
                options.excelOptions = new EPExcelExportOptions(folder, "sales", "Sales", 1, 2, false, false, 0, EExcelReplace.replaceWorkbook, false, false, false, null);
                if (outDb != null)
                    options.sqlServerOptions = new EPSqlServerExportOptions("exporter", "exporter", TestServer.Address, outDb, "sales_report", ESqlReplace.replaceTable);
                return options;
            }

            // SaveAsView (SaveAsViewCtrl.ActualSaveAsView), then a new EP over the view (AddTablesViews); the view's
            // output columns the EP offers.
            public string SaveViewAndDesignOverIt(string viewName)
            {
                var options = new ViewExportOptions(false, Current.user.GetSettings().trimCaseSettings);
                var xml = DesignerManager.BuildReportXml(SqlSubstConf.CreateForSaving(), options, false);
                MyError error = ReportOperations.CreateView("Sales", user, user, viewName, xml.reportXml.xmlDoc.OuterXml, xml.reportXmlForUseInUserQuery_outerXml,
                    CReportItemManager.GetReportItems(), CReportColumnsManager.reportColumns, RelationManager.GetRelations(), ReportCriteriaManager.Criterias,
                    DesignerManager.Distinct, options);
                if (error != null)
                    return error.Print();
                EPDesignerCtrl.ClearAll();
                DesignerParamsManager.SetParams(null, EReport.none, "Sales");
                var items = CReportItemManager.GetReportItems();
                var view = CManagerReportItems.GetReportItemsByDictName("Sales").Single(i => i.IsView);
                var item = CReportItemManager.AddNewReportItem(items, true, view.IDItem, view.Name, null, null);
                DesignerManager.SetReportTablesDescriptions(items);
                CReportItemManager.SetReportItems(items);
                return string.Join("|", CReportColumnsManager.GetReportItemColumns(item).Where(c => c.IsSelected).Select(c => c.Name));
            }

            public string Open(string name)
            {
                EPDesignerCtrl.ClearAll();
                return DesignerManager.ActualOpenEP(name, "Sales");
            }

            // Open EP (OpenEPCtrl) of an EP deleted since Open listed it, while the designer holds the open EP's variable
            // sequence (VarSequence): whether it opened, and the sequence it leaves.
            public string OpenGone(string name)
            {
                Current.user.DefaultDictionary = "Sales";
                eXPorter2Logic.variables.ManagerVariables.RunVarSequence = new List<int> { 7, 3 };
                string error = OpenEPCtrl.ActualOpenEP(name, "Sales");
                return (error == null ? "opened" : "failed") + ": " + string.Join(",", eXPorter2Logic.variables.ManagerVariables.RunVarSequence ?? new List<int>());
            }

            // AddRelationsToDict's OK with these rows ticked (row positions among the relations it offers).
            class AddRelationsProbe : AddRelationsToDictCtrl
            {
                public string Add(params string[] ticked)
                {
                    new System.Web.UI.Page().Controls.Add(this);
                    GridViewRelations = new eXPorter2Controls.CheckBoxGridView { SelectedValues = ticked.ToList() };
                    return (string)typeof(AddRelationsToDictCtrl).GetMethod("AddToDictionary", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
                }
            }

            // Relations: two relations the dictionary lacks (customers' number to the order's number, then to its amount),
            // OK, Yes to adding them to the dictionary, and only the first ticked: each relation's column and whether it
            // is still offered.
            public string AddFirstRelationToDictionary()
            {
                Design(false, false);
                var relations = new dsViewReport.ViewReportRelationDataTable();
                foreach (string column in new[] { "order_id", "amount" })
                    RelationManager.AddRelation("customers", "orders", "customer_id", column, EOperator.Equal, ERelationType.InnerJoin, false, relations);
                RelationManager.SetRelations(relations);
                HttpContext.Current.Session[eXPorter2WebApplication.WebLogic.oldWSKeys.EP_RelationsTemp] = relations;
                string error = new AddRelationsProbe().Add("0");
                return error ?? string.Join("|", RelationManager.GetRelations().Select(r => r.SecondaryColumnName + " " + r.CanAddToDictionary));
            }

            // The Relations page's control (designer/RelationsCtrl.ascx) inside its page, with the controls of its markup
            // and its working copy of the design's relations, taken as its first load takes it.
            class RelationsProbe : RelationsCtrl
            {
                public RelationsProbe()
                {
                    ID = "Relations1";
                    new Relations().Controls.Add(this);
                    ddlPrimaryTable = new eXPorter2Controls.eDropDownList { ID = "ddlPrimaryTable" };
                    ddlSecondaryTable = new eXPorter2Controls.eDropDownList { ID = "ddlSecondaryTable" };
                    ddlPrimaryColumn = new eXPorter2Controls.bDropDownList { ID = "ddlPrimaryColumn" };
                    ddlSecondaryColumn = new eXPorter2Controls.bDropDownList { ID = "ddlSecondaryColumn" };
                    ddlOperator = new eXPorter2Controls.bDropDownList { ID = "ddlOperator" };
                    rblJoin = new RadioButtonList { ID = "rblJoin" };
                    for (int i = 0; i < 6; i++)
                        ddlOperator.Items.Add(i.ToString());
                    for (int i = 0; i < 4; i++)
                        rblJoin.Items.Add(i.ToString());
                    GridViewRelations = new Grid { ID = "GridViewRelations", AutoGenerateColumns = false };
                    foreach (System.Web.UI.Control control in new System.Web.UI.Control[] { ddlPrimaryTable, ddlSecondaryTable, ddlPrimaryColumn, ddlSecondaryColumn, ddlOperator, rblJoin, GridViewRelations })
                        Controls.Add(control);
                    ((Grid)GridViewRelations).Init();
                    ButtonAdd = new Button(); ButtonUpdate = new Button(); ButtonEdit = new Button(); ButtonOk = new Button();
                    ButtonRemove = new Button(); ButtonRemoveAll = new Button();
                    HiddenFieldAdd = new HiddenField(); HiddenFieldUpdate = new HiddenField(); HiddenFieldOK_Yes = new HiddenField(); HiddenFieldOK_No = new HiddenField();
                    Session[eXPorter2WebApplication.WebLogic.oldWSKeys.EP_RelationsTemp] = RelationManager.GetRelations().Copy();
                    // The page's postbacks: the column lists filled by the browser with the first relation's columns.
                    row = RelationManager.GetRelations()[0];
                    var session = System.Web.SessionState.SessionStateUtility.GetHttpSessionStateFromContext(HttpContext.Current);
                    HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/designer/Relations.aspx",
                        "dictName=Sales&" + HttpUtility.UrlEncode(ddlPrimaryColumn.UniqueID) + "=" + HttpUtility.UrlEncode(row.ARTcolumnPrimaryDesc) +
                        "&" + HttpUtility.UrlEncode(ddlSecondaryColumn.UniqueID) + "=" + HttpUtility.UrlEncode(row.ARTcolumnSecondaryDesc)),
                        new HttpResponse(TextWriter.Null));
                    System.Web.SessionState.SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, session);
                    // the request the page serves (Mono's Page takes it in ProcessRequest)
                    typeof(System.Web.UI.Page).GetMethod("SetContext", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Page, new object[] { HttpContext.Current });
                }

                readonly dsViewReport.ViewReportRelationRow row;

                // Edit on the first relation, this operator and join type chosen (its tables and columns as they are),
                // Update.
                public void Update(EOperator relOperator, ERelationType relationType)
                {
                    ViewState["EditedRowid"] = 0;
                    ddlPrimaryTable.Items.Add(row.ARTtablePrimaryDesc);
                    ddlPrimaryTable.SelectedValue = row.ARTtablePrimaryDesc;
                    ddlSecondaryTable.Items.Add(row.ARTtableSecondaryDesc);
                    ddlSecondaryTable.SelectedValue = row.ARTtableSecondaryDesc;
                    ddlOperator.SelectedValue = ((int)relOperator).ToString();
                    rblJoin.SelectedValue = ((int)relationType).ToString();
                    ButtonUpdate_Click(ButtonUpdate, EventArgs.Empty);
                }

                public void Ok()
                {
                    ButtonOk_Click(ButtonOk, EventArgs.Empty);
                }

                public void Cancel()
                {
                    ButtonCancel_Click(new Button(), EventArgs.Empty);
                }

                // The grid as the page's Init leaves it (its radio column added).
                class Grid : eXPorter2Controls.RadioGridView
                {
                    public void Init()
                    {
                        OnInit(EventArgs.Empty);
                    }
                }
            }

            // Relations (the design's tables joined by the dictionary's relation): Edit, a new operator and join type
            // together, Update, OK: the design's relations, each as operator and join type.
            public string EditRelation(EOperator relOperator, ERelationType relationType)
            {
                Design(true, false);
                var page = new RelationsProbe();
                page.Update(relOperator, relationType);
                page.Ok();
                return string.Join("|", RelationManager.GetRelations().Select(r => r.Operator + " " + r.RelationType));
            }

            // Relations (the design's tables joined by the dictionary's relation) opened, then opened again in a second
            // window of the same session and cancelled there (which drops the working copy), then OK in the first: the
            // design's relations, each as its columns.
            public string OkAfterTheWorkingCopyIsGone()
            {
                Design(true, false);
                var page = new RelationsProbe();
                new RelationsProbe().Cancel();
                page.Ok();
                return string.Join("|", RelationManager.GetRelations().Select(r => r.PrimaryColumnName + "=" + r.SecondaryColumnName));
            }

            // Export (EPExportResultsCtrl): the open EP's options, its copy names, its SQL, the worker; each
            // result's file or error.
            public string[] Export()
            {
                var dict = CManagerDicts.GetDictionary("Sales");
                EPExportOptions options = SaveEPCtrl.ExportOptions;
                FileCopyFileNameBuilder.GenCopyFileNames(options);
                var sqlSubstConf = SqlSubstConf.CreateForExecution();
                var xml = DesignerManager.BuildReportXml(sqlSubstConf, options, false);
                string userQuery = UserQuery.GetEPUserQuery();
                ReportSql sql = userQuery != null
                    ? (ReportSql)ReportSql.Create(CFormula.MakeFromText(userQuery, DesignerParamsManager.reportOwner), DesignerManager.Distinct, "Sales")
                    : ReportSql.Create(xml.reportXml.xmlDoc, DesignerManager.Distinct, "Sales");
                var shrinker = new SqlShrinker(Current.anyDB.sqlShrinkerConfig);
                string text = sql.GetSqlQuery(sqlSubstConf, null, shrinker);
                var info = Run(new WorkerThreadParams(dict.DSN, dict.Username, CryptUtil.Decrypt(dict.Password), text, null, null,
                    userQuery != null ? null : xml.reportXmlBuilderResult.reportXmlBuilder.GetColumnDescriptions(), options, userQuery == null, user,
                    new EPExportConf(Current.anyDB, LPExportManager.ActualGetSubtotalsData_UsedInEP(shrinker)), false, DesignerManager.IDReport, xml.groupIDReportColumnList));
                return info.GetResultSet().results.Select(r => r is SingleExportResult_Failure ? "failed: " + ((SingleExportResult_Failure)r).ErrorMessage
                    : Path.GetFileName((((SingleExportResult_Success)r).GetAbsFilePath(eXPorter2Configuration.FolderManager.GetAppDirectory()) ?? "").Replace('\\', '/'))).ToArray();
            }
        }

        static string Database(string name, bool create)
        {
            using (var conn = new SqlConnection(Server + "Initial Catalog=master"))
            {
                conn.Open();
                new SqlCommand((create ? "CREATE" : "DROP") + " DATABASE [" + name + "]", conn).ExecuteNonQuery();
            }
            return name;
        }

        [Fact]
        public void ADesignedEPPreviewsItsRowsAndSubtotalsKeepsItsModifiedSqlAndExportsToEachType()
        {
            // The settings the application reads beside bin/ (as WebStartTests makes them).
            string app = TestServer.AppFolder();
            string db = WebStartTests.Repository();
            string outDb = Database("exporter2_reports_out_" + Guid.NewGuid().ToString("N").Substring(0, 8), true);
            string user = "reports_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string folder = Path.Combine(app, "UserData", user);
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare(user, db));
                site.Design(true, true);
                // Rows numbered as the workbook's; each name's orders over 70 by date, then the name's subtotal.
                Assert.Equal("1|name|order_date|amount|2|Alpha Ltd|2026-01-05|120|3|Alpha Ltd|2026-02-11|80.50|4|Alpha Ltd Total|=SUBTOTAL(9,R2C3:R3C3)|" +
                    "5|Beta GmbH|2026-01-20|300|6|Beta GmbH|2026-03-15|150|7|Beta GmbH Total|=SUBTOTAL(9,R5C3:R6C3)|" +
                    "8|Delta Inc|2026-01-09|410|9|Delta Inc|2026-03-30|75.75|10|Delta Inc Total|=SUBTOTAL(9,R8C3:R9C3)|" +
                    "11|Gamma SA|2026-02-01|99.99|12|Gamma SA Total|=SUBTOTAL(9,R11C3:R11C3)|13|Grand Total|=SUBTOTAL(9,R2C3:R12C3)", string.Join("|", site.Preview()));

                // The SQL as the user edits it runs in its place (without subtotals).
                site.ModifySql("70", "100");
                Assert.Equal("1|name|order_date|amount|2|Alpha Ltd|2026-01-05|120|3|Beta GmbH|2026-01-20|300|4|Beta GmbH|2026-03-15|150|5|Delta Inc|2026-01-09|410",
                    string.Join("|", site.Preview()));

                Assert.Null(site.Save("SalesByCustomer", outDb));
                Assert.Null(site.Open("SalesByCustomer"));
                // Each type writes the EP's rows, the CSV's copy is named by the variable; SQL Server gives no file.
                Assert.Equal(new[] { "sales.xlsx", "sales.xml", "sales.html", "sales.txt", "sales.csv", "sales_north.csv", "" }, site.Export());
                foreach (string file in new[] { "sales.xml", "sales.html", "sales.txt", "sales.csv" })
                {
                    string text = File.ReadAllText(Path.Combine(folder, file));
                    Assert.True(text.Contains("Delta Inc") && text.Contains("410.00") && !text.Contains("Gamma SA"), file);
                }
                string[] csv = File.ReadAllLines(Path.Combine(folder, "sales.csv"));
                Assert.Equal(new[] { "name", "Alpha Ltd", "Beta GmbH", "Beta GmbH", "Delta Inc" }, csv.Select(l => l.Split(',')[0]));
                Assert.Equal(csv, File.ReadAllLines(Path.Combine(folder, "sales_north.csv")));
                Assert.Contains("410", eXPorter2ExcelLocal.ExcelUtilsLocal.ExportToSpaceDelimitedText(Path.Combine(folder, "sales.xlsx"), "Sales", 1, 2, 3, 6));
                using (var conn = new SqlConnection(Server + "Initial Catalog=" + outDb))
                {
                    conn.Open();
                    Assert.Equal(980m, Convert.ToDecimal(new SqlCommand("SELECT SUM(amount) FROM sales_report HAVING COUNT(*) = 4", conn).ExecuteScalar()));
                }
            }
            finally
            {
                WebStartTests.Drop(db);
                Database(outDb, false);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        // A sub-report: the design saved as a view (SaveAsView), a new EP over the view (AddTablesViews) saves and runs.
        [Fact]
        public void AnEPOverASavedViewSavesAndExportsTheViewsRows()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository();
            string user = "reports_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare(user, db));
                site.Design(true, true);
                Assert.Equal("name|order_date|amount", site.SaveViewAndDesignOverIt("BigOrders"));
                Assert.Null(site.Save("OverView", null));
                Assert.Null(site.Open("OverView"));
                Assert.Contains("sales.csv", site.Export());
                Assert.Equal(new[] { "name", "Alpha Ltd", "Alpha Ltd", "Beta GmbH", "Beta GmbH", "Delta Inc", "Delta Inc", "Gamma SA" },
                    File.ReadAllLines(Path.Combine(eXPorter2Configuration.FolderManager.GetAppDirectory(), "UserData", user, "sales.csv")).Select(l => l.Split(',')[0]));
            }
            finally
            {
                WebStartTests.Drop(db);
                string folder = Path.Combine(eXPorter2Configuration.FolderManager.GetAppDirectory(), "UserData", user);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        // A table and columns given descriptions in the dictionary wizard: the EP names them by their descriptions (its
        // table, columns, criterion and sort) and its SQL by their names, before and after it is saved and reopened.
        [Fact]
        public void AnEPOverColumnsDescribedInTheDictionaryPreviewsTheirRowsUnderTheDescriptions()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository();
            string user = "reports_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare(user, db, (table, columns) =>
                {
                    if (table.name != "customers")
                        return;
                    table.ARTdescription = "Customers";
                    foreach (dsViewDict.SysColumnsRow column in columns)
                        if (column.name != "country")
                            column.ARTdescription = column.name == "name" ? "Customer name" : "Customer no.";
                }));
                site.DesignOverDescribedColumns();
                string rows = "1|Customer no.|Customer name|amount|2|2|Beta GmbH|45.25|3|2|Beta GmbH|150|4|2|Beta GmbH|300|5|1|Alpha Ltd|80.50|6|1|Alpha Ltd|120";
                Assert.Equal(rows, string.Join("|", site.Preview()));
                Assert.Null(site.Save("Described", null));
                Assert.Null(site.Open("Described"));
                Assert.Equal(rows, string.Join("|", site.Preview()));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // The dictionary's criteria reach the EP's query in their saved order, each joined to the one before as the
        // criterion page shows, though customers' columns come before orders': (from March on Or UK) and the EP's amount > 70.
        [Fact]
        public void AnEPPreviewsTheRowsOfItsDictionarysCriteriaJoinedInTheirSavedOrder()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository();
            string user = "reports_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare(user, db));
                site.SaveDictCriteria();
                site.Design(true, true);
                Assert.Equal("1|name|order_date|amount|2|Alpha Ltd|2026-01-05|120|3|Alpha Ltd|2026-02-11|80.50|4|Alpha Ltd Total|=SUBTOTAL(9,R2C3:R3C3)|" +
                    "5|Beta GmbH|2026-03-15|150|6|Beta GmbH Total|=SUBTOTAL(9,R5C3:R5C3)|7|Delta Inc|2026-03-30|75.75|8|Delta Inc Total|=SUBTOTAL(9,R7C3:R7C3)|" +
                    "9|Grand Total|=SUBTOTAL(9,R2C3:R8C3)", string.Join("|", site.Preview()));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // Open EP of an EP deleted meanwhile fails with its message, and the designer keeps the variable sequence of the EP
        // open before it.
        [Fact]
        public void AFailedOpenKeepsTheVariableSequenceOfTheOpenEP()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare("reports_" + Guid.NewGuid().ToString("N").Substring(0, 8), db));
                Assert.Equal("failed: 7,3", site.OpenGone("Deleted"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // Adding an EP's relations to its dictionary adds the ticked ones; those left unticked are offered again.
        [Fact]
        public void RelationsLeftUntickedWhenAddingToTheDictionaryAreStillOffered()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare("reports_" + Guid.NewGuid().ToString("N").Substring(0, 8), db));
                Assert.Equal("order_id False|amount True", site.AddFirstRelationToDictionary());
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // Editing a relation on the Relations page, changing its operator and its join type in one Update, keeps both.
        [Fact]
        public void ARelationEditedToANewOperatorAndANewJoinTypeAtOnceKeepsBoth()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare("reports_" + Guid.NewGuid().ToString("N").Substring(0, 8), db));
                Assert.Equal((int)EOperator.lessOrEqual + " " + (int)ERelationType.leftJoin, site.EditRelation(EOperator.lessOrEqual, ERelationType.leftJoin));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // OK on the Relations page after its working copy was dropped (the page opened again in another window and
        // cancelled there) keeps the design's relations instead of deleting them all.
        [Fact]
        public void OkOnTheRelationsPageAfterItsWorkingCopyIsGoneKeepsTheDesignsRelations()
        {
            string db = WebStartTests.Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare("reports_" + Guid.NewGuid().ToString("N").Substring(0, 8), db));
                Assert.Equal("customer_id=customer_id", site.OkAfterTheWorkingCopyIsGone());
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void SavingAnEPWithoutColumnsWithUnjoinedTablesOrUnderATakenNameIsRefused()
        {
            string db = WebStartTests.Repository();
            string user = "reports_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                Assert.Null(site.Prepare(user, db));
                // What SaveEP shows as errNoColumns and errUnjoinedTables, then its name check's message.
                site.Design(true, false);
                Assert.Equal(ReportXmlBuilderResult.EResult.noColumns.ToString(), site.Save("Sales", null));
                site.Design(false, true);
                Assert.Equal(ReportXmlBuilderResult.EResult.unjoinedTables.ToString(), site.Save("Sales", null));
                site.Design(true, true);
                Assert.Null(site.Save("Sales", null));
                site.Design(true, true);
                Assert.Equal("name taken", site.Save("Sales", null));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        // The copy page's list of an EP's export files on disk: the Access database under its format's extension, a
        // file in a folder given with a trailing slash under its name and extension.
        [Fact]
        public void TheCopyPageListsTheExportFilesOfAnAccessDatabaseAndOfAFolderEndingInASlash()
        {
            string dir = Path.Combine(TestServer.AppFolder(), "UserData", "copylist");
            Directory.CreateDirectory(dir);
            try
            {
                File.WriteAllText(Path.Combine(dir, "sales.accdb"), "");
                File.WriteAllText(Path.Combine(dir, "sales.csv"), "");
                var options = new EPExportOptions((TrimCaseSettings)null)
                {
                    accessOptions = new EPAccessExportOptions("/UserData/copylist", "sales", "orders", EAccessReplace.replace, true),
                    csvOptions = new EPCsvExportOptions("/UserData/copylist/", "sales", true, ",", null)
                };
                Assert.Equal(new[] { "/UserData/copylist/sales.accdb", "/UserData/copylist/sales.csv" }, CopyManager.GetEPRelFilePathsFromHD(options));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        // The criterion pages' operator lists as their scripts read them (a column's operations from AjaxReportCriteria
        // and AjaxDictCriteria, the EP comparison's from ColumnCriteria): each operator once; a column's with in list,
        // not in list and between (8, 13, 14: the list and range panels); the EP's the two FetchCriteria builds it for.
        [Fact]
        public void TheCriterionPagesOfferEachOperatorOnceWithTheListRangeAndEPOperators()
        {
            foreach (EColumnType type in new[] { EColumnType.text, EColumnType.longtext, EColumnType.number, EColumnType.date, EColumnType.other })
            {
                string[] ops = AjaxDictCriteria.ListOfCriteriaTypesToString(AjaxDictCriteria.GetCriteriaTypeList(type)).Split(',');
                Assert.Equal(ops.Length, ops.Distinct().Count());
                if (type != EColumnType.other)
                    Assert.Superset(new HashSet<string> { "8", "13", "14" }, new HashSet<string>(ops));
            }
            Assert.Equal("8,13", AjaxDictCriteria.ListOfCriteriaTypesToString(AjaxDictCriteria.GetCriteriaTypeListAllowedWhenComparingWithEPColumn()));
        }
    }
}
