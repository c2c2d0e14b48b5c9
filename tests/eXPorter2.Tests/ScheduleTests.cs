using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2DataRepo.models;
using eXPorter2DataSets.ds1TableAdapters;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Utils;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace eXPorter2.Tests
{
    // Schedules as the scheduler pages save them (CManagerLP.Schedules), registered with the Task Scheduler stand-in
    // (tasks as files under App_Data/TaskScheduler of the test's folder), and the scheduler's run of a due instance
    // (ScheduleWorker), in a repository made from the install script.
    public class ScheduleTests
    {
        public class Site : WebStartTests.Site
        {
            string user;

            // The LINQ contexts (RepoSchedule, RepoBasic) read the repository from the configuration's connection
            // strings, where the test's App.config names another: the site's repository replaces it (see DashboardTests).
            public void UseRepository(string db)
            {
                var settings = (System.Configuration.ApplicationSettingsBase)typeof(eXPorter2DataSets.TableAdapterBase).Assembly
                    .GetType("eXPorter2DataSets.Properties.Settings").GetProperty("Default").GetValue(null);
                TestServer.WebConfiguration((string)settings["exporter2ConnectionString"]);
            }

            // A designer and an LP of one wait step, saved as the LP designer saves it.
            public string MakeLP()
            {
                user = "sched" + Guid.NewGuid().ToString("N").Substring(0, 6);
                UserManager.AddUser(user, "Scheduler", CryptUtil.Encrypt("Secret1"), false, true, true, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, false, true);
                Current.user = eXPorter2Logic.User.Construct(user);
                string lp = "LP " + user;
                var lines = new LPLineSet();
                lines.Add(new LPLineProcControlWaitFor(0));
                MyError error = LPManager.SaveLP(lp, lines, "scheduled", null, false, new List<LPVariableSet>());
                Assert.Null(error);
                return lp;
            }

            // The schedule details page's save (LPSchedulerDetailsCtrl.ActualSaveSchedule): daily from the given start,
            // or weekly on the given days; returns the code's message, or null and the schedule's id.
            public string Create(string lp, DateTime start, DaysOfTheWeek_common? weekly, out int idSchedule)
            {
                DesignerParamsManager.lpName = lp;
                LPManager.OpenLP(lp, false);
                CSchedulerDetails details = weekly == null
                    ? (CSchedulerDetails)new CSchedulerDetailsDay(start, start.AddDays(30), new LPSchedulerRepeatOpt())
                    : new CSchedulerDetailsWeek(start, start.AddDays(30), weekly.Value, new LPSchedulerRepeatOpt());
                string message = CManagerLPSchedules.CreateSchedule(details, new List<LPVariableSet>(), lp, LPManager.LPLines, user);
                var rows = CManagerLPSchedules.GetLPSchedules(lp);
                idSchedule = rows.Count > 0 ? rows[0].IDSchedule : 0;
                return message;
            }

            public string Update(string lp, int idSchedule, DateTime start, DaysOfTheWeek_common days)
            {
                LPManager.OpenLP(lp, false);
                return CManagerLPSchedules.UpdateSchedule(new CSchedulerDetailsWeek(start, start.AddDays(30), days, new LPSchedulerRepeatOpt()),
                    new List<LPVariableSet>(), idSchedule, lp, LPManager.LPLines);
            }

            public string TaskName(int idSchedule)
            {
                return CManagerLPSchedules.GetLPSchedules(new RepoSchedule().GetSchedule(idSchedule).LPName).Single(r => r.IDSchedule == idSchedule).TaskName;
            }

            // What the scheduler page shows of the task (LPSchedulerCtrl.GetDataTable).
            public string Task(string taskName)
            {
                DateTime? last, next;
                TaskState? state = CManagerLPSchedules.GetWindowsSchedulerTaskDetails(taskName, out last, out next);
                return state == null ? null : state + " " + next;
            }

            // The task as the service keeps it: its file in the application's sub-folder.
            public string TaskFile(string taskName)
            {
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "TaskScheduler", "veldaRia", taskName + ".xml");
                return File.Exists(file) ? File.ReadAllText(file) : null;
            }

            public void Expand(int idSchedule)
            {
                new LPScheduleInstExpander().Expand(idSchedule);
            }

            // As the scheduler program runs it: outside any web request.
            public void Run(int idSchedule)
            {
                var request = System.Web.HttpContext.Current;
                System.Web.HttpContext.Current = null;
                try { new eXPorter2Scheduler.ScheduleWorker(idSchedule).Work(); }
                finally { System.Web.HttpContext.Current = request; }
            }

            public void Enable(int idScheduleInst, bool enabled)
            {
                using (var adapter = AdapterManager.Create<ScheduleInstTableAdapter>())
                    adapter.UpdateEnableDisable(enabled, idScheduleInst);
            }

            // The listing's rows (JsonSchedules): instance id, time and status.
            public List<string> Listing(string lp)
            {
                return new RepoSchedule().SearchSchedules(user, lp, DateTime.Today.AddDays(-1), DateTime.Today.AddDays(2), "dateTime", "asc").ToList()
                    .Select(r => r.idScheduleInst + " " + r.dateTime.ToString("HH:mm") + " " + (int)r.status).ToList();
            }

            public void Delete(int idSchedule)
            {
                Assert.Null(CManagerLPSchedules.DeleteSchedule(idSchedule));
            }
        }

        // The application's folder (the test's) holds a web.config, as WebStartTests writes it.
        static string Repository()
        {
            TestServer.AppFolder();
            return WebStartTests.Repository();
        }

        [Fact]
        public void AScheduledLPIsRegisteredRunByTheSchedulerEditedAndDeleted()
        {
            string db = Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                site.UseRepository(db);
                string lp = site.MakeLP();
                DateTime start = DateTime.Now.AddMinutes(-30);
                start = start.AddSeconds(-start.Second).AddMilliseconds(-start.Millisecond);
                int id;
                Assert.Null(site.Create(lp, start, null, out id));

                // The task starts the loader under the application's folder with the schedule's id.
                string task = site.TaskName(id);
                XElement exec = XElement.Parse(site.TaskFile(task)).Element("Actions").Element("Exec");
                Assert.EndsWith(@"bin\eXPorter2Loader.exe", (string)exec.Element("Command"));
                Assert.Equal(id.ToString(), (string)exec.Element("Arguments"));
                Assert.Equal("Ready " + start.AddDays(1), site.Task(task));

                // The listing expands the schedule into its instances; a disabled instance is not run.
                site.Expand(id);
                int today = int.Parse(site.Listing(lp)[0].Split(' ')[0]);
                site.Enable(today, false);
                site.Run(id);
                Assert.Equal(today + " " + start.ToString("HH:mm") + " " + (int)EScheduleInstStatus.disabled, site.Listing(lp)[0]);

                // Enabled, today's instance is due: the scheduler runs the LP and the listing shows it executed.
                site.Enable(today, true);
                site.Run(id);
                Assert.Equal(today + " " + start.ToString("HH:mm") + " " + (int)EScheduleInstStatus.success, site.Listing(lp)[0]);

                // The edit replaces the task under its name; the delete removes it.
                DateTime weekly = DateTime.Now.AddHours(1);
                weekly = weekly.AddSeconds(-weekly.Second).AddMilliseconds(-weekly.Millisecond);
                Assert.Null(site.Update(lp, id, weekly, LPSchedulerDayUtil.GetDayOfTheWeek(weekly.DayOfWeek)));
                Assert.Equal(task, site.TaskName(id));
                Assert.Contains("<WeeklyTrigger>", site.TaskFile(task));
                Assert.Equal("Ready " + weekly, site.Task(task));
                site.Delete(id);
                Assert.Null(site.Task(task));
                Assert.Null(site.TaskFile(task));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AWeeklyScheduleOnNoDayIsRefusedAndLeavesNoTask()
        {
            string db = Repository();
            try
            {
                var site = WebStartTests.Site.Create<Site>(db);
                site.UseRepository(db);
                string lp = site.MakeLP();
                int id;
                string message = site.Create(lp, DateTime.Now.AddHours(1), DaysOfTheWeek_common.None, out id);
                Assert.Contains("DaysOfWeek", message);
                Assert.Equal(0, id);
                Assert.Empty(site.Listing(lp));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }
    }
}
