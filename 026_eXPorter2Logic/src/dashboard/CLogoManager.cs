/*
 * Manages the dashboard logo image files kept in the "images/dashboard/" folder under the
 * application directory. Each logo is named with the "dashboardLogo_" prefix, the dashboard name
 * and the extension of its image. On create or import, an uploaded temporary file is located from
 * its app-relative path, checked to lie inside that folder, and moved into place. On update the
 * logo is renamed, replaced or removed. Deletes and session end remove files by wildcard pattern.
 * All file system access runs inside an Impersonator using block.
 */
using System;
using System.Web;
using System.IO;
using eXPorter2Configuration;
using eXPorter2Common;
using eXPorter2DataSets;

namespace eXPorter2Logic.dashboard
{
    public class CLogoManager
    {
        public static readonly string dashboardLogoPrefix = "dashboardLogo_";
        private static string Dir
        {
            get 
            { 
                // The relative folder ends with a slash, so file names can be appended to this
                // path directly.
                return FolderManager.GetAppDirectory() + dashboardRelFolder; 
            }
        }
        public static readonly string dashboardRelFolder = "images/dashboard/";
        public static readonly string[] logoExts = new string[] { ".gif", ".jpeg", ".jpg" };

        public static string GetDashboardLogoRelativeFilePath(string dashboardName)
        {
            if (dashboardName != null)
            {
                using (new Impersonator())
                {
                    string dir = Dir;
                    if (Directory.Exists(dir))
                    {
                        // The pattern matches any extension. For dashboard "Sales" it is
                        // "dashboardLogo_Sales.*", and a file dashboardLogo_Sales.gif is returned
                        // as "~/images/dashboard/dashboardLogo_Sales.gif". Null is returned when
                        // the name is null, the folder does not exist, or nothing matches.
                        string[] pathes = Directory.GetFiles(dir, string.Format("{0}{1}.*", dashboardLogoPrefix, dashboardName));
                        if (pathes != null && pathes.Length > 0)
                        {
                            return "~/" + dashboardRelFolder + Path.GetFileName(pathes[0]);
                        }
                    }
                }
            }
            return null;
        }

        public static string GetDashboardLogoAbsoluteFilePath(string dashboardName)
        {
            using (new Impersonator())
            {
                string dir = Dir;
                if (Directory.Exists(dir))
                {
                    // Same lookup as the relative variant, but the file's full path is returned
                    // and a null name is not checked first.
                    string[] pathes = Directory.GetFiles(dir, string.Format("{0}{1}.*", dashboardLogoPrefix, dashboardName));
                    if (pathes != null && pathes.Length > 0)
                    {
                        return pathes[0];
                    }
                }
            }
            return null;
        }

        private static string GetAbsFilePath(string relFilePath)
        {
            if (relFilePath != null)
            {
                // The index just past the folder segment marks where the file name starts. For
                // "~/images/dashboard/tmp.gif" the segment starts at index 2 and has 17
                // characters, so i2 is 19 and the remaining text "tmp.gif" is appended to Dir.
                int i2 = relFilePath.IndexOf(dashboardRelFolder) + dashboardRelFolder.Length;
                if (relFilePath.Length > i2 + 1)
                {
                    string absFilePath = Dir + relFilePath.Substring(i2);
                    // A path that resolves outside the logo folder, for example through "..",
                    // yields null.
                    if (IsInsideDir(absFilePath))
                    {
                        return absFilePath;
                    }
                }
            }
            return null;
        }

        private static bool IsInsideDir(string path)
        {
            // GetFullPath resolves relative segments before the prefix test. The trailing
            // separator stops a sibling folder whose name only begins with "dashboard" from
            // passing the test.
            string baseDir = Path.GetFullPath(Dir);
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                baseDir += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
        }

