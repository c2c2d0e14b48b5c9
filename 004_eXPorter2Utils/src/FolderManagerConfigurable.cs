/*
 * Converts between paths relative to a configured application folder and absolute Windows paths,
 * and builds file paths and request-based URLs from them. Relative paths use forward slashes and
 * absolute ones backslashes. GetRelativePath, GetAbsolutePath, MakeAbsoluteFilePath and
 * GetUserFolder all join onto the constructor's folder directly, so that folder is expected to end
 * with a separator. GetDirectAccessUrl needs a current HTTP request.
 */
using System;
using System.Web;
using System.Security.Principal;

namespace eXPorter2Utils
{
    public class FolderManagerConfigurable
    {
        private string appDirectory;

        public FolderManagerConfigurable(string appDirectory)
        {
            this.appDirectory = appDirectory;
        }

        /// <summary>
        /// Returns the configured absolute path of the application.
        /// </summary>
        public string GetAppDirectory()
        {
            return this.appDirectory;
        }

        public string GetRelativePath(string absPath)
        {
            if (absPath == null)
                absPath = string.Empty;

            absPath = absPath.Replace("\\", "/");
            string appDirectory = GetAppDirectory().Replace("\\", "/");

            // Both sides are compared in lowercase with forward slashes, so "C:\App\x" matches a
            // configured "c:/app/".
            if (absPath.ToLower().StartsWith(appDirectory.ToLower()))
            {
                // Keeps the folder's last character so the result starts with a slash: with
                // appDirectory "C:/App/" (length 7) and absPath "C:/App/data/f.txt", Substring(6)
                // gives "/data/f.txt". A path outside the folder gives null.
                string rel = absPath.Substring(appDirectory.Length - 1);
                return rel;
            }
            else
                return null;
        }

        public string GetAbsolutePath(string relativePath)
        {
            if (relativePath == null)
                relativePath = string.Empty;
            // Drops one leading slash so the result is not doubled: "C:\App\" plus "/a/b" becomes
            // "C:\App\a\b".
            if (relativePath.StartsWith("/"))
                relativePath = relativePath.Substring(1);
            relativePath = relativePath.Replace('/', '\\');
            return GetAppDirectory() + relativePath;
        }

        public string GetDirectAccessUrl(string relativePath, int sid)
        {
            HttpRequest request = HttpContext.Current.Request;
            string appPath = request.ApplicationPath;
            // A site at the server root reports "/", which is blanked so the URL does not get "//"
            // before the relative path.
            if (appPath == "/")
                appPath = string.Empty;
            if (!relativePath.StartsWith("/"))
                relativePath = "/" + relativePath;
            return string.Format("http://{0}{1}{2}?sid={3}", request.Url.Authority, appPath, relativePath, sid);
        }

        public string MakeAbsoluteFilePath(string relDir, string filename, string extension)
        {
            string absDir = GetAbsolutePath(relDir);
            if (!absDir.EndsWith("\\"))
                absDir += "\\";
            // Appends the extension only when the name does not already end with it, ignoring
            // case: "report" + ".html" gives "report.html", and "Report.HTML" is kept as it is. A
            // null extension leaves the name unchanged.
            if (extension != null && !filename.ToLower().EndsWith(extension.ToLower()))
                filename += extension;
            string path = absDir + filename;
            return path;
        }

        /// <summary>
        /// Returns the absolute path of the given user folder.
        /// </summary>
        public string GetUserFolder(string username)
        {
            return GetAbsolutePath("UserData/" + username);
        }

        public static void CreateDirectoryTree(string absDirPath)
        {
            Console.WriteLine("CreateDirectoryTree 1 : " + WindowsIdentity.GetCurrent().Name);
            absDirPath = absDirPath.Replace("/", "\\"); // forguarantee consistency
            // GetPathRoot gives "C:\" for "C:\a\b". A relative path has an empty root, which
            // becomes "\", so its folders are built under the current drive's root.
            string root = System.IO.Path.GetPathRoot(absDirPath).Replace("/", "\\");
            if (!root.EndsWith("\\"))
                root += "\\";

            if (absDirPath.StartsWith(root))
                absDirPath = absDirPath.Substring(root.Length);

            string[] parts = absDirPath.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries);

            string path = root;
            // Walks down one level at a time, creating only the missing levels: "C:\a\b" checks
            // "C:\a\" and then "C:\a\b\".
            for (int i = 0; i < parts.Length; i++)
            {
                path += parts[i] + "\\";
                if (!System.IO.Directory.Exists(path))
                {
                    Console.WriteLine("CreateDirectoryTree 2 : " + WindowsIdentity.GetCurrent().Name + " : " + path);
                    System.IO.Directory.CreateDirectory(path);
                    Console.WriteLine("CreateDirectoryTree 3");
                }
            }
        }
    }
}
