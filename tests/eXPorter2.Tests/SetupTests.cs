using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Reflection;
using eXPorter2WebSetupCA;
using Xunit;

namespace eXPorter2.Tests
{
    public class SetupTests
    {
        [Fact]
        public void SetupLoaderBuildsUpgradeCommandFromItsArguments()
        {
            Type program = Assembly.Load("SetupLoaderlevel2").GetType("SetupLoader_level2.Program");
            object p = Activator.CreateInstance(program, true);
            string cmd = (string)program.GetMethod("GetMsiCmd", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(p, new object[] { 14, 20, 100, "C:\\sql\"dir" });

            Assert.StartsWith("/i \"", cmd);
            Assert.Contains("exporter14.msi\" REINSTALL=ALL REINSTALLMODE=vemus ARPNOREMOVE=1 ARPNOREPAIR=1 CURVER=\"14.20.100\"", cmd);
            Assert.EndsWith(" SQLSETUPDIR=\"C:\\sqldir\"", cmd);
        }

        // The upgrade goes on (OK) unless the installed version is newer than this one, or is older and in a blacklisted build range.
        [Theory]
        [InlineData(14, 20, 100, 14, 19, 500, "OK")]
        [InlineData(14, 20, 100, 14, 20, 100, "OK")]
        [InlineData(14, 20, 100, 14, 20, 101, "newer")]
        [InlineData(14, 20, 100, 15, 0, 0, "newer")]
        [InlineData(14, 20, 100, 14, 15, 2250, "blacklisted")]
        [InlineData(14, 20, 100, 14, 15, 2300, "OK")]
        [InlineData(14, 15, 2210, 14, 15, 2250, "newer")]
        public void SetupLoaderComparesInstalledVersionWithItsOwn(int major, int minor, int build, int insMajor, int insMinor, int insBuild, string expected)
        {
            Type program = Assembly.Load("SetupLoaderlevel2").GetType("SetupLoader_level2.Program");
            object result = program.GetMethod("CheckVer", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Activator.CreateInstance(program, true), new object[] { major, minor, build, insMajor, insMinor, insBuild });

            Assert.Equal(expected, result.ToString());
        }

        [Fact]
        public void CommitOfDatabaseOnlyChangeHidesFileManagerInWebConfig()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ca" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir + "App_Data");
            File.WriteAllText(dir + "web.config", "<configuration><system.web><httpHandlers>" +
                "<add verb=\"*\" path=\"zTabFileManager.ashx\" type=\"X\" /><add verb=\"*\" path=\"Other.ashx\" type=\"Y\" />" +
                "</httpHandlers></system.web></configuration>");

            // The host's part: Windows Installer turns the CustomActionData "/KEY=value" pairs into
            // context parameters (set directly: Mono's InstallContext parser keeps the "/" and
            // rewrites "1" as "true"), runs Install, then Commit with the state Install saved.
            var ca = new CustomAction();
            ca.Context = new InstallContext();
            string[] data = { "A=eXPorter2", "B=/LM/W3SVC/1", "I=0", "C=1", "D=0", "J=" + dir + "xxx", "V=14.20.100" };
            foreach (string pair in data)
                ca.Context.Parameters[pair.Substring(0, 1)] = pair.Substring(2);
            var state = new Hashtable();
            ca.Install(state);
            ca.Commit(state);

            string config = File.ReadAllText(dir + "web.config");
            Assert.DoesNotContain("zTabFileManager.ashx", config);
            Assert.Contains("Other.ashx", config);
            Assert.Contains("curVer : 14.20.100", File.ReadAllText(dir + "App_Data/setup.log"));
            Directory.Delete(dir, true);
        }
    }
}
