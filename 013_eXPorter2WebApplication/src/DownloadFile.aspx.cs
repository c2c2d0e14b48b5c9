/*
 * Serves files to the browser for the kind of download chosen by the downloadType query value: a
 * user's detailed or main log, a file under the user-data folders, the file whose path was last
 * stored in session under a new name, or a file-manager entry by id.
 * DownloadFilePatternParams.Gather parses the query and Page_Load picks the matching sender. All
 * senders except the log sender funnel into ActualSendFile, which sets headers and streams the
 * bytes through SendStream. The static GetRedirectAddress_ methods build the URLs whose query
 * names Gather reads back, and the page writes "File not found." when no sender succeeds.
 */
using System;
using System.Web;
using System.IO;
using System.Web.SessionState;
using System.Web.UI;
using System.Security.Principal;
using System.Text;
using eXPorter2Logic.lpExport;
using eXPorter2Configuration;
using eXPorter2DataAccess;
using eXPorter2Utils;
using eXPorter2Logic.fileManager;

namespace eXPorter2WebApplication
{
    public partial class DownloadFile : eXPorter2Page<DownloadFilePatternParams>
    {
        /// <summary>
        /// Parameters is null when Gather fails, for example when downloadType is absent. Each case
        /// also needs its own fields; without them success stays false.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            bool success = false;
            if (Parameters != null)
            {
                switch (Parameters.downloadType)
                {
                    case DownloadFilePatternParams.EDownloadType.detailedLog:
                        if (Parameters.userName != null)
                        {
                            success = SendLogFile(true, Parameters.userName);
                        }
                        break;
                    case DownloadFilePatternParams.EDownloadType.mailLog:
                        if (Parameters.userName != null)
                        {
                            success = SendLogFile(false, Parameters.userName);
                        }
                        break;
                    case DownloadFilePatternParams.EDownloadType.userData:
                        // relFilePath wins over relFolder plus filename when both are given.
                        // Either form is rejected when any segment split on / or \ is exactly
                        // "..": "a/../b" fails, but "a..b/c" passes.
                        if (Parameters.relFilePath != null && Array.IndexOf(Parameters.relFilePath.Split('/', '\\'), "..") < 0)
                        {
                            success = SendFile(Parameters.relFilePath, Parameters.preview, Response, Request);
                        }
                        else if (Parameters.relFolder != null && Parameters.filename != null && Array.IndexOf((Parameters.relFolder + "/" + Parameters.filename).Split('/', '\\'), "..") < 0)
                        {
                            success = this.SendFile(Parameters.relFolder, Parameters.filename, Parameters.preview);
                        }
                        break;
                    case DownloadFilePatternParams.EDownloadType.rename:
                        // The rename case takes no path from the query. It sends the absolute path
                        // saved earlier in session, and only the download name comes from
                        // renFileName.
                        if (LastTmpAbsDownloadPath != null && Parameters.renFileName != null)
                        {
                            success = SendRenamedFile(LastTmpAbsDownloadPath, Parameters.renFileName, Parameters.preview);
                        }
                        break;
                    case DownloadFilePatternParams.EDownloadType.fsEntry:
                        if (Parameters.fsEntryId.HasValue)
                        {                            
                            success = SendFSEntry(Parameters.fsEntryId.Value);
                        } break;
                }
                
            }

            if (!success)
            {
                Response.Write("File not found.");
            }
        }

        /// <summary>
        /// The numbers 0 and 1 match the declared order of detailedLog and mailLog in
        /// EDownloadType. Each call appends a random sid, so two URLs for the same log differ.
        /// </summary>
        public static string GetRedirectAddress_log(bool detailed, string userName)
        {
            return String.Format("~/DownloadFile.aspx?downloadType={0}&userName={1}&sid={2}",
                detailed ? 0 : 1, Utils.UrlEncode(userName), Utils.random.Next());
        }

        public static string GetRedirectAddress_userData(string relFilePath, bool preview)
        {
            return String.Format("~/DownloadFile.aspx?downloadType={0}&preview={1}&relFilePath={2}&sid={3}",
                    (int)DownloadFilePatternParams.EDownloadType.userData,
                    preview ? 1 : 0,
                    Utils.UrlEncode(relFilePath), 
                    Utils.random.Next());
        }

