using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using eXPorter2Common;
using eXPorter2Configuration;
using eXPorter2DataSets;
using eXPorter2Logic;
using eXPorter2Logic.lp;
using eXPorter2Logic.lpExport;
using eXPorter2Utils;
using eXPorter2WebApplication;
using Xunit;

namespace eXPorter2.Tests
{
    // LPs as the LP designer saves, opens, edits and runs them, against the FTP server and the mail server that
    // start.sh serves (start.sh services, as .ci/run starts them: FTP on 127.0.0.1:EXPORTER2_FTP_PORT, default 2121,
    // account exporter/exporter; mail on 127.0.0.1:EXPORTER2_SMTP_PORT, default 2525, kept in obj/start/mail),
    // in a repository made from the install script.
    public class LPRunTests
    {
        static readonly string Server = "Data Source=" + TestServer.Address + ";User ID=exporter;Password=exporter;";
        static readonly string Ftp = "ftp://127.0.0.1:" + (Environment.GetEnvironmentVariable("EXPORTER2_FTP_PORT") ?? "2121") + "/";
        static readonly int Smtp = int.Parse(Environment.GetEnvironmentVariable("EXPORTER2_SMTP_PORT") ?? "2525");

        // The save page's own checks, as its validators run them on a postback.
        class SaveProbe : SaveLPCtrl
        {
            public bool NameIsFree(string name)
            {
                var args = new ServerValidateEventArgs(name, true);
                CustomValidator1_ServerValidate(null, args);
                return args.IsValid;
            }

            public bool HasSteps()
            {
                var args = new ServerValidateEventArgs("", true);
                CustomValidator2_ServerValidate(null, args);
                return args.IsValid;
            }
        }

        // Runs in an AppDomain of its own with the application's path set, in a request of a signed-in designer
        // (see WebStartTests).
        public class Site : MarshalByRefObject
        {
            public static Site Create(string db)
            {
                var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile };
                var domain = AppDomain.CreateDomain("lps", null, setup);
                domain.SetData(".appPath", FolderManager.GetAppDirectory());
                domain.SetData(".appVPath", "/");
                var site = (Site)domain.CreateInstanceAndUnwrap(typeof(Site).Assembly.FullName, typeof(Site).FullName);
                site.Open(Server + "Initial Catalog=" + db);
                return site;
            }

