using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using eXPorter2Configuration;
using eXPorter2Logic;
using Xunit;

namespace eXPorter2.Tests
{
    // The loader and the scheduler run as programs under Mono, in an application folder laid out
    // as installed: bin/ holding both programs, web.config beside bin/, and the scheduler's
    // exe.config pointing at a repository on the SQL Server stand-in. Both write the detailed log.
    public class SchedulerTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;Encrypt=false;";
        const string Db = "exporter2_scheduler_test";
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

        static void Repository()
        {
            DataSetTests.Repository(Db);
        }

        // Copies the builds of both programs into APP/bin, writes APP/web.config, and sets the
        // scheduler's connection string the way the installer does (ApplySettings).
        static string AppFolder()
        {
            Repository();
            string app = Path.Combine(Path.GetTempPath(), "exporter2_sched_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string bin = Path.Combine(app, "bin");
            string configuration = Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            Directory.CreateDirectory(bin);
            foreach (string part in new[] { "021_eXPorter2Scheduler", "008_eXPorter2SchedulerLoader" })
                foreach (string file in Directory.GetFiles(Path.Combine(Root, part, "bin", configuration)))
                    File.Copy(file, Path.Combine(bin, Path.GetFileName(file)), true);
            File.WriteAllText(Path.Combine(app, "web.config"), "<configuration />");
            var config = ConfigurationManager.OpenExeConfiguration(Path.Combine(bin, "eXPorter2Scheduler.exe"));
            config.ConnectionStrings.ConnectionStrings[ConnectionStrings.newKey].ConnectionString = Server + "Initial Catalog=" + Db;
            config.Save();
            // The loader names the scheduler without a path; Mono starts such a program from the
            // working folder only when it is executable.
            Process.Start("chmod", "+x \"" + Path.Combine(bin, "eXPorter2Scheduler.exe") + "\"").WaitForExit();
            return app;
        }

        static string Run(string app, string exe, string args)
        {
            var psi = new ProcessStartInfo("mono", exe + " " + args);
            psi.WorkingDirectory = Path.Combine(app, "bin");
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (var p = Process.Start(psi))
            {
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            string log = Directory.GetFiles(Path.Combine(app, "UserData"), "lpdetailedlog.txt", SearchOption.AllDirectories).Single();
            string text = File.ReadAllText(log);
            Directory.Delete(app, true);
            return text;
        }

        [Fact]
        public void TheLoaderStartsTheSchedulerWithItsArguments()
        {
            // A fresh repository without a key is in its trial, so the run gets past the licence
            // and looks the schedule up.
            string log = Run(AppFolder(), "eXPorter2Loader.exe", "42");
            Assert.Contains("[SchedulerLoader] Scheduler loader started with params: \"42 \".", log);
            Assert.Contains("[Scheduler] Starting scheduled task. (IDSchedule = 42)", log);
            Assert.Contains("[Scheduler] Schedule not found in the database. Aborting.", log);
            Assert.DoesNotContain("Scheduler error.", log);
            Assert.Contains("[SchedulerLoader] Scheduler loader closed.", log);
        }

        [Fact]
        public void WithTheTrialOverTheSchedulerStopsAtTheLicenceCheck()
        {
            // No key, and content older than the trial: the licence is not valid.
            string app = AppFolder();
            string name = "sched" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new SqlConnection(Server + "Initial Catalog=" + Db))
            {
                conn.Open();
                var cmd = new SqlCommand("INSERT INTO dbo.Dictionary (DictName, DSN, DateCreated, DriverName) VALUES (@n, 'dsn', @c, 'SqlServer')", conn);
                cmd.Parameters.AddWithValue("@n", name);
                cmd.Parameters.AddWithValue("@c", DateTime.Now.AddDays(-(LicenseManager.trialDaysCount + 1)));
                cmd.ExecuteNonQuery();
                try
                {
                    string log = Run(app, "eXPorter2Scheduler.exe", "42");
                    Assert.Contains("[Scheduler] Checking license.", log);
                    Assert.Contains("[Scheduler] License not valid. Aborting.", log);
                    Assert.DoesNotContain("Schedule not found", log);
                    Assert.Contains("[Scheduler] Scheduler closed.", log);
                }
                finally
                {
                    cmd = new SqlCommand("DELETE FROM dbo.Dictionary WHERE DictName = @n", conn);
                    cmd.Parameters.AddWithValue("@n", name);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
