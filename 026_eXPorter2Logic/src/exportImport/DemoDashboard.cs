/*
 * Imports the demo dashboards from a fixed import file under the installation folder, then
 * replaces the administrator's demo data folder with a fresh copy from the install folder. Create
 * loads dashboard and user import settings from one ImportSettings object and passes them to
 * ImportDashboards. ImportDashboards deselects every user in the file and sets every dashboard to
 * the copy action before running the import. The data folder is copied only after the import
 * reports success. Failures come back as a MyError rather than an exception, and null means
 * success.
 */
using System;
using eXPorter2Configuration;
using eXPorter2Common;
using System.IO;

namespace eXPorter2Logic.exportImport
{
    public class DemoDashboard
    {
        private static readonly string relSrcDashImportFilePath = "/Install/Dashboards/dashboards.xda";
        private static readonly string relSrcDataDir = "/Install/Dashboards/UserData/Administrator/DemoDashboard/";
        private static readonly string dstDataDirName = "DemoDashboard";

        /// <summary>
        /// Returns null on success, a message error when the import result is anything but success,
        /// and a wrapped exception otherwise. Because the copy runs only after a successful import,
        /// a failed import leaves the existing data folder as it was.
        /// </summary>
        public MyError Create()
        {
            try
            {
                string absSrcFilePath =  FolderManager.GetAbsolutePath(relSrcDashImportFilePath);
                ImportSettings importSettings = new ImportSettings(absSrcFilePath);
                DashImportSettings dashImportSettings = DashImportManager.LoadImportSettings(importSettings);
                UserImportSettings userImportSettings = UserImportManager.LoadImportSettings(importSettings);
                DashImportManager.EImportDashboardsResult res = ImportDashboards(importSettings, dashImportSettings, userImportSettings);
                if (res == DashImportManager.EImportDashboardsResult.success)
                {
                    CopyDataDir();
                }
                else return new MyError("Failed importing demo Dashboard.");
            }
            catch (Exception ex)
            {
                return new MyError(ex);
            }
            return null;
        }

        /// <summary>
        /// Forces the import into a fixed shape: no user from the file is selected, and every
        /// dashboard is copied. Returns whatever result DashImportManager reports.
        /// </summary>
        private DashImportManager.EImportDashboardsResult ImportDashboards(ImportSettings importSettings, DashImportSettings dashImportSettings, UserImportSettings userImportSettings)
        {
            UserMapSettings userMapSettings = new UserMapSettings(userImportSettings);
            foreach (UserImportItem item in userImportSettings.userItems)
            {
                item.selectedForImport = false;
            }
            foreach (DashImportItem item in dashImportSettings.dashImportsItems)
            {
                item.action = EDashboardImportAction.copy;
            }
            ImportProgress importProgress = new ImportProgress(null, userImportSettings, dashImportSettings);
            DashImportManager.EImportDashboardsResult res = DashImportManager.ImportDashboards(dashImportSettings, userImportSettings, userMapSettings, importSettings.tmpDir, importProgress, false, false);
            return res;
        }

        /// <summary>
        /// The destination is UserData/&lt;sysAdminUserName&gt;/DemoDashboard/. It is deleted
        /// recursively first, so stale files do not survive and the non-overwriting File.Copy calls
        /// in CopyDirectory do not hit existing files.
        /// </summary>
        public static void CopyDataDir()
        {
            string dstRelPath = "/UserData/" + Constants.sysAdminUserName + "/" + dstDataDirName + "/"; 
            string dstPath = FolderManager.GetAbsolutePath(dstRelPath);
            if (Directory.Exists(dstPath))
            {
                Directory.Delete(dstPath, true);
            }
            string srcPath = FolderManager.GetAbsolutePath(relSrcDataDir);
            CopyDirectory(srcPath, dstPath);
        }

        /// <summary>
        /// Mirrors the source tree by swapping the source prefix in each path for the destination.
        /// For example, srcPath + "a/b.xml" becomes dstPath + "a/b.xml". Every directory is created
        /// before any file is copied, so each file's parent folder already exists.
        /// </summary>
        private static void CopyDirectory(string srcPath, string dstPath)
        {            
            Directory.CreateDirectory(dstPath);
            //Now Create all of the directories
            foreach (string dirPath in Directory.GetDirectories(srcPath, "*", System.IO.SearchOption.AllDirectories))
            {
                Directory.CreateDirectory(dirPath.Replace(srcPath, dstPath));
            }

            //Copy all the files
            foreach (string newPath in Directory.GetFiles(srcPath, "*.*", System.IO.SearchOption.AllDirectories))
            {
                System.IO.File.Copy(newPath, newPath.Replace(srcPath, dstPath));
            }
        }
    }
}
