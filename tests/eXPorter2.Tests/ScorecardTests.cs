using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataRepo.models;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.scorecards;
using eXPorter2Utils;
using eXPorter2Utils.exportWriter;
using eXPorter2Worker.reportExport;
using eXPorter2Worker.scorecards;
using Xunit;

namespace eXPorter2.Tests
{
    // Scorecards: a KPI on an EP saved by ScorecardManager, scored from the EP's rows as an LP run
    // writes them (ExportListener with the KPI writer), its history, and the checks that refuse a save
    // or a deletion.
    public class ScorecardTests
    {
        const string Db = "exporter2_scorecards_test";

        // The logic runs in an AppDomain of its own whose configuration names the repository (the LINQ
        // to SQL repositories read it there), signed in as a KPI designer.
        public class Site : MarshalByRefObject
        {
            public static Site Create()
            {
                string cs = DataSetTests.Repository(Db);
                TestServer.AppFolder();
                string config = Path.Combine(Path.GetTempPath(), Db + ".config");
                File.WriteAllText(config, "<configuration><connectionStrings><add name=\"eXPorter2DataSets.Properties.Settings.exporter2ConnectionString\" connectionString=\""
                    + cs + "\" providerName=\"System.Data.SqlClient\" /></connectionStrings></configuration>");
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
                var site = (Site)AppDomain.CreateDomain("scorecards", null, setup).CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.SignIn(cs);
                return site;
            }

            void SignIn(string cs)
            {
                TestServer.Repository(cs);
                // Mono's System.Web, once loaded (a scheduled LP's export loads it), answers the configuration without this
                // domain's file (see DrilldownTests): the repositories' connection string is added to what it answers.
                new System.Web.HttpContext(new System.Web.HttpRequest("", "http://127.0.0.1/", ""), new System.Web.HttpResponse(TextWriter.Null));
                TestServer.WebConfiguration(cs);
                string name = "kpi" + Guid.NewGuid().ToString("N").Substring(0, 6);
                UserManager.AddUser(name, name, CryptUtil.Encrypt("Secret1"), false, false, false, false, false, false, false, true, false, false, false,
                    EUserType.advanced, null, null, null, false, true);
                Current.user = UserFromRow(name);
            }

            // User.Construct would raise the login event (see DictionaryExportImportTests); the user is built from its row.
            static eXPorter2Logic.User UserFromRow(string name)
            {
                return (eXPorter2Logic.User)Activator.CreateInstance(typeof(eXPorter2Logic.User), System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                    null, new object[] { eXPorter2DataAccess.CManagerUsers.GetUser(name) }, null);
            }

            // SysAdmin saves KPI LP definitions (Global settings, System LPs: KpiLPDailyEdit/KpiLPWeeklyEdit.btnSave_Click).
            // A new daily KPI LP made the default one (EPs given the daily period join it), every day at midnight, or
            // the default daily one saved again; or the default weekly one on the given day. Returns the page's message.
            public string SaveKpiLP(bool newDaily, DayOfWeek? weekly)
            {
                var designer = Current.user;
                Current.user = UserFromRow(Constants.sysAdminUserName);
                try
                {
                    var repo = new RepoBasic();
                    Setting setting = repo.db.Settings.First();
                    if (weekly != null)
                    {
                        setting.KpiLPWeeklyDef.DayOfWeek = (int)weekly.Value;
                        repo.Save();
                        return eXPorter2Logic.lp.CManagerLPSchedules.CreateUpdateSysLPScheduleWeekly(setting.KpiLPWeeklyDef);
                    }
                    if (newDaily)
                    {
                        var lp = new LP { AllowModify = false, CreatorName = Current.user.UserName, DateCreated = DateTime.Now, IsSystemLP = true,
                            LPName = eXPorter2Logic.kpiLP.KpiLPManager.GenNewLPName(repo, "sys_lp_daily_") };
                        new OwnershipLP { LP = lp, UserName = Current.user.UserName };
                        setting.KpiLPDailyDef = new KpiLPDailyDef { LP = lp, Monday = true, Tuesday = true, Wednesday = true, Thursday = true, Friday = true, Saturday = true, Sunday = true };
                    }
                    repo.Save();
                    return eXPorter2Logic.lp.CManagerLPSchedules.CreateUpdateSysLPScheduleDaily(setting.KpiLPDailyDef);
                }
                finally { Current.user = designer; }
            }