        /// <summary>
        /// Used when the caller has a folder and a file name separately. Page_Load joins them with
        /// "/" for the ".." check before SendFile resolves them through FolderManager.
        /// </summary>
        public static string GetRedirectAddress_userData(string relFolder, string fileName, bool preview)
        {
            return String.Format("~/DownloadFile.aspx?downloadType={0}&preview={1}&relFolder={2}&fileName={3}&sid={4}",
                (int)DownloadFilePatternParams.EDownloadType.userData, 
                preview ? 1 : 0,
                Utils.UrlEncode(relFolder),
                Utils.UrlEncode(fileName), 
                Utils.random.Next());
        }

        public static string GetRedirectAddress_forRename(string renFileName, bool preview)
        {
            return String.Format("~/DownloadFile.aspx?downloadType={0}&preview={1}&renFileName={2}&sid={3}",
                (int) DownloadFilePatternParams.EDownloadType.rename,
                preview ? 1 : 0,
                Utils.UrlEncode(renFileName),
                Utils.random.Next());
        }

        /// <summary>
        /// The URL ends with an empty fsEntryId=, so the caller must append the numeric id. Unlike
        /// the other builders, no sid is added.
        /// </summary>
        public static string GetRedirectAddress_fileManager()
        {
            return String.Format("~/DownloadFile.aspx?downloadType={0}&fsEntryId=",
                (int)DownloadFilePatternParams.EDownloadType.fsEntry);
        }

        /// <summary>
        /// Resolves the id through FileSystemProvider and always offers the result as an
        /// attachment. A NewSessionException clears the response and redirects to the login page
        /// instead.
        /// </summary>
        private bool SendFSEntry(int fsEntryId)
        {
            try
            {
                var absFilePath = FileSystemProvider.instance.GetFSEntryById(fsEntryId);

                return ActualSendFile(
                    absFilePath,
                    null,
                    true,
                    Response,
                    Request);
            }
            catch (NewSessionException)
            {
                Response.Clear();
                Response.Redirect(Login.GetRedirectAddress(), true);
                return false;
            }
        }

        /// <summary>
        /// Stored in the current session, so it is per user and readable only while a request with
        /// session state is running. It must be set before a rename download is requested, or
        /// Page_Load reports the file as not found.
        /// </summary>
        public static string LastTmpAbsDownloadPath
        {
            get
            {
                HttpSessionState session = HttpContext.Current.Session;
                return session[SKeys.LastTmpAbsDownloadPath] as string;
            }
            set
            {
                HttpSessionState session = HttpContext.Current.Session;
                session[SKeys.LastTmpAbsDownloadPath] = value;
            }
        }

        /// <summary>
        /// Only these extensions may be shown inline in preview mode; every other extension is sent
        /// as an attachment even when preview is requested.
        /// </summary>
        static readonly string[] previewableExtensions = { ".html", ".htm", ".png", ".jpg", ".jpeg", ".gif", ".emf", ".txt", ".csv", ".xml" };
        private bool SendRenamedFile(string absFilePath, string filename, bool preview)
        {
            // preview is inverted into makeDownloadable, and the file at the stored path is
            // offered under the supplied name.
            return ActualSendFile(absFilePath, filename, !preview, Response, Request);
        }


        private bool SendFile(string relativePath, string filename, bool preview)
        {
            // FolderManager combines the relative folder and the file name into an absolute path
            // before the shared sender runs.
            string absFilePath = FolderManager.MakeAbsoluteFilePath(relativePath, filename, null);

            return ActualSendFile(absFilePath,
                null,
                !preview,
                Response,
                Request);
        }

        /// <summary>
        /// Public and static so it can be called with another page's Response and Request;
        /// relFilePath is resolved by FolderManager.GetAbsolutePath.
        /// </summary>
        public static bool SendFile(string relFilePath, bool preview, HttpResponse Response, HttpRequest Request)
        {
            string absFilePath = FolderManager.GetAbsolutePath(relFilePath);

            return ActualSendFile(absFilePath,
                null,
                !preview,
                Response,
                Request);
        }

