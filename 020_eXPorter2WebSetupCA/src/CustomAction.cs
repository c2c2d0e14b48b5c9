using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Configuration;
using System.Configuration.Install;
using System.Data.SqlClient;
using System.DirectoryServices;
using System.IO;
using System.Text;
using System.Windows.Forms;
using eXPorter2WebSetupCA.SysConfig;
using EAppName = eXPorter2Common.Common.EAppName;




namespace eXPorter2WebSetupCA
{
    /// <summary>
    /// RunInstaller(true) lets installer hosts that scan the assembly create this class. The host
    /// calls Install, then Commit, and Uninstall on removal, and passes the state dictionary it
    /// persisted after Install.
    /// </summary>
    [RunInstaller(true)]
    public class CustomAction : Installer
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose; nothing else is added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Keys under which Install stores values. GetVDir, GetSiteAddress and GetAppName read the
        /// same keys later, so renaming one stops state saved by an earlier install from being
        /// found.
        /// </summary>
        static readonly string ss_targetVDir = "TargetVDir";
        static readonly string ss_targetSite = "TargetSite";
        static readonly string ss_appName = "AppName";

        /// <summary>
        /// Suffix removed from the end of the J parameter in Commit before a trailing separator is
        /// appended.
        /// </summary>
        private const string CutDirectoryXXX = "xxx";
        private const string SITEADDRESS_PREFIX = "/W3SVC/";
        /// <summary>
        /// Compared against DirectoryEntry.SchemaClassName. The top-level search only enters a
        /// child of the virtual-dir class, while GetVirtualDir accepts either class at deeper
        /// levels.
        /// </summary>
        private const string VIRTUALDIR_SCHEMACLASS = "IIsWebVirtualDir";
        private const string WEBDIR_SCHEMACLASS = "IIsWebDirectory";
        /// <summary>
        /// Key prefixes that SplitConnString matches case-insensitively at the start of each ';'
        /// token.
        /// </summary>
        private const string DB_NAME_PREFIX = "Initial Catalog";
        private const string DB_SERVER_PREFIX = "Data Source";
        /// <summary>
        /// Name of the connection string entry looked up in the scheduler exe's config file; when
        /// it is absent, no database removal item is created.
        /// </summary>
        private const string CONN_STRING_NODE_NAME = "eXPorter2DataSets.Properties.Settings.exporter2ConnectionString";