            // SysAdmin's Edit of the default daily KPI LP (KpiLPDailyEdit.btnSave_Click), at midnight on the days ticked,
            // Monday first; the page's message, if any.
            class DailyEdit : eXPorter2WebApplication.KpiLPDailyEdit
            {
                public string Save(bool[] days)
                {
                    typeof(System.Web.UI.Page).GetMethod("SetContext", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, new object[] { System.Web.HttpContext.Current });
                    ddlHours = new eXPorter2Controls.bDropDownList { Items = { "12" } };
                    ddlMin = new eXPorter2Controls.bDropDownList { Items = { "0" } };
                    ddlAMPM = new eXPorter2Controls.bDropDownList { Items = { "AM" } };
                    var boxes = days.Select(d => new CheckBox { Checked = d }).ToArray();
                    chkMonday = boxes[0]; chkTuesday = boxes[1]; chkWednesday = boxes[2]; chkThursday = boxes[3]; chkFriday = boxes[4]; chkSaturday = boxes[5]; chkSunday = boxes[6];
                    chkIsDefault = new CheckBox();
                    pnlError = new Panel();
                    lblError = new Label();
                    btnSave_Click(null, EventArgs.Empty);
                    return lblError.Text == "" ? null : lblError.Text;
                }
            }

            public string EditDailyKpiLP(params bool[] days)
            {
                var designer = Current.user;
                Current.user = UserFromRow(Constants.sysAdminUserName);
                // A page reads the web configuration of the application's path (set as WebStartTests sets it), in a request.
                AppDomain.CurrentDomain.SetData(".appPath", eXPorter2Configuration.FolderManager.GetAppDirectory());
                AppDomain.CurrentDomain.SetData(".appVPath", "/");
                System.Web.HttpContext.Current = new System.Web.HttpContext(new System.Web.HttpRequest("", "http://127.0.0.1/admin/KpiLPDailyEdit.aspx",
                    "id=" + new RepoBasic().db.Settings.First().KpiLPDailyDefId), new System.Web.HttpResponse(TextWriter.Null));
                try { return new DailyEdit().Save(days); }
                finally { System.Web.HttpContext.Current = null; Current.user = designer; }
            }

            // The first day the default KPI LP of the period is scheduled on.
            public DateTime KpiLPStart(bool weekly)
            {
                var repo = new RepoBasic();
                Setting setting = repo.db.Settings.First();
                string lp = weekly ? setting.KpiLPWeeklyDef.LPName : setting.KpiLPDailyDef.LPName;
                return repo.db.Schedules.Single(s => s.LPName == lp).StartDate;
            }

            // Two days pass, and the task starts the default daily KPI LP's schedule (the loader, then the scheduler,
            // outside any web request) at its time: the scheduler runs its due instance.
            public void RunDailyKpiLP()
            {
                var repo = new RepoBasic();
                string lp = repo.db.Settings.First().KpiLPDailyDef.LPName;
                Schedule schedule = repo.db.Schedules.Single(s => s.LPName == lp);
                schedule.StartDate = schedule.StartDate.AddDays(-2);
                repo.Save();
                var designer = Current.user;
                try { new eXPorter2Scheduler.ScheduleWorker(schedule.IDSchedule).Work(); }
                finally { Current.user = designer; }
            }

