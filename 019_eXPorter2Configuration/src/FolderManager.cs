/*
 * Resolves the application's root directory once from the executing assembly's location and
 * forwards path helpers to a shared FolderManagerConfigurable built on that root. Directory
 * creation runs under Impersonator.
 */
using eXPorter2Utils;
using System;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Web;

namespace eXPorter2Configuration
{
    public class FolderManager
    {
        /// <summary>
        /// Cached root; null until the first GetAppDirectory call.
        /// </summary>
        private static string appDirectory = null;

        /// <summary>
        /// The static initializer calls GetAppDirectory. appDirectory is declared above, so it is
        /// already null when that runs.
        /// </summary>
        private static FolderManagerConfigurable instance = new FolderManagerConfigurable(GetAppDirectory());

        public static string GetAppDirectory()
        {
            if (appDirectory == null)
            {
                appDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
                if (appDirectory.StartsWith(@"file:\"))
                {
                    appDirectory = appDirectory.Substring(6);
                }
                else if (appDirectory.StartsWith("file:"))
                {
                    // Mono keeps the root slash: "file:/site/bin".
                    appDirectory = appDirectory.Substring(5);
                }
                appDirectory = Directory.GetParent(appDirectory).ToString();

                // Ensures callers can append names directly, as DriversDirectory does with "bin".
                if (!appDirectory.EndsWith("\\"))
                {
                    appDirectory += "\\";
                }
            }
            return appDirectory;
        }

        public static string GetRelativePath(string absPath)
        {
            return instance.GetRelativePath(absPath);
        }

        public static string GetAbsolutePath(string relativePath)
        {
            return instance.GetAbsolutePath(relativePath);
        }

        public static string GetDirectAccessUrl(string relativePath, int sid)
        {
            return instance.GetDirectAccessUrl(relativePath, sid);
        }

        public static string MakeAbsoluteFilePath(string relDir, string filename, string extension)
        {
            return instance.MakeAbsoluteFilePath(relDir, filename, extension);
        }

        public static string GetUserFolder(string username)
        {
            return instance.GetUserFolder(username);
        }

        /// <summary>
        /// Creates the directory tree, if it does not exist.
        /// </summary>
        /// <param name="absDirName">The abs dir name.</param>
        public static void CreateDirectoryTree(string absDirName)
        {
            using (new Impersonator())
            {
                FolderManagerConfigurable.CreateDirectoryTree(absDirName);
            }
        }
    }
}