        public CustomAction()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)
        {
            base.Install(stateSaver);

            try {
                string vdir = (Context.Parameters["A"] ?? "").Trim(); //targetVDir
                string site = (Context.Parameters["B"] ?? "").Trim(); //targetSite
                string appName = (Context.Parameters["I"] ?? "").Trim(); //appName

                // A missing parameter is stored as an empty string; GetVDir later treats an empty
                // or blank value as "no virtual directory", which switches uninstall to whole-site
                // handling.
                stateSaver.Add(ss_targetVDir, vdir);
                stateSaver.Add(ss_targetSite, site);
                stateSaver.Add(ss_appName, appName);
            } catch { }
        }


        /// <summary>
        /// Makes a copy of InstallState file.
        /// Installer tries to overwrite it even if it is used. 
        /// This way installer fails
        /// </summary>
        /// <param name="targetDir"></param>
        private void MakeCopyOfInstallState(string targetDir)
        {
            // Both names are appended directly to targetDir, so targetDir must already end with a
            // separator, as Commit ensures.
            string fileName = "eXPorter2WebSetupCA.InstallState";
            string fileCopyName = "eXPorter2WebSetupCA_copy.InstallState";

            string absFileName = targetDir + fileName;
            bool installStateFileExists = File.Exists(absFileName);
            if (installStateFileExists)
            {
                System.Console.WriteLine(String.Format("File '{0}' exists - making copy.", absFileName));
                string absFileCopyName = targetDir + fileCopyName;
                bool copyFileExists = File.Exists(absFileCopyName);
                // File.Copy without the overwrite flag throws when the destination exists, so an
                // older copy is deleted first. GenerateRemoveItems later lists this copy for
                // removal during uninstall.
                if (copyFileExists)
                {
                    System.Console.WriteLine(String.Format("COPY file '{0}' exists - overwrite it.", absFileCopyName));
                    File.Delete(absFileCopyName);
                }
                File.Copy(absFileName, absFileCopyName);
            }
            else
            {
                System.Console.WriteLine(String.Format("File '{0}' DOES NOT exist.", absFileName));
            }
        }

        /// <summary>
        /// Remove MSI log file, so the next update is not broken.
        /// </summary>
        /// <param name="targetDir">eXPorter target directory</param>
        private void RemoveMSILogFile(string targetDir)
        {
            // Failures are written to the console and swallowed, so a locked or missing log file
            // never stops Commit.
            try
            {
                string fileName = "eXPorter2WebSetupCA.InstallLog";
                string absFileName = targetDir + fileName;
                bool installStateFileExists = File.Exists(absFileName);
                if (installStateFileExists)
                {
                    System.Console.WriteLine(String.Format("File '{0}' exists - removing.", absFileName));
                    File.Delete(absFileName);
                }
                else
                {
                    System.Console.WriteLine(String.Format("File '{0}' DOES NOT exist.", absFileName));
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.Message);
                System.Console.WriteLine(ex.StackTrace);
            }
        }

        /// <summary>
        /// Reads the lettered parameters, normalizes the target directory, writes the parameters to
        /// App_Data\setup.log, copies the InstallState file, deletes the old install log and then
        /// picks a mode from the C and D flags. Any exception is rethrown as InstallException with
        /// the original as inner exception, which makes the installer report the commit as failed.
        /// </summary>
        public override void Commit(IDictionary savedState)
        {
            base.Commit(savedState);
            try
            {
                string vdir = (Context.Parameters["A"] ?? "").Trim(); //targetVDir
                string site = (Context.Parameters["B"] ?? "").Trim(); //targetSite
                string appName = (Context.Parameters["I"] ?? "").Trim(); //appName

                // C, D and E are flags. Only the exact string "1" counts as set; any other value,
                // including an empty one, counts as not set.
                string advSite = (Context.Parameters["C"] ?? "").Trim(); //advSite
                bool advancedDialog = advSite == "1";
                string impChange = (Context.Parameters["D"] ?? "").Trim(); //impChange
                bool isDatabaseChange = impChange == "1";

                string impDefUser = (Context.Parameters["E"] ?? "").Trim(); //impDefUser
                bool useDefUser = impDefUser == "1";
                string impUser = (Context.Parameters["F"] ?? "").Trim(); //impUser
                // G is the only parameter that is not trimmed, so leading or trailing spaces in
                // the password are kept as entered.
                string impPass = Context.Parameters["G"] ?? ""; //impPass
                string impDomainOrCompName = (Context.Parameters["H"] ?? "").Trim(); //impDomainOrCompName//'localhost'

                string targetDir = (Context.Parameters["J"] ?? "").Trim(); //targetDir
                string curVer = (Context.Parameters["V"] ?? "").Trim(); //curVer

                string computerName = Environment.MachineName;
                // An empty H falls back to the machine name, so isDbLocal then becomes true. For
                // example, machine "SRV01" with H "srv01" matches after lowercasing and gives
                // true, while H "dbhost" gives false.
                if (String.IsNullOrEmpty(impDomainOrCompName))
                {
                    impDomainOrCompName = computerName;
                }
                bool isDbLocal = computerName.ToLower() == impDomainOrCompName.ToLower();                

                // When B is empty, the site address stored in the saved state is used.
                // GetSiteAddress throws if that key is missing, and the outer catch turns the
                // error into an InstallException.
                if (String.IsNullOrEmpty(site))
                {
                    site = GetSiteAddress(savedState);
                }

                // if targetDir ends with 'xxx' remove it
                if (targetDir.EndsWith(CutDirectoryXXX))
                {
                    targetDir = targetDir.Substring(0, targetDir.Length - CutDirectoryXXX.Length);
                }

                // A trailing separator is needed because every path below is built by plain
                // concatenation. For example, J "C:\inetpub\appxxx" loses its suffix to become
                // "C:\inetpub\app" and then "C:\inetpub\app\"; an empty J becomes "\".
                if (!targetDir.EndsWith("\\") && !targetDir.EndsWith("/"))
                {
                    targetDir = targetDir + "\\";
                }

                // Created with the setup.log path under the normalized targetDir and disposed when
                // the block ends, including when an exception leaves the block.
                using (ConsoleOutToFile consoleOutToFile = 
                    new ConsoleOutToFile(targetDir + @"App_Data\setup.log"))
                {
                    Console.WriteLine(@"-----------------------");
                    Console.WriteLine(DateTime.Now.ToString(@"yyyy-MM-dd HH:mm"));

                    // The password G is left out of the logged values; all other parameters and
                    // the machine name are written one per line.
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine(String.Format("{0} : {1}", "targetVDir", vdir));
                    sb.AppendLine(String.Format("{0} : {1}", "targetSite", site));
                    sb.AppendLine(String.Format("{0} : {1}", "appName", appName));
                    sb.AppendLine(String.Format("{0} : {1}", "advSite", advSite));
                    sb.AppendLine(String.Format("{0} : {1}", "impChange", impChange));
                    sb.AppendLine(String.Format("{0} : {1}", "impDefUser", impDefUser));
                    sb.AppendLine(String.Format("{0} : {1}", "impUser", impUser));
                    sb.AppendLine(String.Format("{0} : {1}", "impDomainOrCompName", impDomainOrCompName));

                    sb.AppendLine(String.Format("{0} : {1}", "targetDir", targetDir));
                    sb.AppendLine(String.Format("{0} : {1}", "computerName", computerName));
                    sb.AppendLine(String.Format("{0} : {1}", "curVer", curVer));

                    Console.WriteLine(sb.ToString());



                    // Both steps use the normalized targetDir. MakeCopyOfInstallState has no catch
                    // of its own, so an I/O failure there aborts Commit through the outer catch,
                    // while RemoveMSILogFile only logs its errors and lets Commit go on.
                    MakeCopyOfInstallState(targetDir);
                    RemoveMSILogFile(targetDir);

                    SysConfigManager sysConfig = null;

                    // C not "1" means a new installation; C "1" with D "1" means adding a database
                    // to an existing install; C "1" with any other D means a database change only.
                    // For example, C "1" and D "0" select isOnlyDbChange, so no SysConfigManager
                    // is built and only the web.config step and the app pool start run.
                    bool isEXport = appName == "1";
                    bool isNewInstallation = advancedDialog != true;
                    bool isAddDbToExisting = advancedDialog == true && isDatabaseChange == true;
                    bool isOnlyDbChange = advancedDialog == true && isDatabaseChange != true;

                    if (isNewInstallation)
                    {
                        sysConfig = new SysConfigManager(targetDir, isEXport, site, vdir, computerName);
                    }
                    else if (isAddDbToExisting)
                    {
                        // E "1" selects the same five-argument constructor as a new installation.
                        // Otherwise H, the isDbLocal result and the F and G credentials are passed
                        // to the eight-argument constructor.
                        bool useInstalledIntegratedSecCredentials = useDefUser;
                        if (useInstalledIntegratedSecCredentials)
                        {
                            // use restoring installed DB from database scripts
                            sysConfig = new SysConfigManager(targetDir, isEXport, site, vdir, computerName);
                        }
                        else
                        {
                            // use existing DB with provided credentials
                            sysConfig = new SysConfigManager(targetDir, isEXport, site, vdir, impDomainOrCompName, isDbLocal, impUser, impPass);
                        }

                    }
                    else
                    {
                        // no changes
                    }

                    // sysConfig stays null in the database-change-only mode, so Work is skipped
                    // there.
                    if (sysConfig != null)
                    {
                        sysConfig.Work();
                    }

                    // Runs in both advanced-dialog modes and never for a new installation.
                    if (isAddDbToExisting || isOnlyDbChange)
                    {
                        // --- Hide zTabFileManager.ashx from the end user
                        WebConfigHelper.RemoveIZWebFileManagerFromWebConfig(targetDir);
                        // --- 
                    }

                    // Called in every mode, with the app-name flag derived from I.
                    AppPoolHelper.StartAppPool(isEXport);
                }
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, while only its message becomes
                // the message of the InstallException.
                throw new InstallException(ex.Message, ex);
            }            
        }

        /// <summary>
        /// This and the overrides below only call the base implementation, which raises the
        /// matching Installer event; they add no behaviour of their own.
        /// </summary>
        protected override void OnCommitting(IDictionary savedState)
        {
            base.OnCommitting(savedState);
        }

        protected override void OnCommitted(IDictionary savedState)
        {
            base.OnCommitted(savedState);
        }

        public override void Rollback(IDictionary savedState)
        {
            base.Rollback(savedState);
        }

        protected override void OnAfterRollback(IDictionary savedState)
        {
            base.OnAfterRollback(savedState);
        }

        protected override void OnBeforeRollback(IDictionary savedState)
        {
            base.OnBeforeRollback(savedState);
        }

        protected override void OnAfterInstall(IDictionary savedState)
        {
            base.OnAfterInstall(savedState);
        }

        protected override void OnAfterUninstall(IDictionary savedState)
        {
            base.OnAfterUninstall(savedState);
        }

        protected override void OnBeforeInstall(IDictionary savedState)
        {
            base.OnBeforeInstall(savedState);
        }

        protected override void OnBeforeUninstall(IDictionary savedState)
        {
            base.OnBeforeUninstall(savedState);
        }

        /// <summary>
        /// Main method for performing uninstlall
        /// </summary>
        /// <param name="savedState"></param>
        public override void Uninstall(IDictionary savedState)
        {
            // A null savedState is turned into an exception here, which the catch below handles
            // like any other failure.
            try
            {
                if (savedState == null) {
                    throw new Exception("Saved state is null.");
                }

                // The list is built from the three saved values. A blank saved virtual directory
                // becomes null, which makes GenerateRemoveItems treat the install as a whole site.
                CRemoveItemsList items = GenerateRemoveItems(GetSiteAddress(savedState), GetVDir(savedState), GetAppName(savedState));
                if (items.HasToDisplay()) { // display the form if there is any item which we can by optional
                    // CheckForm receives the same list object, so GetSelectedItems afterwards
                    // reads each item's selected flag as it stands once DisplayItems returns.
                    // Items never handled by the form keep the default set by their constructor.
                    CheckForm form = new CheckForm(items);
                    form.DisplayItems();
                }
                // Items run in the order GenerateRemoveItems added them. A failing item shows its
                // message, and the loop continues with the next item.
                foreach (CRemoveItem i in items.GetSelectedItems()) {
                    string ret = i.Proceed();
                    if (ret != null) {
                        MessageBox.Show(ret);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from GenerateRemoveItems, is shown with its stack
                // trace and not rethrown, so base.Uninstall below still runs.
                MessageBox.Show(e.Message + "\r\n" + e.StackTrace);
            }

            base.Uninstall(savedState);
        }

        /// <summary>
        /// Returns the stored value untrimmed, or null when the key is missing or the value is
        /// blank. For example, "  " gives null, while " app " is returned unchanged.
        /// </summary>
        private string GetVDir(IDictionary savedState) {
            object vdirObj = savedState[ss_targetVDir];
            string retVal = null;
            if (vdirObj != null)
            {
                retVal = vdirObj.ToString();
                if (retVal.Trim().Length == 0)
                {
                    retVal = null;
                }
            }
            return retVal;
        }

        private string GetSiteAddress(IDictionary savedState) {
            // Calls ToString directly on the stored value, so a missing key throws
            // NullReferenceException; both callers run inside try blocks.
            return savedState[ss_targetSite].ToString();
        }

        /// <summary>
        /// Only "1" maps to veldaRiaBI. A missing or any other value gives eXPorter.
        /// </summary>
        private EAppName GetAppName(IDictionary savedState)
        {
            object appNameObj = savedState[ss_appName];
            if (appNameObj != null)
            {
                // The value is trimmed before the comparison, so " 1 " also selects the
                // non-default app name.
                string appName = appNameObj.ToString().Trim();
                if (appName == "1")
                {
                    return EAppName.veldaRiaBI;
                }
            }

            return EAppName.eXPorter;
        }

        /// <summary>
        /// Generates list of opeations.
        /// </summary>
        /// <remarks>
        /// This method should be modified in the future if any other installation operation 
        /// is requested to remove as custom operation during uninstallation.
        /// </remarks>
        /// <param name="siteAddress">site address where application is installed. 
        /// It usually stands for http://localhost/W3SVC/1/</param>
        /// <param name="vDir">virtual directory under siteAddress.
        /// Usually WEBROOT\eXPorter2.
        /// Only last string is accepted here. So if installation path will be for example
        /// 'site/app1/app2/app3' the name of the virtual directory will be 'app3'
        /// </param>
        /// <param name="appName">app name to be installed: eXporter, veldaRia BI</param>
        /// <returns></returns>
        private CRemoveItemsList GenerateRemoveItems(string siteAddress, string vDir, EAppName appName)
        {
            // Items are added in removal order: site or virtual directory, then folders and files
            // under the physical path, then the database, then one desktop shortcut. Uninstall
            // runs them in this order.
            List<CRemoveItem> ret = new List<CRemoveItem>();

            // Get: '/W3SVC/39781043' part of full site address
            int skipNum = siteAddress.IndexOf(SITEADDRESS_PREFIX);
            if (skipNum < 0)
            {
                throw new Exception(String.Format("No '{0}' found in site address: {1}", SITEADDRESS_PREFIX, siteAddress));
            }
            skipNum = skipNum + SITEADDRESS_PREFIX.Length;
            if (siteAddress.Length <= skipNum)
            {
                throw new Exception(String.Format("Wrong site address: {0}", siteAddress));
            }

            string siteEntryW3SVCPath = siteAddress.Substring(skipNum); //'39781043'
            
            // now get full site entry for the given site address    
            string siteEntryAbsPath = "IIS://LocalHost/W3SVC/" + siteEntryW3SVCPath; //'IIS://LocalHost/W3SVC/39781043'
            DirectoryEntry siteEntry = new DirectoryEntry(siteEntryAbsPath);
            // ServerComment is read now and becomes the name shown by CRemoveItemSite.Print. If
            // the property has no value, ToString throws, ending the whole list build, and
            // Uninstall's catch reports the error.
            string serverComment = siteEntry.Properties["ServerComment"].Value.ToString();
            
            // Stays null when no physical path is found, which skips every folder, file and
            // database item below.
            string physicalPath = null;
            // find virtual directory of the given site entry
            if (vDir == null)
            {
                // handle the case when we installed not as Virtual App, but as whole Site
                if (siteEntryW3SVCPath != "1")
                {
                    ret.Add(new CRemoveItemSite(siteEntryAbsPath, serverComment));
                }

                // The physical folder of a whole-site install is read from the Path property of
                // the site's ROOT entry; only its first value is used.
                string fullRootPath = siteEntryAbsPath + "/ROOT";
                DirectoryEntry rootEntry = new DirectoryEntry(fullRootPath);
                PropertyValueCollection rootPath = rootEntry.Properties["Path"];
                if (rootPath.Count > 0)
                {
                    physicalPath = rootPath[0].ToString();
                    Console.WriteLine(physicalPath);
                }
            }
            else
            {
                // go through all children of the entry and search for your entry with the given virtual directory name
                foreach (object child in siteEntry.Children)
                {
                    DirectoryEntry childEntry = child as DirectoryEntry;
                    if (childEntry != null)
                    {
                        // Only the first child of the virtual-dir class is searched, because each
                        // of the three exits inside this block breaks out of the loop, whether or
                        // not the path was found.
                        if (childEntry.SchemaClassName == VIRTUALDIR_SCHEMACLASS)
                        {
                            // A fresh list is built because GetVirtualDir consumes it with
                            // RemoveAt. For example, "app/sub" gives ["app","sub"]; both
                            // separators split the string, and empty pieces from doubled or
                            // trailing separators are dropped.
                            List<string> vDirParts = new List<string>(vDir.Split(new string[] { "\\", "/" }, StringSplitOptions.RemoveEmptyEntries));
                            DirectoryEntry sameEntry = GetVirtualDir(childEntry, vDirParts);
                            if (sameEntry == null)
                            {
                                break;
                            }

                            // The item is added before Path is read, so the virtual directory is
                            // still offered for removal when it has no physical path.
                            ret.Add(new CRemoveItemVDir(sameEntry, vDir));
                            PropertyValueCollection currentPath = sameEntry.Properties["Path"];
                            if (currentPath.Count <= 0)
                            {
                                break;
                            }

                            physicalPath = currentPath[0].ToString();
                            break;
                        }
                    }
                }               
            }            

            if (physicalPath != null)
            {
                // add '\' to path if needed
                if (!physicalPath.EndsWith("\\") && !physicalPath.EndsWith("/"))
                {
                    physicalPath = physicalPath + "\\";
                }

                // Existence is tested when the list is built, so items are created only for
                // folders and files present at that moment.
                if (Directory.Exists(physicalPath))
                {
                    string userDataPath = physicalPath + "UserData\\";
                    if (Directory.Exists(userDataPath))
                    {
                        // UserData gets its own item type, which is displayable. The other folder
                        // and file items are not displayable and start selected.
                        ret.Add(new CRemoveItemUserData(userDataPath));
                    }
                    string dashboardImagesPath = physicalPath + "Images\\Dashboard\\";
                    if (Directory.Exists(dashboardImagesPath))
                    {
                        ret.Add(new CRemoveItemRemoveFolder(dashboardImagesPath));
                    }
                    // deleting App_Data folder is important in case we reinstall again later and need to clean everything
                    string appDataPath = physicalPath + "App_Data\\";
                    if (Directory.Exists(appDataPath))
                    {
                        ret.Add(new CRemoveItemRemoveFolder(appDataPath));
                    }

                    // we add this file because of the installer's bug. When we want to remove installed site,
                    // the copy of InstallState file still exists and installer does not remove everything.
                    // So we removing this file only for cleaning everything during the uninstall
                    string installStateFileCopy = physicalPath + "eXPorter2WebSetupCA_copy.InstallState";
                    if (File.Exists(installStateFileCopy))
                    {
                        ret.Add(new CRemoveItemRemoveFile(installStateFileCopy));
                    }

                    // Only .tmp files directly in the physical folder are listed; subfolders are
                    // not searched.
                    string[] tmpFilesPaths = Directory.GetFiles(physicalPath, "*.tmp", SearchOption.TopDirectoryOnly);
                    foreach (string tmpPath in tmpFilesPaths)
                    {
                        ret.Add(new CRemoveItemRemoveFile(tmpPath));
                    }
                    string schedulerPath = physicalPath + @"bin" + "\\" + "eXPorter2Scheduler.exe";
                    if (File.Exists(schedulerPath))
                    {
                        // When the config file or its entry is missing, or reading it fails, the
                        // value is null and no database item is created.
                        string connString = GetSchedulerConnectionString(schedulerPath);
                        if (connString != null)
                        {
                            string dbName;
                            string serverName;
                            // For example, "Data Source=srv;Initial Catalog=db1" gives serverName
                            // "srv" and dbName "db1".
                            SplitConnString(connString, out dbName, out serverName);

                            // The database item connects to the server only, using Windows
                            // authentication of the account running the uninstall; credentials
                            // from the scheduler's connection string are not carried over.
                            string connStringWithoutDB = BuildConnectionStringWithoutDBUsingNTAuth(serverName);
                            ret.Add(new CRemoveItemDB(connStringWithoutDB, dbName));
                        }
                    }
                    
                }
            }

            // remove link on a desktop. For now remove only one link for the current app (non duplicated)
            {
                // Two candidate shortcut names depend on appName. Only one shortcut is listed,
                // because the second name is checked only when the first one does not exist.
                string desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                {
                    string shortcutExporter, shortcutXanT;
                    {
                        if (appName == EAppName.veldaRiaBI)
                        {
                            shortcutExporter = desktopFolder + @"\eXant BI 1.4.lnk";
                            shortcutXanT = desktopFolder + @"\eXant BI.lnk";
                        }
                        else
                        {
                            shortcutExporter = desktopFolder + @"\eXPorter 1.4.lnk";
                            shortcutXanT = desktopFolder + @"\eXant eXPorter.lnk";
                        }

                        if (File.Exists(shortcutXanT))
                        {
                            ret.Add(new CRemoveItemIcon(shortcutXanT));
                        }
                        else if (File.Exists(shortcutExporter))
                        {
                            ret.Add(new CRemoveItemIcon(shortcutExporter));
                        }
                    }
                }
            }

            // appName is kept with the list so that GetAppName can return it.
            return new CRemoveItemsList(ret, appName);
        }


        private static string BuildConnectionStringWithoutDBUsingNTAuth(string server)
        {
            // For example, "srv" gives "server=srv;Integrated Security=SSPI;". No database is
            // named, so the connection opens on the login's default database.
            return String.Format("server={0};Integrated Security=SSPI;", server);
        }


        private void SplitConnString(string connString, out string dbName, out string serverName)
        {
            dbName = null;
            serverName = null;

            // Tokens are not trimmed before the prefix test, so a key preceded by a space is not
            // matched. The value is the text between the first and second '=', trimmed, and a
            // later token with the same key overwrites an earlier one. Either output stays null
            // when its key is missing.
            string[] tokens = connString.Split(new char[] { ';' });
            foreach (string token in tokens)
            {
                if (token.StartsWith(DB_NAME_PREFIX, StringComparison.InvariantCultureIgnoreCase))
                {
                    string[] keyVal = token.Split(new char[] { '=' });
                    if (keyVal.Length > 1)
                    {
                        dbName = keyVal[1].Trim();
                    }
                }
                else if (token.StartsWith(DB_SERVER_PREFIX, StringComparison.InvariantCultureIgnoreCase))
                {
                    string[] keyVal = token.Split(new char[] { '=' });
                    if (keyVal.Length > 1)
                    {
                        serverName = keyVal[1].Trim();
                    }
                }
            }
        }

        private string GetSchedulerConnectionString(string absSchedulerPath)
        {
            try
            {
                // OpenExeConfiguration loads the config file named after the exe path with
                // ".config" appended, and HasFile is false when that file does not exist. Any
                // exception gives null, the same result as a missing entry.
                Configuration config = ConfigurationManager.OpenExeConfiguration(absSchedulerPath);
                if (config != null && config.HasFile)
                {
                    ConnectionStringSettings connString =
                        config.ConnectionStrings.ConnectionStrings[CONN_STRING_NODE_NAME];
                    if (connString != null)
                    {                        
                        return connString.ConnectionString;                        
                    }
                }
            }
            catch
            {
            }            
            return null;
        }

        /// <summary>
        /// It is possible, that there are more the one the same virtual directories on different levels
        /// E.q.: 
        ///  - siteEntry/veldaRiaBI/eXPorter2/
        ///  - siteEntry/test/eXPorter2/
        ///
        /// we have to make sure that we get the child with the same name and the same PATH
        /// This method recursively goes through the tree to find the suitable one
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="vDirParts"></param>
        /// <returns></returns>
        private DirectoryEntry GetVirtualDir(DirectoryEntry entry, List<string> vDirParts)
        {
            foreach (object child in entry.Children)
            {
                DirectoryEntry childEntry = child as DirectoryEntry;
                if (childEntry != null)
                {
                    // Plain web directories as well as virtual directories count as path levels,
                    // so a path may run through either kind of entry.
                    if (childEntry.SchemaClassName == VIRTUALDIR_SCHEMACLASS ||
                        childEntry.SchemaClassName == WEBDIR_SCHEMACLASS)
                    {
                        // Names are compared case-sensitively. The first matching child decides
                        // the branch: if the deeper search fails, null is returned without trying
                        // the siblings of that child.
                        if (childEntry.Name == vDirParts[0])
                        {
                            if (vDirParts.Count == 1)
                            {
                                // we found the correct entry
                                return childEntry;
                            }
                            else
                            {
                                // RemoveAt changes the caller's list, so each top-level search
                                // needs its own list. For example, ["app","sub"] matches "app"
                                // here, shrinks to ["sub"], and the next level returns the child
                                // named "sub".
                                vDirParts.RemoveAt(0);
                                // we should find the correct entry among children of the current entry
                                return GetVirtualDir(childEntry, vDirParts);
                            }                            
                        }                        
                    }
                }
            }
            // Reached when no child at this level matches, including when the entry has no
            // children at all.
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }

    /// <summary>
    /// Holds the removal items by reference and answers queries on their selected and IsDisplayable
    /// values, so flag changes made on the items after construction are seen by GetSelectedItems.
    /// </summary>
    public class CRemoveItemsList
    {
        List<CRemoveItem> items;
        EAppName appName;

        public CRemoveItemsList(List<CRemoveItem> items, EAppName appName)
        {
            this.items = items;
            this.appName = appName;
        }

        public EAppName GetAppName()
        {
            return appName;
        }

        /// <summary>
        /// Returns true if at least one item is displayable. With the item types in this file, that
        /// means any site, virtual-dir, user-data, database or icon item.
        /// </summary>
        public bool HasToDisplay()
        {
            foreach (CRemoveItem it in items)
            {
                if (it.IsDisplayable())
                    return true;
            }
            return false;
        }

        public List<CRemoveItem> GetDisplayableItems()
        {
            List<CRemoveItem> ret = new List<CRemoveItem>();
            foreach (CRemoveItem it in items)
            {
                if (it.IsDisplayable())
                    ret.Add(it);
            }
            return ret;
        }

        /// <summary>
        /// Keeps the original order; an empty result makes Uninstall run nothing.
        /// </summary>
        public List<CRemoveItem> GetSelectedItems()
        {
            List<CRemoveItem> ret = new List<CRemoveItem>();
            foreach (CRemoveItem it in items)
            {
                if (it.selected)
                    ret.Add(it);
            }
            return ret;
        }

    }

    /// <summary>
    /// Base class for one uninstall operation. Proceed returns null on success or an error text;
    /// Print gives a description; IsDisplayable decides whether the item counts for HasToDisplay
    /// and GetDisplayableItems.
    /// </summary>
    public abstract class CRemoveItem
    {
        /// <summary>
        /// Indicates if the operation should be activated when perform uninstallation
        /// </summary>
        public bool selected;

        public abstract string Print();
        public abstract string Proceed();
        public abstract bool IsDisplayable();
    }

    /// <summary>
    /// Deletes a whole IIS site by its metabase path. It starts unselected, so it runs only if its
    /// selected flag is set to true before GetSelectedItems is called.
    /// </summary>
    public class CRemoveItemSite : CRemoveItem
    {
        string sitePath;
        string siteComment;

        public CRemoveItemSite(string sitePath, string siteComment)
        {
            this.sitePath = sitePath;
            this.siteComment = siteComment;
            this.selected = false;
        }


        public override string Print()
        {
            return String.Format("remove IIS Site (name: \"{0}\")", siteComment);
        }

        /// <summary>
        /// A new DirectoryEntry is bound when the item runs, and DeleteTree removes the site entry
        /// together with everything beneath it. Any error is returned as a message instead of being
        /// thrown.
        /// </summary>
        public override string Proceed()
        {
            try
            {
                DirectoryEntry entry = new DirectoryEntry(sitePath);
                entry.DeleteTree();
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        public override bool IsDisplayable()
        {
            return true;
        }
    }

    /// <summary>
    /// Holds the DirectoryEntry found by GetVirtualDir and deletes it with its subtree. It starts
    /// selected, and Print shows the vDir string as it was saved.
    /// </summary>
    public class CRemoveItemVDir : CRemoveItem
    {
        DirectoryEntry vDirEntry;
        string vDir;

        public CRemoveItemVDir(DirectoryEntry vDirEntry, string vDir)
        {
            this.vDirEntry = vDirEntry;
            this.vDir = vDir;
            this.selected = true;
        }


        public override string Print()
        {
            return String.Format("remove IIS Virtual directory (name: \"{0}\")", vDir);
        }

        public override string Proceed()
        {
            try
            {
                vDirEntry.DeleteTree();
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        public override bool IsDisplayable()
        {
            return true;
        }
    }

    public class CRemoveItemUserData : CRemoveItem
    {
        string absPath;

        public CRemoveItemUserData(string absPath)
        {
            this.absPath = absPath;
            this.selected = true;
        }

        public override string Print()
        {
            return String.Format("remove users' files (location: \"{0}\")", absPath);
        }

        public override string Proceed()
        {
            try
            {
                // Recursive delete with no existence check, so a folder that is already gone
                // yields an error message rather than success.
                Directory.Delete(absPath, true);
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        public override bool IsDisplayable()
        {
            return true;
        }
    }

    public class CRemoveItemDB : CRemoveItem
    {
        /// <summary>
        /// Prefixed to each command so the command runs in master. A database cannot be dropped
        /// while the connection is using it.
        /// </summary>
        private const string UseMasterScript = "USE MASTER\r\n";

        string connString;
        string dbName;

        public CRemoveItemDB(string connString, string dbName)
        {
            this.connString = connString;
            this.dbName = dbName;
            this.selected = true;
        }

        public override string Print()
        {
            return String.Format("remove database (name: \"{0}\")", dbName);
        }

        public override string Proceed()
        {
            try
            {
                // The one connection is shared by KillProcesses and every DROP attempt, and it is
                // closed only after KillAndRemoveDatabase returns.
                SqlConnection conn = new SqlConnection(connString);
                conn.Open();

                string error = KillAndRemoveDatabase(dbName, conn);
                
                conn.Close();
                conn.Dispose();
                
                if (error != null)
                {
                    return String.Format("Removing database failed: {0}", error);
                }
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        /// <summary>
        /// kills all the processes and removes the database.
        /// </summary>
        /// <param name="databaseName"></param>
        /// <param name="conn"></param>
        /// <returns>error message or null</returns>
        public string KillAndRemoveDatabase(string databaseName, SqlConnection conn)
        {
            // Each attempt first kills sessions in the database, then issues DROP, and a failing
            // DROP is retried. For example, if attempts 1 and 2 throw and attempt 3 throws again,
            // the third message and stack trace are returned; if any attempt succeeds, the loop
            // breaks and null is returned.
            const int maxAttemps = 3;

            int attemptNumber = 0;

            while (true)
            {
                attemptNumber++;

                // if the database is used KillProcesses removes it from use
                KillProcesses(databaseName, conn);

                try
                {
                    SqlCommand cmdWork = conn.CreateCommand();
                    // The name is escaped and then bracket-quoted, so a]b becomes DROP DATABASE
                    // [a]]b].
                    cmdWork.CommandText = UseMasterScript +
                                          string.Format("DROP DATABASE [{0}]", EscapeValueForSqlBrackets(databaseName));

                    cmdWork.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    // we will try to REMOVE the database 3 times
                    if (attemptNumber >= maxAttemps)                    
                    {
                        return e.Message + "\r\n" + e.StackTrace;
                    }

                    continue;
                }

                break;
            }            

            return null;
        }

        private void KillProcesses(string name, SqlConnection conn)
        {
            try
            {
                // actually we do some bad thing :)
                // we get all issued commands on the current DB and kill them by id
                // it does not matter from which connection there were the commands issued 
                string cmd = UseMasterScript +
                            "SELECT spid FROM sysprocesses WHERE (dbid = db_id(@dbName))";

                // The database name is passed as a parameter to db_id. Session ids are collected
                // first because the reader must be closed before other commands can run on the
                // same connection.
                SqlCommand listCmd = new SqlCommand(cmd, conn);
                listCmd.Parameters.AddWithValue("@dbName", (object)name ?? DBNull.Value);
                var reader = listCmd.ExecuteReader();

                List<string> processList = new List<string>();

                while (reader.Read())
                {
                    processList.Add(reader[0].ToString());
                }

                reader.Close();

                foreach (var id in processList)
                {
                    // Each session id from sysprocesses is killed with its own command. Any
                    // failure while listing or killing is swallowed, and the DROP attempt follows
                    // regardless.
                    SqlCommand killCmd = new SqlCommand("kill " + id, conn);
                    killCmd.ExecuteNonQuery();
                }
            }
            catch
            {
                // yeah, it is dirty :)
            }
        }

        /// <summary>
        /// Replaces ']' by ']]'.
        /// ']' is the special symbol in Microsoft database environment.
        /// That is why we have to replace it somehow to avoid such a bug 
        /// where the database name with the ']'  char could be not correctly escaped and looks
        /// like the part of some other database name
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string EscapeValueForSqlBrackets(string value)
        {
            // For example, "x]y" becomes "x]]y", which stays one identifier inside square
            // brackets.
            return value.Replace("]", "]]");
        }


        public override bool IsDisplayable()
        {
            return true;
        }
    }

    public class CRemoveItemIcon : CRemoveItem
    {
        string absPath;

        public CRemoveItemIcon(string absPath)
        {
            this.absPath = absPath;
            this.selected = true;
        }

        public override string Print()
        {
            return "remove desktop icon";
        }

        public override string Proceed()
        {
            try
            {
                // Existence is checked first, so a shortcut that is already gone counts as
                // success.
                if (File.Exists(absPath))
                {
                    File.Delete(absPath);
                }
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        public override bool IsDisplayable()
        {
            return true;
        }
    }

    /// <summary>
    /// Starts selected and is not displayable, so it is left out of HasToDisplay and
    /// GetDisplayableItems and never causes CheckForm to appear on its own.
    /// </summary>
    public class CRemoveItemRemoveFolder : CRemoveItem
    {
        string absPath;

        public CRemoveItemRemoveFolder(string absPath)
        {
            this.absPath = absPath;
            this.selected = true;
        }

        public override string Print()
        {
            return String.Format("removes folder (location: \"{0}\")", absPath);
        }

        public override string Proceed()
        {
            try
            {
                // Recursive delete only when the folder exists, so a folder that is already gone
                // counts as success.
                if (Directory.Exists(absPath))
                {
                    Directory.Delete(absPath, true);
                }
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        public override bool IsDisplayable()
        {
            return false;
        }
    }

    /// <summary>
    /// Starts selected and is not displayable, like CRemoveItemRemoveFolder. It is used for the
    /// InstallState copy and for each .tmp file.
    /// </summary>
    public class CRemoveItemRemoveFile : CRemoveItem
    {
        string absPath;

        public CRemoveItemRemoveFile(string absPath)
        {
            this.absPath = absPath;
            this.selected = true;
        }

        public override string Print()
        {
            return String.Format("removes file (location: \"{0}\")", absPath);
        }

        public override string Proceed()
        {
            try
            {
                // Existence is checked first, so a file that is already gone counts as success.
                if (File.Exists(absPath))
                {
                    File.Delete(absPath);
                }
            }
            catch (Exception e)
            {
                return e.Message + "\r\n" + e.StackTrace;
            }
            return null;
        }

        public override bool IsDisplayable()
        {
            return false;
        }
    }

}