        /// <summary>
        /// Runs all file access inside an Impersonator scope. It returns false only when the file
        /// does not exist; otherwise the response is cleared, filled and ended. forceFileName
        /// replaces the on-disk name in both the headers and the content-type lookup.
        /// </summary>
        private static bool ActualSendFile(string absFilePath, string forceFileName, bool makeDownloadable, HttpResponse Response, HttpRequest Request)
        {
            using (new Impersonator())
            {
                FileInfo fileInfo = new FileInfo(absFilePath);
                if (fileInfo != null && fileInfo.Exists)
                {
                    string filename = forceFileName != null ? forceFileName : fileInfo.Name;

                    Response.Clear();
                    //Changed to clear headers and content, because of the possible exception: The remote host closed the connection.
                    Response.ClearContent();
                    Response.ClearHeaders();

                    FileStream stream = null;
                    try
                    {
                        // FileShare.ReadWrite lets the file be read while another process still
                        // has it open for writing. If opening fails, the exception text is written
                        // to the response body.
                        stream = File.Open(fileInfo.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    }
                    catch (Exception ex)
                    {
                        Response.Write(ex.Message);
                    }

                    if (stream != null)
                    {
                        try
                        {
                            // Example: a preview of report.pdf gives makeDownloadable false, but
                            // .pdf is not in previewableExtensions, so it still gets an attachment
                            // header. A preview of chart.png skips this block and is shown inline.
                            if (makeDownloadable || Array.IndexOf(previewableExtensions, Path.GetExtension(filename).ToLower()) < 0)
                            {
                                // Internet Explorer gets a UTF-8 URL-encoded file name so
                                // non-ASCII characters arrive intact; other browsers get the raw
                                // name inside quotes.
                                if (Request.Browser.IsBrowser("IE"))
                                {
                                    Response.Charset = "utf-8";
                                    Response.ContentEncoding = Encoding.GetEncoding("utf-8");
                                    Response.AddHeader("Content-Disposition", "attachment; filename=\"" + HttpUtility.UrlEncode(filename, Encoding.UTF8) + "\"");
                                }
                                else
                                {
                                    Response.AddHeader("Content-Disposition", "attachment; filename=\"" + filename + "\"");
                                }

                                // Content-Length is sent only for attachments, using the size
                                // FileInfo read before the stream was opened.
                                Response.AddHeader("Content-Length", fileInfo.Length.ToString());
                            }

                            Response.ContentType = GetContentTypeByFileName(filename);

                            // An empty file sends headers with no body.
                            if (stream.Length > 0)
                            {
                                SendStream(Response, stream);
                            }
                        }
                        finally
                        {
                            stream.Close();
                            stream.Dispose();
                        }
                    }

                    Response.Flush();
                    Response.End();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Copies the stream in 2048-byte chunks and flushes after each one, so the client receives
        /// data as it is read; the loop stops when Read returns 0. Disposing the BinaryWriter also
        /// closes Response.OutputStream, so nothing more can be written to the response afterwards.
        /// </summary>
        public static void SendStream(HttpResponse Response, Stream stream)
        {
            using (BinaryWriter bw = new BinaryWriter(Response.OutputStream))
            {
                byte[] buffer = new byte[2048];
                int n;
                while (true)
                {
                    n = stream.Read(buffer, 0, buffer.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    bw.Write(buffer, 0, n);
                    Response.Flush();
                }
            }
        }

        /// <summary>
        /// Builds UserData\&lt;userName&gt;\log\&lt;log file name&gt; under the application
        /// directory and normalizes it with Path.GetFullPath. It returns false unless the result
        /// still starts with the UserData folder; for example, a userName of "..\x" resolves
        /// outside it and is refused.
        /// </summary>
        private bool SendLogFile(bool detailed, string userName)
        {
            string userDataDir = Path.GetFullPath(FolderManager.GetAppDirectory() + "UserData\\");
            string path = Path.GetFullPath(userDataDir + userName + "\\log\\" + (detailed ? DetailedLog.fileName : MainLog.fileName));
            if (!path.StartsWith(userDataDir, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            FileInfo fileInfo = new FileInfo(path);
            if (fileInfo != null && fileInfo.Exists)
            {
                // The log is sent as plain text with caching turned off through every cache
                // setting the response exposes, and it is preceded by a one-line heading naming
                // the log kind and the user.
                Response.ClearHeaders();
                Response.ContentType = "text/plain";
                Response.Cache.SetNoStore();
                Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
                Response.CacheControl = "no-cache";
                Response.Expires = -1;
                Response.ExpiresAbsolute = DateTime.Now.AddYears(-1);
                Response.Write(String.Format("{0} log for user '{1}':\r\n", detailed ? "Detailed" : "Main", userName));
                Response.WriteFile(path);
                Response.End();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Matches on the lowercased extension, so "A.PNG" gives image/png. A null name, a name
        /// without an extension or an unlisted extension gives application/octet-stream, and both
        /// .doc and .docx map to application/msword.
        /// </summary>
        public static string GetContentTypeByFileName(string fileName)
        {
            if (fileName != null)
            {
                string extension = Path.GetExtension(fileName);
                if (extension != null)
                {
                    extension = extension.ToLower();
                    switch (extension)
                    {
                        case ".xls":
                            return "application/vnd.ms-excel";
                        case ".xlsx":
                            return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                        case ".xlsm":
                            return "application/vnd.ms-excel.sheet.macroEnabled.12";
                        case ".doc":
                        case ".docx":
                            return "application/msword";
                        case ".gif":
                            return "image/gif";
                        case ".emf":
                            return "image/emf";
                        case ".png":
                            return "image/png";
                        case ".jpg":
                        case ".jpeg":
                            return "image/jpeg";
                        case ".zip":
                            return "application/zip";
                        case ".htm":
                        case ".html":
                            return "text/html";
                        case ".xml":
                            return "text/xml";
                        case ".txt":
                            return "text/plain";
                        case ".csv":
                            return "text/csv";
                        case ".pdf":
                            return "application/pdf";
                    }
                }
            }
            return "application/octet-stream";
        }
    }

    /// <summary>
    /// Query-string parameters for DownloadFile. Only downloadType is required; every other field
    /// stays null, false or unset when its argument is absent or blank.
    /// </summary>
    public class DownloadFilePatternParams : IGather
    {
        public enum EDownloadType { detailedLog, mailLog, userData, rename, fsEntry };
        public DownloadFilePatternParams.EDownloadType downloadType;
        public string userName;
        public string relFilePath;
        public string relFolder;
        public string filename;
        public string renFileName;
        public int? fsEntryId = null;
        public bool preview;

        public bool Gather()
        {
            string argDownloadType = WebUtils.Request("downloadType");
            int intDownloadType;
            // The parsed integer is cast straight to EDownloadType, so 0 is detailedLog, 1
            // mailLog, 2 userData, 3 rename and 4 fsEntry.
            if (argDownloadType != null && argDownloadType.Trim() != String.Empty && int.TryParse(argDownloadType, out intDownloadType))
            {
                downloadType = (DownloadFilePatternParams.EDownloadType)intDownloadType;
            }
            else
            {
                return false;
            }

            string argUserName = WebUtils.Request("userName");
            if (argUserName != null && argUserName.Trim() != String.Empty)
            {
                userName = argUserName;
            }

            string argRelFilePath = WebUtils.Request("relFilePath");
            if (argRelFilePath != null && argRelFilePath.Trim() != String.Empty)
            {
                relFilePath = argRelFilePath;
            }


            string argRelFolder = WebUtils.Request("relFolder");
            if (argRelFolder != null && argRelFolder.Trim() != String.Empty)
            {
                relFolder = argRelFolder;
            }

            string argFilename = WebUtils.Request("filename");
            if (argFilename != null && argFilename.Trim() != String.Empty)
            {
                filename = argFilename;
            }

            string argRenFileName = WebUtils.Request("renFileName");
            if (argRenFileName != null && argRenFileName.Trim() != String.Empty)
            {
                renFileName = argRenFileName;
            }

            string argPreview = WebUtils.Request("preview");
            if (argPreview != null && argPreview.Trim() != String.Empty)
            {
                // Only the exact string "1" turns preview on; any other non-blank value leaves it
                // false.
                preview = argPreview == "1";
            }

            // A missing fsEntryId becomes an empty string before trimming, so the field stays null
            // unless a non-blank value is given; that value is parsed by Utils.ParseInt.
            var fsEntryIdStr = (WebUtils.Request("fsEntryId") ?? "").Trim();
            if (!String.IsNullOrEmpty(fsEntryIdStr))
            {
                fsEntryId = Utils.ParseInt(fsEntryIdStr);
            }
            
            return true;
        }
    }
}