        public static void OnDashboardUpdate(string oldDashboardName, string newDashboardName, string relTmpLogoPath)
        {
            if (relTmpLogoPath != null)
            {
                // When the temporary file is already this dashboard's logo, it is only renamed if
                // the dashboard name changed.
                // Otherwise the old logo is deleted before the new one is created, so a change in
                // extension leaves no stale file.
                if (Path.GetFileNameWithoutExtension(relTmpLogoPath).ToLower() != (dashboardLogoPrefix + oldDashboardName).ToLower())
                {
                    OnDashboardDelete(oldDashboardName);

                    OnDashboardCreate(newDashboardName, relTmpLogoPath);
                }
                else if (!string.Equals(oldDashboardName, newDashboardName, StringComparison.OrdinalIgnoreCase))
                {
                    OnDashboardCreate(newDashboardName, relTmpLogoPath);
                }
            }
            else
            {
                // When no new temporary logo is given, the old dashboard's first matching logo
                // file is deleted.
                string logopath = GetDashboardLogoAbsoluteFilePath(oldDashboardName);
                if (logopath != null)
                {
                    using (new Impersonator())
                    {
                        File.Delete(logopath);
                    }
                }
            }
        }

        public static void OnDashboardCreate(string dashboardName, string relTmpLogoPath)
        {
            if (relTmpLogoPath != null)
            {
                // The relative path resolves to null when it points outside the logo folder, and
                // OnDashboardImport then does nothing.
                string absTmpLogoPath = GetAbsFilePath(relTmpLogoPath);
                OnDashboardImport(dashboardName, absTmpLogoPath);
            }
        }

        public static void OnDashboardImport(string dashboardName, string absTmpLogoPath)
        {
            if (absTmpLogoPath != null)
            {
                using (new Impersonator())
                {
                    if (File.Exists(absTmpLogoPath))
                    {
                        string dir = Dir;
                        // The target keeps the temporary file's extension. Dashboard "Sales" with
                        // an uploaded "abc.jpg" becomes Dir + "dashboardLogo_Sales.jpg".
                        string newPath = dir + dashboardLogoPrefix + dashboardName + Path.GetExtension(absTmpLogoPath);
                        // A dashboard name containing path segments could place the target outside
                        // the folder, so the import stops silently in that case.
                        if (!IsInsideDir(newPath))
                        {
                            return;
                        }
                        if (File.Exists(newPath)) // there was some deleting issue. For safety delete here. normally never called
                        {
                            // File.Move throws when the destination already exists, so any
                            // leftover target is removed first.
                            File.Delete(newPath);
                        }
                        if (!Directory.Exists(dir))
                        {
                            FolderManager.CreateDirectoryTree(dir);
                        }
                        // The move removes the temporary file, so it is not found again when the
                        // session ends.
                        File.Move(absTmpLogoPath, newPath);
                    }
                }
            }
        }

        public static void OnDashboardDelete(string dashboardName)
        {
            string dir = Dir;
            using (new Impersonator())
            {
                if (Directory.Exists(dir))
                {
                    // Every file for this dashboard is deleted, whatever its extension.
                    string[] pathes = Directory.GetFiles(dir, string.Format("{0}{1}.*", dashboardLogoPrefix, dashboardName));
                    if (pathes != null)
                    {
                        foreach (string path in pathes)
                        {
                            File.Delete(path);
                        }
                    }
                }
            }
        }

        public static void OnSessionEnd(string sessionID)
        {
            string dir = Dir;
            using (new Impersonator())
            {
                if (Directory.Exists(dir))
                {
                    // The pattern "{sessionID}.*" removes files in the logo folder whose base name
                    // is the session id, with any extension.
                    string[] pathes = Directory.GetFiles(dir, string.Format("{0}.*", sessionID));
                    if (pathes != null)
                    {
                        foreach (string path in pathes)
                        {
                            File.Delete(path);
                        }
                    }
                }
            }
        }

        public static void MakeSureFolderForDashLogoExists()
        {
            using (new Impersonator())
            {
                string dir = Dir;
                if (!Directory.Exists(dir))
                {
                    FolderManager.CreateDirectoryTree(dir);
                }
            }
        }
    }
}
