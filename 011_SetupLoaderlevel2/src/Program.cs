/*
 * Launches an MSI install or upgrade only when no blocking version of the product is already
 * installed. Main hands the command-line arguments to Work, and any exception is shown in a
 * message box. Work reads the installed version from the Windows Installer per-user product data
 * through GetVersion. It judges that version with CheckVer, and may stop there with a message.
 * Otherwise it builds the msiexec argument string with GetMsiCmd, which adds the IIS web root and
 * an optional SQL setup folder, then runs msiexec and waits for it.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Reflection;

namespace SetupLoader_level2
{
    class Program
    {
        /// <summary>
        /// Outcome of comparing the installed version with the one being installed; Work stops on
        /// any value but OK.
        /// </summary>
        enum EVerResult
        {
            OK = 0,
            newer = 1,
            blacklisted = 2
        };

        /// <summary>
        /// Every failure, including missing or non-numeric arguments, ends in this handler and is
        /// shown as a message box with its stack trace rather than as a crash.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {
                Work(args);
            }catch(Exception ex)
            {
                MessageBox.Show(string.Format("Error: {0} \r\n{1}", ex.Message, ex.StackTrace));
            }
        }

        /// <summary>
        /// Expects at least four arguments: the major, minor and build of the package being
        /// installed, then a flag where any nonzero value selects the BI product. An optional fifth
        /// argument gives the SQL setup folder.
        /// </summary>
        static void Work(string[] args)
        {
            int curMajor = Int32.Parse(args[0]);
            int curMinor = Int32.Parse(args[1]);
            int curBuild = Int32.Parse(args[2]);
            int isBI = Int32.Parse(args[3]);
            bool isVeldaRia = (isBI == 0) ? false : true;
            string SQL_Setup_Dir = (args.Length > 4) ? args[4] : null;

            Program p = new Program();

            int insMajor, insMinor, insBuild;
            // When nothing matching is found, isInstalled is false and the version check is
            // skipped, so a fresh install always proceeds.
            bool isInstalled = p.GetVersion(isVeldaRia, out insMajor, out insMinor, out insBuild);
            if(isInstalled)
            {
                string s_fullname = (isVeldaRia) ? "veldaRia BI" : "eXPorter";
                string s_version = insBuild.ToString();
                // Drops the last two digits of the installed build for display only, so build 2215
                // is shown as 22; CheckVer still receives the full build.
                s_version = s_version.Substring(0, s_version.Length - 2);

                EVerResult verResult = p.CheckVer(curMajor, curMinor, curBuild, insMajor, insMinor, insBuild);
                if (verResult == EVerResult.blacklisted)
                {
                    string s = String.Format("There is an issue with upgrading {0} version {1}.{2}.{3}. \r\nPlease contact your support desk.", s_fullname, insMajor, insMinor, s_version);
                    MessageBox.Show(s);
                    return;
                }
                else if (verResult == EVerResult.newer)
                {
                    string s = String.Format("A newer version of {0} is already installed: v{1}.{2}.{3} \r\nPlease uninstall it before installing this version.", s_fullname, insMajor, insMinor, s_version);
                    MessageBox.Show(s);
                    return;
                }
            }

            // Reached on a fresh install, or when CheckVer returned OK.
            string strCmd = p.GetMsiCmd(curMajor, curMinor, curBuild, SQL_Setup_Dir);

            Process comp = Process.Start("msiexec", strCmd);
            // Blocking here keeps this loader running until msiexec has finished.
            comp.WaitForExit();
        }

        static string GetAppDirectory()
        {
            string sAppDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            if (sAppDirectory.StartsWith("file:\\")) sAppDirectory = sAppDirectory.Substring(6);
            else if (sAppDirectory.StartsWith("file:")) sAppDirectory = sAppDirectory.Substring(5); // Mono keeps the root slash: "file:/dir".
            if (!sAppDirectory.EndsWith("\\")) sAppDirectory = sAppDirectory + "\\";
            return sAppDirectory;
        }

        /// <summary>
        /// Builds the argument string for msiexec. /i installs the package beside this executable,
        /// and REINSTALL=ALL with REINSTALLMODE=vemus reinstalls every feature over an existing
        /// copy. The two ARPNO properties hide Remove and Repair in the Add/Remove Programs entry.
        /// </summary>
        string GetMsiCmd(int curMajor, int curMinor, int curBuild, string sqlSetupDir)
        {
            string s = "";

            s += string.Format("/i \"{0}exporter14.msi\" REINSTALL=ALL REINSTALLMODE=vemus ARPNOREMOVE=1 ARPNOREPAIR=1", GetAppDirectory());

            string version = String.Format("{0}.{1}.{2}", curMajor, curMinor, curBuild);
            // Passes the version being installed to the package as the CURVER property, for
            // example CURVER="14.19.950".
            s += string.Format(" CURVER=\"{0}\"", version);

            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey iis = HKLM.OpenSubKey(@"SOFTWARE\Microsoft\InetStp", false);
            // MYTARGETDIR is only added when IIS has written its InetStp key with a non-empty
            // PathWWWRoot; otherwise the package gets no value for it.
            if (iis != null)
            {
                object InstallPath = iis.GetValue("PathWWWRoot", "");
                string sRootWebPath = (InstallPath == null) ? "" : InstallPath.ToString();
                if (!string.IsNullOrEmpty(sRootWebPath))
                {

                    // The registry value may hold environment variable references such as
                    // %SystemDrive%\inetpub\wwwroot. They are expanded before use, and quotes are
                    // removed so the path cannot end the quoted property early.
                    sRootWebPath = ProcessWwwRootPath(sRootWebPath);
                    if (sRootWebPath != null) sRootWebPath = sRootWebPath.Replace("\"", "");
                    s += string.Format(" MYTARGETDIR=\"{0}\"", sRootWebPath);
                }
            }

            if (!string.IsNullOrEmpty(sqlSetupDir))
            {
                // Quotes are removed from the folder for the same reason, so the surrounding
                // quoted property stays intact.
                s += string.Format(" SQLSETUPDIR=\"{0}\"", sqlSetupDir.Replace("\"", ""));
            }

            return s;
        }
        /// <summary>
        /// Expands %NAME% references one at a time. After each replacement the scan restarts from
        /// the start of the changed string, and it stops once a pass finds no complete %...% pair.
        /// An undefined variable gives a null value, and String.Replace with null removes the
        /// reference entirely. A lone % with no closing partner is left as it is.
        /// </summary>
        string ProcessWwwRootPath(string input)
        {
            bool b;
            do
            {
                b = false;
                for (int i = 0; i < input.Length; i++)
                {
                    if (input[i] == '%')
                    {
                        for (int j = i + 1; j < input.Length; j++)
                        {
                            if (input[j] == '%')
                            {
                                int k = j - i - 1;
                                string n = input.Substring(i + 1, k);
                                string v = Environment.GetEnvironmentVariable(n);
                                input = input.Replace("%" + n + "%", v);
                                b = true;
                                break;
                            }
                        }

                        if (b)
                            break;
                    }
                }
            } while (b);

            return input;
        }

        /// <summary>
        /// Compares the versions field by field, major first, so an installed 14.16.100 counts as
        /// newer than 14.15.9999. The newer test runs before the blocklist: installed 14.15.2250
        /// with current 14.16.2150 is not newer, falls into the first range and returns
        /// blacklisted.
        /// </summary>
        EVerResult CheckVer(int curMajor, int curMinor, int curBuild, int insMajor, int insMinor, int insBuild)
        {
            if (insMajor > curMajor) return EVerResult.newer;

            if (insMajor == curMajor)
            {
                if (insMinor > curMinor) return EVerResult.newer;
                else if (insMinor == curMinor)
                {
                    if (insBuild > curBuild) return EVerResult.newer;
                }
            }

            // Each of the three clauses is a major.minor pair with a half-open build range; for
            // example, minor 19 covers builds 901 to 999.
            if (insMajor == 14 && insMinor == 15 && insBuild >= 2201 && insBuild < 2300 || insMajor == 14 && insMinor == 16 && insBuild >= 2101 && insBuild < 2200 || insMajor == 14 && insMinor == 19 && insBuild >= 901 && insBuild < 1000) return EVerResult.blacklisted;

            return EVerResult.OK;
        }

        /// <summary>
        /// Walks UserData\&lt;SID&gt;\Products\&lt;product code&gt;\InstallProperties for every
        /// user SID and returns the first product that matches. The outputs stay zero when it
        /// returns false.
        /// </summary>
        bool GetVersion(bool isBI, out int major, out int minor, out int build)
        {
            major = minor = build = 0;
            string sDispNameStart, sDispNameStart2;
            if(isBI)
            {
                sDispNameStart = "veldaRia BI 1.4";
                sDispNameStart2 = "veldaRia BI";
            }
            else
            {
                sDispNameStart = "veldaRia eXPorter 1.4";
                sDispNameStart2 = "veldaRia eXPorter";
            }

            RegistryKey HKLM = Registry.LocalMachine;
            RegistryKey veldaRiaKey = HKLM.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData", false);

            if (veldaRiaKey != null)
            {
                string[] SubKeyData = veldaRiaKey.GetSubKeyNames();
                foreach (string s in SubKeyData)
                {
                    RegistryKey ss = veldaRiaKey.OpenSubKey(s, false);
                    if (ss != null)
                    {
                        RegistryKey pp = ss.OpenSubKey(@"Products", false);
                        if (pp != null)
                        {
                            string[] diss = pp.GetSubKeyNames();
                            foreach (string d in diss)
                            {
                                RegistryKey props = pp.OpenSubKey(d, false);
                                if (props != null)
                                {
                                    RegistryKey ii = props.OpenSubKey("InstallProperties", false);
                                    if (ii != null)
                                    {
                                        object Contact = ii.GetValue("Contact", "");
                                        string contact = (Contact == null) ? "" : Contact.ToString();

                                        // Only products whose Contact value is exactly "veldaRia"
                                        // count. Every other product under every user SID is
                                        // skipped before its name is read.
                                        if (contact != "veldaRia") continue;

                                        object DisplayName = ii.GetValue("DisplayName", "");
                                        string displayName = (DisplayName == null) ? "" : DisplayName.ToString();

                                        // A display name must start with one of the two product
                                        // prefixes for the chosen product.
                                        if (!displayName.StartsWith(sDispNameStart) && !displayName.StartsWith(sDispNameStart2))
                                            continue;

                                        // The prefix "veldaRia eXPorter" also matches the V1.3 and
                                        // V1.2 display names, so they are excluded here
                                        // explicitly.
                                        if (displayName.StartsWith("veldaRia eXPorter V1.3") || displayName.StartsWith("veldaRia eXPorter V1.2"))
                                            continue;

                                        object DisplayVersion = ii.GetValue("DisplayVersion", "");
                                        string displayVersion = (DisplayVersion == null) ? "" : DisplayVersion.ToString();

                                        // Only a three-part DisplayVersion such as 14.19.950 is
                                        // accepted; a product with a two- or four-part version is
                                        // skipped and the search continues. A non-numeric part
                                        // makes Int32.Parse throw, which ends in Main's message
                                        // box.
                                        string[] sVers = displayVersion.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                                        if (sVers.Length == 3)
                                        {
                                            major = Int32.Parse(sVers[0]);
                                            minor = Int32.Parse(sVers[1]);
                                            build = Int32.Parse(sVers[2]);
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // No matching product with a three-part version was found under any user SID.
            return false;
        }
    }
}