            // An EP over orders (Amount, Order date) run daily, as the EP designer saves one.
            public int NewEP(string name)
            {
                var repo = new RepoKpi();
                var dict = new eXPorter2DataRepo.models.Dictionary { DictName = name, DSN = "exporter2_sample", DriverName = "PostgreSQL", DateCreated = DateTime.Now,
                    Username = "exporter2", Password = CryptUtil.Encrypt("exporter2") };
                string query = new eXPorter2Logic.sql.ReportXml("\"orders\".\"amount\" AS \"Amount\", \"orders\".\"order_date\" AS \"Order date\"", "\"public\".\"orders\" \"orders\"", null, null, null, null, false).xmlDoc.OuterXml;
                var report = new Report { Dictionary = dict, DateCreated = DateTime.Now, Query = query };
                var table = new ReportTable { Report = report };
                new ReportColumn { ReportTable = table, Description = "Amount", ColumnType = (byte)EColumnType.NUMBER, IsSelected = true, OutputSequence = 0 };
                new ReportColumn { ReportTable = table, Description = "Order date", ColumnType = (byte)EColumnType.DATE, IsSelected = true, OutputSequence = 1, Sequence = 1 };
                repo.db.EPs.InsertOnSubmit(new EP { Report = report, EPName = name, SimpleTimePeriod = (int)ESimpleTimePeriod.Daily });
                new OwnershipEP { Report = report, UserName = Current.user.UserName };
                repo.Save();
                // As the designer's save does, the EP joins the default KPI LP of its period.
                eXPorter2Logic.kpiLP.KpiLPManager.HandleEP(name, name);
                return report.IDReport;
            }

            // The KPI form as EditKpiCtrl.FetchData reads it: the EP's value and date columns, a sum over a
            // month with a target, thresholds of change and of difference from the target.
            KpiEditFVM Form(string name, int idReport, decimal? target, string weekly)
            {
                var columns = new RepoKpi().GetEPColumns(idReport);
                return new KpiEditFVM
                {
                    name = name,
                    nameWeekly = weekly,
                    kpiOnEPEditFVM = new KpiOnEPEditFVM
                    {
                        reportId = idReport, epColumnId = columns[0].IDReportColumn, epDateColumnId = columns[1].IDReportColumn,
                        epSimpleTimePeriod = (int)ESimpleTimePeriod.Daily, addKpiWeekly = weekly != null
                    },
                    characteristics = new KpiEditCharacteristicsFVM { aggrFun = EAggrFun.Sum, properPot = EProperTimePeriod.Monthly, targetScore = target, decimalPlaces = 2, unitOfMeasure = "EUR" },
                    thresholdsDef = new KpiEditThresholdsDefFVM
                    {
                        thChColor1 = Color.Red, thChColor2 = Color.Orange, thChColor3 = Color.Gray, thChColor4 = Color.YellowGreen, thChColor5 = Color.Green,
                        thChValue_1_2 = -10, thChValue_2_3 = -1, thChValue_3_4 = 1, thChValue_4_5 = 10,
                        thDiColor1 = Color.Red, thDiColor2 = Color.Orange, thDiColor3 = Color.Gray, thDiColor4 = Color.YellowGreen, thDiColor5 = Color.Green,
                        thDiValue_1_2 = -20, thDiValue_2_3 = -5, thDiValue_3_4 = 5, thDiValue_4_5 = 20
                    }
                };
            }

            public int CreateKPI(string name, int idReport, decimal? target, string weekly)
            {
                return new ScorecardManager().CreateKPI(Form(name, idReport, target, weekly));
            }

            public void ModifyKPI(int kpiId, string name, int idReport, decimal? target, string weekly)
            {
                // The users' buffer has expired, as it does between requests: the save reads the user again.
                eXPorter2DataAccess.CAdminBuffer.Users.Clear();
                new ScorecardManager().ModifyKPI(kpiId, Form(name, idReport, target, weekly));
            }

