/*
 * Serves a file named by the "path" request value as a download. DashHtmlParams reads the value,
 * and StaysBelowBase must accept it before anything is sent. GetRedirectAddress builds the link to
 * this page for an existing file. That link carries the file's last write time, so the URL changes
 * whenever the file is rewritten.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.UI.HtmlControls;
using System.IO;

namespace eXPorter2WebApplication
{
    public class DashHtml : eXPorter2Page<DashHtmlParams>
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.SetTitle(this.GetLocalResourceObject("PageTitle"));
            // With no path, or a path that fails the check, nothing is sent and only the titled
            // page renders.
            if (Parameters.path != null && StaysBelowBase(Parameters.path))
            {
                DownloadFile.SendFile(Parameters.path, true, Response, Request);
            }
        }

        // A leading "/" is the application folder's root, as FolderManager.GetAbsolutePath takes it.
        private static bool StaysBelowBase(string relPath)
        {
            // Rejects any invalid path character and any rooted path: "/reports/a.htm" is tested
            // as "reports/a.htm" and passes, while "C:\x" stays rooted and fails.
            if (relPath.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || Path.IsPathRooted(relPath.StartsWith("/") ? relPath.Substring(1) : relPath))
            {
                return false;
            }
            foreach (string part in relPath.Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar))
            {
                string t = part.Trim();
                // A segment made only of dots and spaces that begins with "..", such as ".." or "
                // .. ", fails; "a..b" and "." pass.
                if (t.StartsWith("..") && t.Trim('.', ' ').Length == 0)
                {
                    return false;
                }
            }
            return true;
        }

        public static string GetRedirectAddress(string absFilePath, string relFilePath)
        {
            FileInfo fi = new FileInfo(absFilePath);
            DateTime? writeDT = null;
            // A missing file gives null, so callers get no link.
            if (fi != null && fi.Exists)
            {
                writeDT = fi.LastWriteTime;
                // sid holds the LastWriteTime ticks, so the same file gives a new address after
                // each write.
                return string.Format("DashHtml.aspx?path={0}&sid={1}", eXPorter2Utils.Utils.UrlEncode(relFilePath), writeDT.HasValue ? writeDT.Value.Ticks : 0);
            }
            return null;
        }
    }

    public class DashHtmlParams : IGather
    {
        public string path;

        public bool Gather()
        {
            string s;

            // A missing or whitespace-only value leaves path null; Gather never reports failure.
            if ((s = WebUtils.Request("path")) != null && s.Trim() != String.Empty)
            {
                path = s;
            }
            return true;
        }
    }
}
