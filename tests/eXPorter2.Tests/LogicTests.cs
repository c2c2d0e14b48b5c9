using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic;
using Xunit;

namespace eXPorter2.Tests
{
    // Licence rules without a key: the trial runs from the oldest content date, and a content date
    // later than the clock moves "now" forward.
    public class LogicTests
    {
        const string Db = "exporter2_logic_test";   // the name App.config gives the logic part

        static string Repository()
        {
            return DataSetTests.Repository(Db);
        }

        // The licence manager runs in an AppDomain of its own, configured by App.config: in the test run's
        // domain, Mono's System.Web (started there by other tests' HttpContext) answers ConfigurationManager
        // from a web.config without the repository, whose empty connection string makes LINQ to SQL try
        // Windows authentication.
        public class Licence : MarshalByRefObject
        {
            public static Licence Create()
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                var licence = (Licence)AppDomain.CreateDomain("licence", null, setup).CreateInstanceAndUnwrap(typeof(Licence).Assembly.FullName, typeof(Licence).FullName);
                licence.Configure();
                return licence;
            }

            // The typed DataSets (the licence key's adapter) take their connection string from their settings,
            // which .NET fills from App.config's connectionStrings; Mono's settings provider doesn't, and falls
            // back to the default (Integrated Security).
            public void Configure()
            {
                TestServer.Repository(eXPorter2Configuration.ConnectionStrings.GetExporter2ConnectionString());
            }

            public Tuple<ELicenseStatus, int?> CheckLic()
            {
                int? days;
                var status = new LicenseManager().CheckLic(out days);
                return Tuple.Create(status, days);
            }

            public LicenseManager.ELicenseRole? CanAddUser(bool isDesigner, bool isNonDesigner, bool isDashDesigner, bool isDashUser, bool isDrillDesigner, bool isDrillUser, bool isKpiDesigner, bool isKpiUser, bool isProDesigner, bool isProUser)
            {
                return new LicenseManager().CanAddUser(isDesigner, isNonDesigner, isDashDesigner, isDashUser, isDrillDesigner, isDrillUser, isKpiDesigner, isKpiUser, isProDesigner, isProUser);
            }
        }

        static readonly Licence manager = Licence.Create();

        static ELicenseStatus CheckLic(out int? days)
        {
            var result = manager.CheckLic();
            days = result.Item2;
            return result.Item1;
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
            int? days = null;
            var status = WithDictionary(DateTime.Now, null, () => CheckLic(out days));
            Assert.Equal(ELicenseStatus.Bypass, status);
            Assert.Equal(LicenseManager.trialDaysCount, days);
            Assert.Equal(LicenseManager.ELicenseRole.none, WithDictionary(DateTime.Now, null,
                () => manager.CanAddUser(true, false, false, false, false, false, false, false, true, false)));
        }

        [Fact]
        public void WithoutKeyTheTrialEndsAfterItsDaysAndNoAccountCanBeAdded()
        {
            int? days = 0;
            var status = WithDictionary(DateTime.Now.AddDays(-(LicenseManager.trialDaysCount + 1)), null, () => CheckLic(out days));
            Assert.Equal(ELicenseStatus.Invalid, status);
            Assert.Null(days);
            Assert.Null(WithDictionary(DateTime.Now.AddDays(-(LicenseManager.trialDaysCount + 1)), null,
                () => manager.CanAddUser(false, true, false, false, false, false, false, false, false, false)));
        }

        [Fact]
        public void SettingTheClockBackDoesNotExtendTheTrial()
        {
            // Created 3 days ago, but modified 20 days "later" than the clock: the trial counts 23 days.
            int? days = 0;
            var status = WithDictionary(DateTime.Now.AddDays(-3), DateTime.Now.AddDays(20), () => CheckLic(out days));
            Assert.Equal(ELicenseStatus.Invalid, status);
            Assert.Null(days);
        }
    }
}