            // One run of the EP's KPI LP line: its rows (amounts dated today) go through the export
            // listener with the KPI writer, as ExportManager hands a query's rows to it.
            public string Run(int idReport, string epName, params decimal[] amounts)
            {
                DrillDBSettings drill = DrilldownSettingsManager.GetSettings();
                var options = new EPExportOptions(new TrimCaseSettings(false, false, false, false)) { simpleTimePeriod = ESimpleTimePeriod.Daily };
                options.sqlServerOptions = new EPSqlServerExportOptions(drill.username, drill.password, drill.server, drill.database, DrilldownSettingsManager.KpiEPTable(idReport), ESqlReplace.UpdateInsert);
                using (var listener = new ExportListener(options, false, Current.user.UserName, new KpiExportEPInfo(epName, epName, idReport)))
                {
                    listener.Begin();
                    listener.SchemaTable(new SchemaInfo(new System.Collections.Generic.List<SchemaColumnInfo> {
                        new SchemaColumnInfo("Amount", System.Data.OleDb.OleDbType.Decimal, SqlDbType.Decimal, typeof(decimal), 12, true),
                        new SchemaColumnInfo("Order date", System.Data.OleDb.OleDbType.DBTimeStamp, SqlDbType.DateTime, typeof(DateTime), 8, true) }), null);
                    listener.HeaderCell("Amount", 0);
                    listener.HeaderCell("Order date", 1);
                    listener.HeaderEnd();
                    foreach (decimal amount in amounts)
                    {
                        listener.Cell(amount, 0, "Amount");
                        listener.Cell(DateTime.Today, 1, "Order date");
                        listener.RowEnd();
                    }
                    listener.End();
                    return string.Join(" ", listener.GetResults().OfType<SingleExportResult_Failure>().Select(f => f.ErrorMessage));
                }
            }

            // The KPI's results, newest last: value, target, difference and change with their colours.
            public string[] History(int kpiId)
            {
                return new RepoKpi().SearchKpiHistory(kpiId, null, null, false).ToList().OrderBy(r => r.KpiResultId)
                    .Select(r => string.Join(" ", Print(r.AggrValue), Print(r.TargetValue), Print(r.Difference), r.DiffColor, Print(r.Change), r.ChangeColor)).ToArray();
            }

            static string Print(decimal? value)
            {
                return value == null ? "" : value.Value.PrintDecimal(2);
            }

            // The KPI's scores so far move back by its period of time (a month), as when the next period is scored.
            public void PeriodPasses(int kpiId)
            {
                var repo = new RepoKpi();
                foreach (KpiResult r in repo.db.KpiResults.Where(r => r.KpiId == kpiId))
                {
                    r.ExecutionDate = r.ExecutionDate.AddMonths(-1);
                    r.AggrTimeFrameStart = r.AggrTimeFrameStart.AddMonths(-1);
                }
                repo.Save();
            }

            public string KpiName(int kpiId)
            {
                return new RepoKpi().GetKpiForce(kpiId).Name;
            }

            public string AggrFreq(int kpiId)
            {
                return new RepoKpi().GetKpiForce(kpiId).PrintAggrFreq();
            }

            public decimal? Target(int kpiId)
            {
                return new RepoKpi().GetKpiForce(kpiId).TargetValue;
            }

            public int WeeklyKpiId(int kpiId)
            {
                return new RepoKpi().db.KpiOnKpis.Single(k => k.FamilyEPBasedKpiId == kpiId && k.FamilySimpleAF == (int)ESimpleKpiAF.Weekly).KpiId;
            }

            static string Refused(Action action)
            {
                try { action(); return null; }
                catch (Exception e) { return e.Message; }
            }

            public string CreateKPIRefused(string name, int idReport)
            {
                return Refused(() => CreateKPI(name, idReport, null, null));
            }

            public string DelKpi(int kpiId)
            {
                return new ScorecardManager().DelKpi(kpiId);
            }

            public void CreateScorecard(string name, params int[] kpiIds)
            {
                new ScorecardManager().CreateScorecard(new ScorecardEditFVM { name = name, kpiIds = kpiIds.ToList() });
            }

            public int[] ScorecardKpiIds(string name)
            {
                return new RepoKpi().db.ScorecardKpis.Where(k => k.Scorecard.Name == name).Select(k => k.KpiId).ToArray();
            }

