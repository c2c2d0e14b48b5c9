using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Logic;
using Xunit;

namespace eXPorter2.Tests
{
    // The install wizard's database steps: the server, login and roles are checked, then the repository is
    // created from Install\database.sql. The installer connects with Windows authentication (here Kerberos,
    // set up by the stand-in's start script for the local user).
    public class InstallTests
    {
        public class Wizard : MarshalByRefObject
        {
            // The pages' calls: step 2 checks the server and keeps the settings in the session, the last
            // step installs the database. Null, or the first error.
            public string Install(string server, string db)
            {
                string error = Check(server, db, false);
                if (error != null)
                    return error;
                InstallDBResult result = InstallManagerSqlServer.InstallDatabase(Environment.UserName, Environment.UserDomainName, null, new ForceSettingsSet());
                return result == null ? null : result.errorMsg ?? "missing roles";
            }

            public string Check(string server, string db, bool dbMustExist)
            {
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(TextWriter.Null));
                SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(
                    "install", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                    HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                // Step 1 keeps the web server's user, which later steps impersonate (its checks are Windows' own).
                HttpContext.Current.Session[SKeys.InstallImpersonationSettings] = new InstallImpersonationSettings(Environment.UserDomainName, Environment.UserName, null);
                var settings = new SqlServerSettings(server, db, SqlServerSettings.ESecurity.impAuth);
                return InstallManagerSqlServer.SetInstallSqlServerSettings(settings, false, dbMustExist, false);
            }

            // Step 3 after Next with Local User and the password typed (Next refused, the step shows again): the
            // scripts that the step registers for its page.
            public string LoginStepScriptsAfterNext(string password)
            {
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/installation/InstallStep3.aspx", ""), new HttpResponse(TextWriter.Null));
                var step = new eXPorter2WebApplication.InstallStep3Ctrl();
                foreach (FieldInfo field in typeof(eXPorter2WebApplication.InstallStep3Ctrl).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                    if (typeof(Control).IsAssignableFrom(field.FieldType))
                        field.SetValue(step, Activator.CreateInstance(field.FieldType));
                ((TextBox)typeof(eXPorter2WebApplication.InstallStep3Ctrl).GetField("TextBoxPassword", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(step)).Text = password;
                var page = new Page();
                var scripts = new ScriptManager();
                page.Controls.Add(scripts);
                page.Controls.Add(step);
                typeof(ScriptManager).GetMethod("OnInit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(scripts, new object[] { EventArgs.Empty });
                typeof(eXPorter2WebApplication.InstallStep3Ctrl).GetMethod("OnPreRender", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(step, new object[] { EventArgs.Empty });
                return string.Concat(scripts.GetRegisteredStartupScripts().Select(script => script.Script));
            }

            // The wizard runs in an AppDomain of its own, as in the web application (its path set), so that Mono's
            // System.Web configuration, which the request context brings in, has an application to read.
            public static Wizard Create()
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                var domain = AppDomain.CreateDomain("install", null, setup);
                domain.SetData(".appPath", FolderManager.GetAppDirectory());
                domain.SetData(".appVPath", "/");
                return (Wizard)domain.CreateInstanceAndUnwrap(typeof(Wizard).Assembly.FullName, typeof(Wizard).FullName);
            }
        }

        static readonly string Server = TestServer.Address;

        [Fact]
        public void TheWizardChecksTheServerAndCreatesTheRepositoryThatTheApplicationLogsInto()
        {
            string db = "exporter2_install_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string app = FolderManager.GetAppDirectory();
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
            Directory.CreateDirectory(app + "Install");
            File.Copy(Path.Combine(root, "013_eXPorter2WebApplication/Install/database.sql"), app + "Install/database.sql", true);
            if (!File.Exists(app + "web.config"))
                File.WriteAllText(app + "web.config", "<configuration><appSettings/></configuration>");

            string error = Wizard.Create().Install(Server, db);
            Assert.True(error == null, error);

            // The application's own login (impAuth) reaches the new repository and finds its version stamped.
            using (var conn = new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}",
                Server, db, SqlServerSettings.defDBUsername, SqlServerSettings.defDBPassword)))
            {
                conn.Open();
                Assert.Equal(InstallManager.appVersion, new SqlCommand("SELECT Version FROM dbo.eXPorterDBVersion", conn).ExecuteScalar());
                new SqlCommand("USE master; DROP DATABASE [" + db + "]", conn).ExecuteNonQuery();
            }
        }

        [Fact]
        public void AnExistingDatabaseIsRequiredWhereTheWizardAsksForOne()
        {
            Assert.Equal("The selected database doesn't exist.", Wizard.Create().Check(Server, "exporter2_missing_" + Guid.NewGuid().ToString("N").Substring(0, 8), true));
        }

        [Fact]
        public void TheLoginStepDoesNotWriteTheDatabasePasswordIntoItsPage()
        {
            string scripts = Wizard.Create().LoginStepScriptsAfterNext("Db-Secret-1");
            Assert.Contains("exp_installStep3Manager.TextBoxPassword_Id", scripts);
            Assert.DoesNotContain("Db-Secret-1", scripts);
        }
    }
}
