using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    // Active Directory synchronization through ManagerActiveDirectory, as the AD integration pages call it, against
    // the directory stand-in (stubs/ActiveDirectory: corp.local, 4 users in 2 groups, one user outside OU=Staff).
    public class ActiveDirectoryTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";
        static readonly string Ldap = "LDAP://127.0.0.1:" + (Environment.GetEnvironmentVariable("ADSTANDIN_PORT") ?? "389") + "/";
        const string Account = "CN=Administrator,CN=Users,DC=corp,DC=local";

        // The logic as the AD pages run it, in an AppDomain of its own whose configuration names the repository; the
        // directory settings are read, as outside a request, from the web.config beside the application's bin folder,
        // written as Global Settings saves them.
        public class Site : MarshalByRefObject
        {
            public static Site Create(string db, string password)
            {
                Func<AppConfiguration.EConfigKey, string> key = k => Enum.GetName(typeof(AppConfiguration.EConfigKey), k);
                string webConfig = FolderManager.GetAppDirectory() + "web.config", written = webConfig + "." + db;
                File.WriteAllText(written, string.Format("<configuration><appSettings><add key=\"{0}\" value=\"{1}DC=corp,DC=local\" />" +
                    "<add key=\"{2}\" value=\"{3}\" /><add key=\"{4}\" value=\"{5}\" /></appSettings></configuration>",
                    key(AppConfiguration.EConfigKey.SiteActiveDirectory), Ldap, key(AppConfiguration.EConfigKey.ActiveDirectoryUserName), Account,
                    key(AppConfiguration.EConfigKey.ActiveDirectoryPasswordEnc), CryptUtil.Encrypt(password)));
                if (File.Exists(webConfig))
                    File.Replace(written, webConfig, null);   // at once: other tests read the file meanwhile
                else
                    File.Move(written, webConfig);
                string config = Path.Combine(Path.GetTempPath(), db + ".config");
                File.WriteAllText(config, string.Format("<configuration><connectionStrings><add name=\"{0}\" connectionString=\"{1}\" /></connectionStrings></configuration>",
                    ConnectionStrings.newKey, Server + "Initial Catalog=" + db));
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config };
                var site = (Site)AppDomain.CreateDomain("ad", null, setup).CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(Server + "Initial Catalog=" + db);
                return site;
            }

            // The typed DataSets take the repository from their settings (see LogicTests.Licence).
            public void Open(string connectionString)
            {
                TestServer.Repository(connectionString);
            }

            // The settings page's save (mode, and the container path in container mode), then the sync page's read
            // of the directory: "login name email" per user and the group names, sorted.
            public string[][] Read(EADMode mode, string container)
            {
                ManagerActiveDirectory.SetSynchronizationMode(mode);
                if (container != null)
                    ManagerActiveDirectory.PathLDAPContainer = Ldap + container;
                List<ADGroup> groups;
                List<ADUser> users;
                ManagerActiveDirectory.GetDataToImport(out groups, out users);
                return new[] { users.Select(u => u.login + " " + u.name + " " + u.email).OrderBy(s => s, StringComparer.Ordinal).ToArray(), groups.Select(g => g.groupName).OrderBy(s => s, StringComparer.Ordinal).ToArray() };
            }

            // The login's checks of a directory user (DOMAIN\login, its password): found with that password, and
            // the group the user is in.
            public string SignIn(string login, string password)
            {
                return ManagerActiveDirectory.IsAuthenticatedInActiveDirectory(login, password) + " " + ManagerActiveDirectory.GetUserMemberOfByLogin(login);
            }

            // The sync page's save with every row ticked: what was added, what was there, the users' errors.
            public string[][] SyncAll()
            {
                List<ADGroup> groups;
                List<ADUser> users;
                ManagerActiveDirectory.GetDataToImport(out groups, out users);
                ADImportResult result = ManagerActiveDirectory.Synchronize(users, groups);
                return new[] {
                    result.usersResult.adUsersAdded.Select(u => u.login).Concat(result.groupsResult.adGroupsAdded.Select(g => g.groupName)).OrderBy(s => s, StringComparer.Ordinal).ToArray(),
                    result.usersResult.adUsersAlreadyPresent.Select(u => u.login).Concat(result.groupsResult.adGroupsAlreadyPresent.Select(g => g.groupName)).OrderBy(s => s, StringComparer.Ordinal).ToArray(),
                    result.usersResult.errorDict.Values.ToArray() };
            }
        }

        static string Query(string db, string sql)
        {
            using (var conn = new SqlConnection(Server + "Initial Catalog=" + db))
            {
                conn.Open();
                var rows = new List<string>();
                using (var reader = new SqlCommand(sql, conn).ExecuteReader())
                    while (reader.Read())
                        rows.Add(string.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(i => reader[i].ToString())));
                return string.Join(", ", rows.OrderBy(r => r, StringComparer.Ordinal));
            }
        }

        // A change to the stand-in's directory in LDIF (ldapmodify through its LDAP, as the directory's administrator).
        static void ChangeDirectory(string ldif)
        {
            var start = new System.Diagnostics.ProcessStartInfo("ldapmodify", "-x -H " + Ldap.Replace("LDAP://", "ldap://").TrimEnd('/') + " -D \"" + Account + "\" -w Admin#2024")
                { UseShellExecute = false, RedirectStandardInput = true };
            using (var process = System.Diagnostics.Process.Start(start))
            {
                process.StandardInput.Write(ldif);
                process.StandardInput.Close();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }

        [Fact]
        public void FullSyncAddsTheDirectorysGroupsAndUsersOnceAndFindsThemPresentAfter()
        {
            string db = WebStartTests.Repository("ad");
            try
            {
                var site = Site.Create(db, "Admin#2024");
                string[][] read = site.Read(EADMode.Full, null);
                Assert.Equal(new[] { "abrown Anna Brown anna.brown@corp.local", "jsmith John Smith john.smith@corp.local",
                    "mgarcia Maria Garcia maria.garcia@corp.local", "pjones Peter Jones peter.jones@corp.local" }, read[0]);
                Assert.Equal(new[] { "Finance", "Sales" }, read[1]);

                string[][] first = site.SyncAll();
                Assert.Equal(new[] { "Finance", "Sales", "abrown", "jsmith", "mgarcia", "pjones" }, first[0]);
                Assert.Empty(first[1]);
                Assert.Empty(first[2]);
                Assert.Equal("abrown Anna Brown anna.brown@corp.local 3, jsmith John Smith john.smith@corp.local 3, " +
                    "mgarcia Maria Garcia maria.garcia@corp.local 3, pjones Peter Jones peter.jones@corp.local 3",
                    Query(db, "SELECT UserName, FullName, Email, UserType FROM dbo.[User] WHERE UserName <> 'SysAdmin'"));
                Assert.Equal("Finance, Sales", Query(db, "SELECT UsergroupName FROM dbo.Usergroup"));

                // Users are known by their login, the name they were added under.
                string[][] second = site.SyncAll();
                Assert.Empty(second[0]);
                Assert.Equal(first[0], second[1]);
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AGroupWithANameLongerThan25CharactersIsAddedCutOnceAndFoundPresentOnTheNextSync()
        {
            string db = WebStartTests.Repository("ad");
            const string dn = "CN=Regional Sales Team Northwest,OU=Staff,DC=corp,DC=local";
            ChangeDirectory("dn: " + dn + "\nchangetype: add\nobjectClass: group\ncn: Regional Sales Team Northwest\nname: Regional Sales Team Northwest\n");
            try
            {
                var site = Site.Create(db, "Admin#2024");
                Assert.Contains("Regional Sales Team Northwest", site.Read(EADMode.Full, null)[1]);
                string[][] first = site.SyncAll();
                Assert.Contains("Regional Sales Team Northwest", first[0]);
                Assert.Equal("Finance, Regional Sales Team North, Sales", Query(db, "SELECT UsergroupName FROM dbo.Usergroup"));

                // The group is stored under its first 25 characters and known by them on the next run.
                string[][] second = site.SyncAll();
                Assert.Empty(second[0]);
                Assert.Equal(first[0], second[1]);
                Assert.Empty(second[2]);
                Assert.Equal("Finance, Regional Sales Team North, Sales", Query(db, "SELECT UsergroupName FROM dbo.Usergroup"));
            }
            finally
            {
                ChangeDirectory("dn: " + dn + "\nchangetype: delete\n");
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ContainerModeReadsTheContainerOnly()
        {
            string db = WebStartTests.Repository("ad");
            try
            {
                string[][] read = Site.Create(db, "Admin#2024").Read(EADMode.Mixed, "OU=Staff,DC=corp,DC=local");
                Assert.Equal(new[] { "abrown", "jsmith", "pjones" }, read[0].Select(u => u.Split(' ')[0]));
                Assert.Equal(new[] { "Finance", "Sales" }, read[1]);
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ADirectoryUserSignsInWithTheDirectoryPasswordOnly()
        {
            string db = WebStartTests.Repository("ad");
            try
            {
                var site = Site.Create(db, "Admin#2024");
                Assert.Equal("True CN=Sales,OU=Staff,DC=corp,DC=local", site.SignIn("jsmith", "John#2024"));
                Assert.StartsWith("False", site.SignIn("jsmith", "Anna#2024"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AWrongDirectoryPasswordReadsNothingAndNoModeRefusesToRead()
        {
            string db = WebStartTests.Repository("ad");
            try
            {
                var site = Site.Create(db, "wrong");
                string[][] read = site.Read(EADMode.Full, null);
                Assert.Empty(read[0]);
                Assert.Empty(read[1]);
                Assert.Equal("", Query(db, "SELECT UserName FROM dbo.[User] WHERE UserName <> 'SysAdmin'"));
                Assert.Equal("Wrong AD mode.", Assert.ThrowsAny<Exception>(() => site.Read(EADMode.Manual, null)).Message);
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }
    }
}