            // The KPI form of the create and edit pages, as it reads a name left empty.
            class KpiForm : eXPorter2WebApplication.scorecards.EditKpiCtrl
            {
                public string Save(string name)
                {
                    txtName = new TextBox { Text = name };
                    return Refused(() => FetchData());
                }
            }

            public string SaveForm(string name)
            {
                return new KpiForm().Save(name);
            }

            // A KPI designer page posted back (__EVENTTARGET) by SysAdmin, who is no KPI designer: the page's address
            // when it loaded, else where it was sent.
            public string PostBackAsNonDesigner()
            {
                var designer = Current.user;
                Current.user = UserFromRow(Constants.sysAdminUserName);
                AppDomain.CurrentDomain.SetData(".appVPath", "/");   // the redirect's "~/"
                var response = new System.Web.HttpResponse(TextWriter.Null);
                var page = new eXPorter2WebApplication.scorecards.KpiDesignerFrm();
                bool loaded = false;
                page.Load += (sender, e) => loaded = true;
                try { page.ProcessRequest(new System.Web.HttpContext(new System.Web.HttpRequest("", "http://127.0.0.1/scorecards/CreateKPI.aspx", "__EVENTTARGET="), response)); }
                finally { Current.user = designer; }
                return loaded ? "/scorecards/CreateKPI.aspx" : response.RedirectLocation;
            }
        }

        static readonly Site site = Site.Create();

        // A KPI is created on an EP with a target and thresholds, with its weekly KPI; each run of the EP's
        // KPI LP scores it from the rows of its period: the sum, its difference from the target and its
        // change since the last score, coloured by the thresholds; the weekly KPI adds the daily scores of its week up.
        // Editing it (a TransactionScope in ScorecardManager) saves.
        [Fact]
        public void KpiIsScoredFromTheEPRowsOfEachRunAndKeepsItsHistory()
        {
            string ep = "Orders" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int idReport = site.NewEP(ep);
            int kpiId = site.CreateKPI("Sales " + ep, idReport, 100, "Sales weekly " + ep);

            Assert.Equal("", site.Run(idReport, ep, 40, 50));
            Assert.Equal(new[] { "90.00 100.00 -10.00 #FFA500  " }, site.History(kpiId));

            site.PeriodPasses(kpiId);
            Assert.Equal("", site.Run(idReport, ep, 70, 80));
            string[] history = site.History(kpiId);
            Assert.Equal(2, history.Length);
            Assert.Equal("150.00 100.00 50.00 #008000 60.00 #008000", history[1]);
            Assert.NotEmpty(site.History(site.WeeklyKpiId(kpiId)));
            Assert.Equal("1 week", site.AggrFreq(site.WeeklyKpiId(kpiId)));

            site.ModifyKPI(kpiId, "Daily sales " + ep, idReport, 120, "Sales weekly " + ep);
            Assert.Equal("Daily sales " + ep, site.KpiName(kpiId));
        }

        // A KPI is fed through its KPI LP: SysAdmin saves a new daily KPI LP (its schedule SysAdmin's), the KPI designer's
        // EP given the daily period joins it, SysAdmin saves the definition again with that EP in it, and the scheduler
        // runs it as SysAdmin at its time: the KPI gets its score. A weekly KPI LP starts on its day.
        [Fact]
        public void AKpiIsFedByTheKpiLPThatSysAdminSchedules()
        {
            Assert.Null(site.SaveKpiLP(true, null));
            string ep = "Orders" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int kpiId = site.CreateKPI("Sales " + ep, site.NewEP(ep), 100, null);
            Assert.Null(site.SaveKpiLP(false, null));
            Assert.Equal(DateTime.Today.AddDays(1), site.KpiLPStart(false));
            Assert.Empty(site.History(kpiId));
            site.RunDailyKpiLP();
            Assert.Single(site.History(kpiId));

            Assert.Null(site.SaveKpiLP(false, DateTime.Today.AddDays(2).DayOfWeek));
            Assert.Equal(DateTime.Today.AddDays(2).AddHours(23).AddMinutes(30), site.KpiLPStart(true));
        }

