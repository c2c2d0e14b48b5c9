/*
 * Static wrapper around one FolderManagerConfigurable rooted at the configured application
 * directory, to which every path, URL and user-folder call is forwarded. The directory is read
 * lazily from OfficeServerConfiguration and always ends with a backslash.
 */
using System;
using eXPorter2Common;
using eXPorter2Utils;

namespace eXPorter2OfficeServer {
    // Looks similar to the one on the WebServer.
    internal class FolderManager {

        private static eXPorter2Utils.FolderManagerConfigurable instance = new eXPorter2Utils.FolderManagerConfigurable(GetAppDirectory());
        private static string appDirectory = null;

        /// <summary>
        /// For example, "C:\App" is cached and returned as "C:\App\", while "C:\App\" is kept
        /// unchanged.
        /// </summary>
        public static string GetAppDirectory() {
            if(appDirectory == null) {
                appDirectory = OfficeServerConfiguration.AppDirectory;
                if(!appDirectory.EndsWith("\\")) {
                    // Note: Ensure End Slash.
                    appDirectory += @"\";
                }
            }

            return appDirectory;
        }

        public static string GetRelativePath(string absPath) {
            return instance.GetRelativePath(absPath);
        }

        public static string GetAbsolutePath(string relativePath) {
            return instance.GetAbsolutePath(relativePath);
        }

        public static string GetDirectAccessUrl(string relativePath, int sid) {
            return instance.GetDirectAccessUrl(relativePath, sid);
        }

        public static string MakeAbsoluteFilePath(string relDir, string filename, string extension) {
            return instance.MakeAbsoluteFilePath(relDir, filename, extension);
        }

        public static string GetUserFolder(string username) {
            return instance.GetUserFolder(username);
        }

        /// <summary>
        /// Uses the static method on the configurable class, so it does not depend on the app
        /// directory held by instance.
        /// </summary>
        public static void CreateDirectoryTree(string absDirName) {
            FolderManagerConfigurable.CreateDirectoryTree(absDirName);
        }
    }
}
