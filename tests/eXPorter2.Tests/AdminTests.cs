using System;
using System.IO;
using System.Linq;
using System.Threading;
using eXPorter2Common;
using eXPorter2DataAccess;
using eXPorter2Logic;
using eXPorter2Logic.autoUpdate;
using eXPorter2Utils;
using Xunit;

namespace eXPorter2.Tests
{
    // The administration's jobs through the logic its pages call (users and groups, e-mail and SMS settings,
    // licence key, network adapters, update check), on a repository made from the install script. The mail
    // goes to the mail server start.sh starts (127.0.0.1:EXPORTER2_SMTP_PORT, its Maildir obj/start/mail), the
    // update check to the update site's stand-in (stubs/UpdateSite).
    public class AdminTests
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
        static readonly int SmtpPort = int.Parse(Environment.GetEnvironmentVariable("EXPORTER2_SMTP_PORT") ?? "2525");
        static readonly string Maildir = Path.Combine(Root, "obj/start/mail/new");

        public class Admin : WebStartTests.Site
        {
            public EAddUserGroupResult AddUserGroup(string name)
            {
                return CManagerUsers.AddUserGroup(name);
            }

            public EAddUserResult AddUser(string username, string password, bool isDesigner, bool isNonDesigner, string group)
            {
                return UserManager.AddUser(username, username + " Admin", CryptUtil.Encrypt(password), false, isDesigner, isNonDesigner, false, false, false, false, false, false, false, false,
                    EUserType.basic, group, null, null, false, true);
            }

            // Full name, roles and group as the users table shows them, or null for no such user.
            public string Show(string username)
            {
                var user = CManagerUsers.GetUser(username);
                return user == null ? null : string.Join(",", user.FullName, user.IsDesigner, user.IsNonDesigner, user.UsergroupName);
            }

            public void Rename(string username, string fullName)
            {
                var user = CManagerUsers.GetUser(username);
                CManagerUsers.UpdateUser(username, username, fullName, null, user.IsAdmin, user.IsDesigner, user.IsNonDesigner, false, false, false, false, false, false, false, false,
                    EUserType.basic, user.UsergroupName, null, null, false, true);
            }

            public EDeleteUserResult DeleteUser(string username)
            {
                return UserManager.DeleteUser(username).result;
            }

            public bool IsActive(string username)
            {
                return CManagerUsers.GetUser(username).Active;
            }

            // The user becomes a dictionary's owner, as the dictionary's creation makes it (DictionaryOperations).
            public void Own(string dictName, string username)
            {
                using (var adapter = AdapterManager.Create<eXPorter2DataSets.ds2TableAdapters.OwnershipDictTableAdapter>())
                    adapter.InsertQuery(dictName, username);
            }

            // Saves the settings, forgets the cached copy as a restart does, reads them back and sends the test mail.
            public string[] EmailSettings(string host, int port)
            {
                EmailManager.SetEmailSettings(new EmailSettings("exporter2@localhost", host, port, false, "admin@example.test"));
                CManagerSettings.ClearEmailSettingsBuffer(true);
                var read = EmailManager.GetEmailSettings();
                return new[] { read.smtpAddress + ":" + read.port + ":" + read.ssl, EmailManager.ValidateEmailSettings(read) };
            }

            public string SmsTest(string host, int port, string telNumber)
            {
                SMSManager.SetSMSSettings(new SMSSettings("exporter2@localhost", host, port, false, "sms@gateway.example.test", "gw-secret"));
                CManagerSettings.ClearSMSViaEmailSettingsBuffer(true);
                return SMSManager.ValidateSMSSettings(SMSManager.GetSMSSettings(), telNumber);
            }

            public ELicenseStatus SetLicenseKey(string key)
            {
                return new LicenseManager().SetLicenseKey(key, "SysAdmin");
            }

            public string GetLicenseKey()
            {
                return new LicenseManager().GetLicenseKey();
            }

            public string[] NicMacAddresses()
            {
                return NetworkAdapterHelper.GetMachineNICs().Select(n => n.macAddress.ToLower()).ToArray();
            }
        }

        // The version check's thread runs until its AppDomain is unloaded.
        public class UpdateCheck : MarshalByRefObject
        {
            public string[] Run()
            {
                VersionCheckManager.OnAppStart();
                for (int i = 0; i < 600 && VersionCheckManager.result == null; i++)
                    Thread.Sleep(100);
                var result = VersionCheckManager.result;
                return new[] { result.version, result.downloadUrl, result.errorMsg };
            }
        }