        // SysAdmin edits the default daily KPI LP from every day to three: the target of the weekly KPI on one of its EPs'
        // KPIs, seven times the daily target, is worked out again for three days.
        [Fact]
        public void EditingTheDailyKpiLPsDaysRescalesTheWeeklyKpisTarget()
        {
            Assert.Null(site.SaveKpiLP(true, null));
            string ep = "Orders" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int weeklyId = site.WeeklyKpiId(site.CreateKPI("Sales " + ep, site.NewEP(ep), 100, "Sales weekly " + ep));
            Assert.Equal(700m, site.Target(weeklyId));
            Assert.Null(site.EditDailyKpiLP(true, true, true, false, false, false, false));
            Assert.Equal(300m, site.Target(weeklyId));
        }

        // A weekly KPI initialised from its daily KPI's past scores counts each score in the week that
        // holds its day (a week also breaks on the 1st): Sunday the 3rd in the week of the 1st, Monday the
        // 4th in its own week.
        [Fact]
        public void WeeklyKpiInitCountsEachDailyScoreInTheWeekOfItsDay()
        {
            var daily = new Kpi();
            daily.KpiResults.Add(new KpiResult { AggrTimeFrameStart = new DateTime(2024, 3, 3), AggrValue = 10m });
            daily.KpiResults.Add(new KpiResult { AggrTimeFrameStart = new DateTime(2024, 3, 4), AggrValue = 20m });
            var weekly = new Kpi { IsKpiBased = true, InitialImportPossible = true, AggrFun = (int)EAggrFun.Sum, ProperPot = (int)EProperTimePeriod.Monthly };
            weekly.KpiOnKpis.Add(new KpiOnKpi { BaseKpi = daily, ProperAggrFreq = (int)EProperTimePeriod.Weekly });
            weekly.KpiThresholdConfs.Add(new KpiThresholdConf());

            new KpiFeederOnKpi(weekly, true).Init();

            Assert.Equal(new[] { "2024-03-01 10", "2024-03-04 20" },
                weekly.KpiResults.Select(r => r.AggrTimeFrameStart.ToString("yyyy-MM-dd") + " " + r.AggrValue.ToString("0")));
        }

        // A KPI without a name, with a name already taken, and the deletion of a KPI that other KPIs
        // (its weekly KPI) are based on are refused with the code's messages; a KPI deleted from under
        // a scorecard leaves it.
        [Fact]
        public void KpiSavesAndDeletionsAreRefusedWithTheirMessages()
        {
            string ep = "Orders" + Guid.NewGuid().ToString("N").Substring(0, 6);
            int idReport = site.NewEP(ep);
            int kpiId = site.CreateKPI("Sales " + ep, idReport, null, "Sales weekly " + ep);

            Assert.Equal("KPI name 'Sales " + ep + "' is already taken.", site.CreateKPIRefused("Sales " + ep, idReport));
            Assert.Equal("Please provide a name for the KPI.", site.SaveForm("  "));
            Assert.Equal("KPI 'Sales " + ep + "' cannot be deleted, as it is used by some other KPIs.", site.DelKpi(kpiId));
            Assert.Equal("Sales " + ep, site.KpiName(kpiId));

            int weeklyId = site.WeeklyKpiId(kpiId);
            site.CreateScorecard("Board " + ep, kpiId, weeklyId);
            Assert.Null(site.DelKpi(weeklyId));
            Assert.Equal(new[] { kpiId }, site.ScorecardKpiIds("Board " + ep));
        }

        // A postback to a KPI designer page by a user without the KPI designer role is sent to the scorecards' main page,
        // as the page's first request is.
        [Fact]
        public void APostBackToAKpiDesignerPageByANonDesignerIsSentToTheMainPage()
        {
            Assert.Equal("/scorecards/ScMain.aspx?", site.PostBackAsNonDesigner());
        }
    }
}