            public void Open(string connectionString)
            {
                TestServer.Repository(connectionString);
                HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/lpDesigner/LPDesigner.aspx", ""), new HttpResponse(TextWriter.Null));
                SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer(
                    "lps", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                    HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                UserManager.AddUser("lpdesigner", "LP designer", CryptUtil.Encrypt("Secret1"), false, true, true, false, false, false, false, false, false, false, false,
                    EUserType.advanced, null, null, null, false, true);
                Current.user = User.Construct("lpdesigner");
            }

            // A file of the designer's folder; returns its relative path.
            public string WriteFile(string name, string text)
            {
                string rel = "/UserData/lpdesigner/" + name;
                File.WriteAllText(FolderManager.GetAbsolutePath(rel), text);
                return rel;
            }

            public string ReadFile(string rel)
            {
                string abs = FolderManager.GetAbsolutePath(rel);
                return File.Exists(abs) ? File.ReadAllText(abs) : null;
            }

            // Whether nothing holds the file open any more (a file the application still has open can't be had alone).
            public bool CanOpenAlone(string rel)
            {
                try
                {
                    using (File.Open(FolderManager.GetAbsolutePath(rel), FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                        return true;
                }
                catch (IOException)
                {
                    return false;
                }
            }

            public void MakeFolder(string rel)
            {
                Directory.CreateDirectory(FolderManager.GetAbsolutePath(rel));
            }

            // Steps as the parameter pages make them (LPStepProc_Copy/FtpFile/DownloadFtpFile.GetLine), from
            // { kind, file or FTP path, folder or password }.
            static LPLineSet Lines(string[][] steps)
            {
                var lines = new LPLineSet();
                foreach (string[] s in steps)
                {
                    if (s[0] == "copy")
                        lines.Add(new LPLineProcessCopy(6, new ParamStateCopy(s[1], false, -1, s[2], false, ECopyType.CopyAndMoveFiles, false, null, null)));
                    else if (s[0] == "email")  // as LPStepProc_Email.GetLine makes it: { "email", attachment, subject }
                        lines.Add(new LPLineProcessEmail(new ParamStateEmail("someone@example.com", "", "", "lp@exporter.local", "127.0.0.1", false, null, null,
                            new List<string> { s[1] }, s[2], "The files of the day.", Smtp, false, false)));
                    else if (s[0] == "upload")
                        lines.Add(new LPLineProcessUploadFtpFile(new ParamStateUploadFtpFile(s[1], Ftp, true, "exporter", s[2], false)));
                    else
                        lines.Add(new LPLineProcessDownloadFtpFile(new ParamStateDownloadFtpFile(s[2], Ftp + s[1], true, "exporter", "exporter", false)));
                }
                return lines;
            }

            // Saves the steps as a new LP (SaveLPCtrl.ActualSaveAsLP) and returns the save page's answer.
            public string Save(string name, string[][] steps)
            {
                MyError error = LPManager.SaveLP(name, Lines(steps), "job", null, false, new List<LPVariableSet>());
                return error == null ? null : error.Print();
            }

            // Opens the LP (OpenLPCtrl.ActualOpenLP) and lists its steps as the designer's grid shows them.
            public string[] OpenLP(string name)
            {
                OpenLPCtrl.ActualOpenLP(name);
                LPLineSet lines = LPManager.LPLines;
                return Enumerable.Range(0, lines.Count).Select(i => lines.GetLine(i).PrintTitle()).ToArray();
            }

            // The designer's Up button on a step, then Save (SaveLPCtrl.Save).
            public string MoveUpAndSave(int stepIndex)
            {
                LPLineSet lines = LPManager.LPLines;
                LPLine line = lines.GetLine(stepIndex - 1);
                lines.SetLine(stepIndex - 1, lines.GetLine(stepIndex));
                lines.SetLine(stepIndex, line);
                LPManager.OnMoveStepUp(stepIndex);
                MyError error;
                ELPSaveResult result = SaveLPCtrl.Save(DesignerParamsManager.lpName, DesignerParamsManager.lpName, out error);
                return result == ELPSaveResult.Ok ? null : result + ": " + (error == null ? "" : error.Print());
            }

            // Runs the open LP as the running page's worker does and returns each step's outcome and message.
            public string[] Run()
            {
                var manager = new LPExportManager(LPManager.LPLines, LPManager.CopyLPVariableSetList(LPManager.lpVariableSetList),
                    null, null, null, DesignerParamsManager.lpName, null, null);
                return manager.ActualExport().Select(r => r.GetType().Name + ": " + r.Print(false)).ToArray();
            }

            public string[] RunUnsaved(string[][] steps)
            {
                return new LPExportManager(Lines(steps), null, null, null, null, null, null, null).ActualExport()
                    .Select(r => r.GetType().Name + ": " + r.Print(false)).ToArray();
            }

            // The designer's Delete (LPDesignerCtrl: LPManager.DeleteLP) returns its error.
            public string Delete(string name)
            {
                MyError error = LPManager.DeleteLP(name, Current.user.UserName);
                return error == null ? null : error.Print();
            }

            public string MainLog()
            {
                return File.ReadAllText(FolderManager.GetAbsolutePath("/UserData/lpdesigner/log/" + eXPorter2Logic.lpExport.MainLog.fileName));
            }

            // The running page's worker (RunningLPCtrl) sending script actions while the page polls GetNewActions;
            // returns the actions the page got.
            public string[] PollWhileTheWorkerSendsScripts(int count)
            {
                var pars = new LPWorkerThreadParams(new LPLineSet(), null, "poll", true, "exp_runningLP");
                var info = new LPWorkerThreadInfo(pars);
                var worker = new System.Threading.Thread(() => { for (int i = 0; i < count; i++) pars.onScriptDelegate("step" + i + "();"); });
                worker.Start();
                var polled = new System.Text.StringBuilder();
                while (worker.IsAlive)
                    polled.Append(info.GetNewActions());
                polled.Append(info.GetNewActions());
                info.Dispose();
                return polled.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Where(a => a.StartsWith("step")).ToArray();
            }

            public bool[] SaveChecks(string takenName)
            {
                var probe = new SaveProbe();
                new SaveLP().Controls.Add(probe);
                bool takenIsFree = probe.NameIsFree(takenName);
                bool newIsFree = probe.NameIsFree(takenName + " 2");
                LPManager.Clear();
                return new[] { takenIsFree, newIsFree, probe.HasSteps() };
            }
        }

        [Fact]
        public void AnLPSavedOpenedReorderedAndRunCopiesSendsAndFetchesItsFilesAndLogsEachStep()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository("lps");
            string copies = Path.Combine(Path.GetTempPath(), "lprun_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(copies);
            try
            {
                var site = Site.Create(db);
                string name = "lprun" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
                string file = site.WriteFile(name, "orders of the day");
                site.MakeFolder("/UserData/lpdesigner/fetched");
                // Saved with the download before the upload it needs; the designer then moves the upload up.
                Assert.Null(site.Save("Daily files", new[] { new[] { "copy", file, copies }, new[] { "download", name, "/UserData/lpdesigner/fetched" }, new[] { "upload", file, "exporter" } }));

                string[] steps = site.OpenLP("Daily files");
                Assert.Equal(3, steps.Length);
                Assert.StartsWith("Download file from FTP", steps[1]);
                Assert.Null(site.MoveUpAndSave(2));
                steps = site.OpenLP("Daily files");
                Assert.StartsWith("Send file", steps[1]);

                string[] results = site.Run();
                Assert.Equal(new[] { "CLPStepExportResult_Success", "CLPStepExportResult_Success", "CLPStepExportResult_Success" }, results.Select(r => r.Split(':')[0]));
                Assert.Equal("orders of the day", File.ReadAllText(Path.Combine(copies, name)));
                Assert.Equal("orders of the day", site.ReadFile("/UserData/lpdesigner/fetched/" + name));
                string log = site.MainLog();
                log = log.Substring(log.LastIndexOf("Linked Process - DAILY FILES"));  // this run's part of the user's log
                Assert.Equal(3, log.Split(new[] { "-  SUCCESSFUL." }, StringSplitOptions.None).Length - 1);
            }
            finally
            {
                Directory.Delete(copies, true);
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AnEmailStepSendsItsAttachmentAndLetsTheFileGo()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository("lps");
            try
            {
                var site = Site.Create(db);
                string subject = "lprun mail " + Guid.NewGuid().ToString("N").Substring(0, 8);
                string file = site.WriteFile("attached.csv", "id;name\n1;Alpha");
                string[] results = site.RunUnsaved(new[] { new[] { "email", file, subject } });
                Assert.Single(results);
                Assert.StartsWith("CLPStepExportResult_Success", results[0]);  // its text is a resource of the web application
                // The message let its attachment go: the next run's export over the file, or its download, can open it.
                Assert.True(site.CanOpenAlone(file));
                string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
                string mail = Directory.GetFiles(Path.Combine(root, "obj/start/mail/new")).Select(File.ReadAllText).SingleOrDefault(m => m.Contains("Subject: " + subject));
                Assert.NotNull(mail);
                Assert.Contains("filename=attached.csv", mail);
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AWrongFtpPasswordFailsItsStepWithTheServersRefusalAndSavingChecksNameStepsAndDeletion()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository("lps");
            try
            {
                var site = Site.Create(db);
                string file = site.WriteFile("refused.txt", "x");
                string[] results = site.RunUnsaved(new[] { new[] { "upload", file, "wrong" } });
                Assert.Single(results);
                Assert.StartsWith("CLPStepExportResult_Failure: Sending file '/lpdesigner/refused.txt' to FTP", results[0]);
                Assert.Contains("(530)", results[0]);

                // A name already used and an LP without steps are refused; another name is free.
                Assert.Null(site.Save("Taken", new[] { new[] { "copy", file, Path.GetTempPath() } }));
                Assert.Equal(new[] { false, true, false }, site.SaveChecks("Taken"));
                // Deleted, its name is free again and saves anew (its ownership went with it).
                Assert.Null(site.Delete("Taken"));
                Assert.Equal(new[] { true, true, false }, site.SaveChecks("Taken"));
                Assert.Null(site.Save("Taken", new[] { new[] { "copy", file, Path.GetTempPath() } }));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void ThePagePollingWhileTheWorkerAddsActionsGetsEachActionOnceInOrder()
        {
            TestServer.AppFolder();
            string db = WebStartTests.Repository("lps");
            try
            {
                Assert.Equal(Enumerable.Range(0, 1000000).Select(i => "step" + i + "();"), Site.Create(db).PollWhileTheWorkerSendsScripts(1000000));
            }
            finally
            {
                WebStartTests.Drop(db);
            }
        }

        [Fact]
        public void AStepResultKeepsItsLineBreaksForTheResultPageAndWritesThemAsNewLinesInText()
        {
            // The result page and the scheduler put Print() into their html; text takes Print(false).
            var success = new CLPStepExportResult_Success(null, null, "EP 'Orders' was exported.<br />Its files are listed below.");
            var noData = new CLPStepExportResult_NoData("EP 'Orders' returned no data.<br />Nothing was written.");
            Assert.Equal("EP 'Orders' was exported.<br />Its files are listed below.", success.Print());
            Assert.Equal("EP 'Orders' was exported." + Environment.NewLine + "Its files are listed below.", success.Print(false));
            Assert.Equal("EP 'Orders' returned no data.<br />Nothing was written.", noData.Print());
        }
    }
}