        static string Mail(string text)
        {
            return Directory.GetFiles(Maildir).Select(File.ReadAllText).FirstOrDefault(m => m.Contains(text));
        }

        [Fact]
        public void UsersOfAGroupAreAddedEditedAndDeletedAndSignIn()
        {
            string db = WebStartTests.Repository();
            try
            {
                var admin = WebStartTests.Site.Create<Admin>(db);
                Assert.Equal(EAddUserGroupResult.Success, admin.AddUserGroup("Sales"));
                Assert.Equal(EAddUserGroupResult.unexpectedFail, admin.AddUserGroup("Sales"));
                Assert.Equal(EAddUserResult.Ok, admin.AddUser("alice", "alice1", true, false, "Sales"));
                Assert.Equal(EAddUserResult.Ok, admin.AddUser("bob", "bob1", false, true, "Sales"));
                Assert.Equal("alice Admin,True,False,Sales", admin.Show("alice"));
                Assert.Equal("bob Admin,False,True,Sales", admin.Show("bob"));
                Assert.Equal(EAddUserResult.AlreadyExists, admin.AddUser("alice", "x", false, true, null));
                Assert.Equal(EAddUserResult.Reserved, admin.AddUser("Shared", "x", false, true, null));

                admin.Rename("alice", "Alice Designer");
                Assert.Equal("Alice Designer,True,False,Sales", admin.Show("alice"));
                Assert.Equal(EDeleteUserResult.Ok, admin.DeleteUser("bob"));
                Assert.Null(admin.Show("bob"));
                // An owner is only disabled, and can't sign in any more.
                Assert.Equal(EAddUserResult.Ok, admin.AddUser("carol", "carol1", false, true, "Sales"));
                admin.Own("Sales data", "carol");
                Assert.Equal(EDeleteUserResult.Deactivated, admin.DeleteUser("carol"));
                Assert.False(admin.IsActive("carol"));
                Assert.False(admin.SignIn("carol", "carol1"));

                Assert.True(admin.SignIn("alice", "alice1"));
                Assert.False(admin.SignIn("bob", "bob1"));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void EmailAndSmsSettingsAreKeptAndTheirTestMailsArrive()
        {
            string db = WebStartTests.Repository();
            try
            {
                var admin = WebStartTests.Site.Create<Admin>(db);
                var email = admin.EmailSettings("127.0.0.1", SmtpPort);
                Assert.Equal("127.0.0.1:" + SmtpPort + ":False", email[0]);
                Assert.Null(email[1]);
                Assert.NotNull(Mail("The email settings are valid."));

                string tel = "+44 7700 " + new Random().Next(100000, 999999);
                Assert.Null(admin.SmsTest("127.0.0.1", SmtpPort, tel));
                string sms = Mail("Subject: " + tel);
                Assert.Contains("gw-secret", sms);
                Assert.Contains("To: sms@gateway.example.test", sms);

                // No server on the port: the test mail's error comes back to the page.
                Assert.NotNull(admin.EmailSettings("127.0.0.1", 1)[1]);
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AMadeUpLicenceKeyIsRefusedAndTheAdaptersAreThisMachines()
        {
            string db = WebStartTests.Repository();
            try
            {
                var admin = WebStartTests.Site.Create<Admin>(db);
                Assert.Equal(ELicenseStatus.Invalid, admin.SetLicenseKey(Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("MADE-UP-LICENCE-KEY-0001"))));
                Assert.Null(admin.GetLicenseKey());

                string[] macs = Directory.GetDirectories("/sys/class/net").Where(d => Path.GetFileName(d) != "lo" && File.ReadAllText(d + "/operstate").Trim() == "up")
                    .Select(d => File.ReadAllText(d + "/address").Trim().Replace(":", "")).ToArray();
                Assert.NotEmpty(macs);
                Assert.Equal(macs.OrderBy(m => m), admin.NicMacAddresses().OrderBy(m => m));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void TheUpdateCheckReadsTheVersionTheUpdateSiteServes()
        {
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory };
            var domain = AppDomain.CreateDomain("updatecheck", null, setup);
            try
            {
                var check = (UpdateCheck)domain.CreateInstanceAndUnwrap(typeof(UpdateCheck).Assembly.FullName, typeof(UpdateCheck).FullName);
                string[] served = File.ReadAllLines(Path.Combine(Root, "stubs/UpdateSite/www/eXPorter_latest/autoupdate.txt"));
                string[] result = check.Run();
                Assert.Null(result[2]);
                Assert.Equal(served[0], result[0]);
                Assert.EndsWith("/eXPorter_latest/" + served[1], result[1]);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }
    }
}
