using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using eXPorter2Common;
using eXPorter2Logic;
using Xunit;

namespace eXPorter2.Tests
{
    // Licence rules without a key: the trial runs from the oldest content date, and a content date
    // later than the clock moves "now" forward.
    public class LogicTests
    {
        const string Server = "Data Source=127.0.0.1,1433;User ID=exporter;Password=exporter;";
        const string Db = "exporter2_logic_test";   // the name App.config gives the logic part

        static string Repository()
        {
            using (var conn = new SqlConnection(Server + "Initial Catalog=master"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT COUNT(*) FROM sysdatabases WHERE name = '" + Db + "'";
                if ((int)cmd.ExecuteScalar() == 0)
                {
                    cmd.CommandText = "CREATE DATABASE [" + Db + "]";
                    cmd.ExecuteNonQuery();
                    conn.ChangeDatabase(Db);
                    string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
                    string script = File.ReadAllText(Path.Combine(root, "013_eXPorter2WebApplication/Install/database.sql"));
                    foreach (var batch in script.Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(b => b.Trim().Length > 0))
                    {
                        cmd.CommandText = batch;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            return Server + "Initial Catalog=" + Db;
        }

        // Runs the check with one dictionary carrying the given dates, removed afterwards.
        static T WithDictionary<T>(DateTime created, DateTime? modified, Func<T> check)
        {
            string cs = Repository();
            string name = "lic" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new SqlConnection(cs))
            {
                conn.Open();
                var cmd = new SqlCommand("INSERT INTO dbo.Dictionary (DictName, DSN, DateCreated, DateModified, DriverName) VALUES (@n, 'dsn', @c, @m, 'SqlServer')", conn);
                cmd.Parameters.AddWithValue("@n", name);
                cmd.Parameters.AddWithValue("@c", created);
                cmd.Parameters.AddWithValue("@m", (object)modified ?? DBNull.Value);
                cmd.ExecuteNonQuery();
                try { return check(); }
                finally
                {
                    cmd = new SqlCommand("DELETE FROM dbo.Dictionary WHERE DictName = @n", conn);
                    cmd.Parameters.AddWithValue("@n", name);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void WithoutKeyANewRepositoryRunsTheTrialAndAllowsAnyAccount()
        {
            var manager = new LicenseManager();
            int? days = null;
            var status = WithDictionary(DateTime.Now, null, () => manager.CheckLic(out days));
            Assert.Equal(ELicenseStatus.Bypass, status);
            Assert.Equal(LicenseManager.trialDaysCount, days);
            Assert.Equal(LicenseManager.ELicenseRole.none, WithDictionary(DateTime.Now, null,
                () => manager.CanAddUser(true, false, false, false, false, false, false, false, true, false)));
        }

        [Fact]
        public void WithoutKeyTheTrialEndsAfterItsDaysAndNoAccountCanBeAdded()
        {
            var manager = new LicenseManager();
            int? days = 0;
            var status = WithDictionary(DateTime.Now.AddDays(-(LicenseManager.trialDaysCount + 1)), null, () => manager.CheckLic(out days));
            Assert.Equal(ELicenseStatus.Invalid, status);
            Assert.Null(days);
            Assert.Null(WithDictionary(DateTime.Now.AddDays(-(LicenseManager.trialDaysCount + 1)), null,
                () => manager.CanAddUser(false, true, false, false, false, false, false, false, false, false)));
        }

        [Fact]
        public void SettingTheClockBackDoesNotExtendTheTrial()
        {
            // Created 3 days ago, but modified 20 days "later" than the clock: the trial counts 23 days.
            var manager = new LicenseManager();
            int? days = 0;
            var status = WithDictionary(DateTime.Now.AddDays(-3), DateTime.Now.AddDays(20), () => manager.CheckLic(out days));
            Assert.Equal(ELicenseStatus.Invalid, status);
            Assert.Null(days);
        }
    }
}
