using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Utils;
using eXPorter2WebApplication;
using Xunit;

namespace eXPorter2.Tests
{
    // The web application's sign-in: the login page's validators check the account that UserManager wrote to
    // a repository on the stand-in made from the install script.
    public class WebStartTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";

        internal static string Repository(string area = "webstart")
        {
            string db = "exporter2_" + area + "_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new SqlConnection(Server + "Initial Catalog=master"))
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                cmd.CommandText = "CREATE DATABASE [" + db + "]";
                cmd.ExecuteNonQuery();
                conn.ChangeDatabase(db);
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
                string script = File.ReadAllText(Path.Combine(root, "013_eXPorter2WebApplication/Install/database.sql"));
                foreach (var batch in script.Split(new[] { "\r\nGO\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(b => b.Trim().Length > 0))
                {
                    cmd.CommandText = batch;
                    cmd.ExecuteNonQuery();
                }
            }
            return db;
        }

        internal static void Drop(string db)
        {
            using (var conn = new SqlConnection(Server + "Initial Catalog=master"))
            {
                conn.Open();
                new SqlCommand("DROP DATABASE [" + db + "]", conn).ExecuteNonQuery();
            }
        }
        // The login control's own checks, as the page runs them on a postback.
        class LoginProbe : LoginCtrl
        {
            public bool SignIn(string username, string password)
            {
                TextBoxUserName = new TextBox { Text = username };
                TextBoxPassword = new TextBox { Text = password };
                CustomValidatorUsername = new CustomValidator();
                ImageButtonLogin = new ImageButton();
                var user = new ServerValidateEventArgs(username, true);
                CustomValidatorUsername_ServerValidate(CustomValidatorUsername, user);
                CustomValidatorUsername.IsValid = user.IsValid;
                var pass = new ServerValidateEventArgs(password, true);
                CustomValidatorPassword_ServerValidate(null, pass);
                return user.IsValid && pass.IsValid;
            }
        }

        // Runs in an AppDomain of its own with the application's path set (see InstallTests), in a request.
        public class Site : MarshalByRefObject
        {
            public static Site Create(string db)
            {
                return Create<Site>(db);
            }

            public static T Create<T>(string db) where T : Site
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                var domain = AppDomain.CreateDomain("webstart", null, setup);
                domain.SetData(".appPath", eXPorter2Configuration.FolderManager.GetAppDirectory());
                domain.SetData(".appVPath", "/");
                var site = (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
                site.Open(Server + "Initial Catalog=" + db);
                return site;
            }

            // The typed DataSets take the repository from their settings (see LogicTests.Licence).
            public void Open(string connectionString)
            {
                TestServer.Repository(connectionString);
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/Login.aspx", ""), new HttpResponse(TextWriter.Null));
                SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(
                    "login", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                    HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            }

            public EAddUserResult AddUser(string username, string password)
            {
                return UserManager.AddUser(username, "Web start", CryptUtil.Encrypt(password), true, false, false, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, false, true);
            }

            public bool SignIn(string username, string password)
            {
                var login = new LoginProbe();
                new Page().Controls.Add(login);
                return login.SignIn(username, password);
            }
        }

        [Fact]
        public void TheLoginAcceptsTheAccountsPasswordAndRefusesAnother()
        {
            TestServer.AppFolder();
            string db = Repository();
            try
            {
                var site = Site.Create(db);
                Assert.Equal(EAddUserResult.Ok, site.AddUser("webuser", "Secret1"));

                Assert.True(site.SignIn("webuser", "Secret1"));
                Assert.False(site.SignIn("webuser", "secret1"));
                Assert.False(site.SignIn("", "Secret1"));
                // The install's own administrator signs in with the password the script gives it.
                Assert.True(site.SignIn("SysAdmin", "sysadmin"));
            }
            finally
            {
                Drop(db);
            }
        }
    }
}
