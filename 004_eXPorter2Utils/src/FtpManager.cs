/*
 * Uploads, downloads and deletes files on an FTP server using FtpWebRequest and reports each
 * outcome as an FtpResult. The configured path names either a directory or one remote file. Upload
 * and Delete append a file name to a directory derived from that path, while DownloadFile fetches
 * the configured file itself. Each network call is retried on any exception and, after the last
 * attempt, returns an FtpResult holding a MyError instead of throwing. Test checks connection and
 * write permission by uploading a throwaway file and deleting it again.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using eXPorter2Common;

namespace eXPorter2Utils
{
    public class FtpManager
    {
        /// <summary>
        /// Attempts per operation. The fifth consecutive failure ends the loop, and retries follow
        /// each other with no delay.
        /// </summary>
        private static readonly int maxTryCount = 5;

        private string ftpServerPath;
        /// <summary>
        /// True when ftpServerPath is a directory. Uploads and deletes then target files inside it,
        /// and DownloadFile refuses to run.
        /// </summary>
        private bool isDir;
        private string ftpUsername;
        private string ftpPassword;
        private bool useSSL;

        public FtpManager(string ftpServerPath, bool isDir, string ftpUsername, string ftpPassword, bool useSSL)
        {
            // Only directory mode gets a guaranteed trailing slash, which the directory + filename
            // concatenation in Upload and Delete relies on.
            this.ftpServerPath = isDir ? FixPath(ftpServerPath, "/") : ftpServerPath;
            this.isDir = isDir;
            this.ftpUsername = ftpUsername;
            this.ftpPassword = ftpPassword;
            this.useSSL = useSSL;
        }

        /// <summary>
        /// The tick count makes the test file name unique per call. If the upload fails its result
        /// is returned; otherwise the delete's result is returned, so success means both steps
        /// worked.
        /// </summary>
        public FtpResult Test()
        {
            string filename = string.Format("veldaRiaTest{0}.txt", DateTime.Now.Ticks);
            try
            {
                //uploadnu testovaci soubor + pak hned smazu
                byte[] contents = { 7 };
                FtpResult ftpResultUpload = Upload(contents, filename);
                if (ftpResultUpload.success)
                {
                    FtpResult ftpResultDelete = Delete(filename);
                    return ftpResultDelete;
                }
                else
                    return ftpResultUpload;
            }
            catch (Exception ex)
            {
                // Upload and Delete catch their own request errors, so this catch only sees
                // exceptions raised outside their retry loops.
                return new FtpResult(new MyError(ex));
            }
        }

        private string GetFtpDirectoryName(string ftpPath)
        {
            string fileName = Path.GetFileName(ftpPath);
            if (!string.IsNullOrEmpty(fileName))
                ftpPath = ftpPath.Substring(0, ftpPath.Length - fileName.Length);
            return ftpPath;
        }

        private FtpResult Upload(byte[] contents, string filename)
        {
            int tryCount = 0;
            // In file mode the upload goes to the folder holding the configured file, under the
            // given filename, not under the configured file's name.
            string directory = isDir ? ftpServerPath : FixPath(GetFtpDirectoryName(ftpServerPath), "/");

            while (true)
            {
                string uri = directory + filename;
                try
                {
                    // A new request is built on every attempt because an FtpWebRequest can be sent
                    // only once.
                    FtpWebRequest ftpRequest = (FtpWebRequest)FtpWebRequest.Create(uri);
                    ftpRequest.Method = WebRequestMethods.Ftp.UploadFile;
                    if (!string.IsNullOrEmpty(ftpUsername))
                        ftpRequest.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
                    ftpRequest.KeepAlive = true;
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    // -1 disables the timeout, so a stalled connection blocks this call
                    // indefinitely.
                    ftpRequest.Timeout = -1;//Timeout.Infinite
                    ftpRequest.EnableSsl = useSSL;

                    // The body must be written and its stream closed before GetResponse, which
                    // completes the transfer.
                    Stream writeStream = ftpRequest.GetRequestStream();
                    writeStream.Write(contents, 0, contents.Length);
                    writeStream.Close();

                    FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();

                    // Any status code from 200 to 299, such as 226, counts as success.
                    bool success = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                    // Line breaks are removed so the status text stays on one line.
                    string statusDesc = (response.StatusDescription ?? "").Replace("\r", "").Replace("\n", "");
                    response.Close();

                    return new FtpResult(success, statusDesc);
                }
                catch (Exception ex)
                {
                    // Only the message of the last failed attempt ends up in the returned error.
                    tryCount++;
                    string errText = string.Format("Error uploading file to '{0}': {1}", uri, ex.Message);
                    if (tryCount >= maxTryCount)
                        return new FtpResult(new MyError(errText));
                }
            }
        }

        /// <summary>
        /// Reads the whole local file into memory and uploads it under its own file name.
        /// relFilePath is used only in error text. Unlike the other operations, local failures such
        /// as a missing file are rethrown wrapped in a new Exception.
        /// </summary>
        public FtpResult UploadFile(string absFilePath, string relFilePath)
        {
            try
            {
                FileInfo fi = new FileInfo(absFilePath);
                if (!fi.Exists)
                    throw new Exception(string.Format("Error sending file '{0}' - file not found.", absFilePath));

                FileStream fs = File.OpenRead(absFilePath);
                byte[] contents = new byte[fs.Length];
                fs.Read(contents, 0, contents.Length);
                fs.Close();

                return Upload(contents, fi.Name);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Error sending file '{0}': {1}", relFilePath, ex.Message), ex);
            }
        }

        /// <summary>
        /// The remote file is saved as localAbsDir plus its remote file name, and an existing local
        /// file is overwritten. localRelDir appears only in the error message.
        /// </summary>
        public FtpResult DownloadFile(string localAbsDir, string localRelDir)
        {
            if (isDir)
                return new FtpResult(new MyError("Cannot download a directory from FTP."));

            int tryCount = 0;
            while (true)
            {
                try
                {
                    // Appending the slash is harmless on retries, because FixPath leaves a path
                    // that already ends in a slash unchanged.
                    localAbsDir = FixPath(localAbsDir, @"\");
                    string localAbsPath = localAbsDir + Path.GetFileName(ftpServerPath);

                    // The local file is created before the request, so a failed attempt can leave
                    // a partial file that the next attempt truncates again.
                    using (FileStream fileStream = new FileStream(localAbsPath, FileMode.Create))
                    {
                        FtpWebRequest ftpRequest = (FtpWebRequest)FtpWebRequest.Create(ftpServerPath);
                        ftpRequest.Method = WebRequestMethods.Ftp.DownloadFile;
                        if (!string.IsNullOrEmpty(ftpUsername))
                            ftpRequest.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
                        ftpRequest.KeepAlive = true;
                        ftpRequest.UseBinary = true;
                        ftpRequest.UsePassive = true;
                        ftpRequest.Timeout = -1;//Timeout.Infinite
                        ftpRequest.EnableSsl = useSSL;

                        using (FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse())
                        {
                            using (Stream ftpStream = response.GetResponseStream())
                            {
                                // Copies in 2048-byte chunks until Read returns 0 at the end of
                                // the stream.
                                byte[] buffer = new byte[2048];
                                int readCount = ftpStream.Read(buffer, 0, 2048);
                                while (readCount > 0)
                                {
                                    fileStream.Write(buffer, 0, readCount);
                                    readCount = ftpStream.Read(buffer, 0, 2048);
                                }
                            }

                            bool success = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                            string statusDesc = (response.StatusDescription ?? "").Replace("\r", "").Replace("\n", "");

                            return new FtpResult(success, statusDesc);
                        }
                    }
                }
                catch (Exception ex)
                {
                    tryCount++;
                    string errText = string.Format("Error downloading file from '{0}' to '{1}': {2}", ftpServerPath, localRelDir, ex.Message);
                    if (tryCount >= maxTryCount)
                        return new FtpResult(new MyError(errText));
                }
            }
        }

        /// <summary>
        /// Uses the same directory derivation as Upload. No Timeout is set here, so the request
        /// keeps FtpWebRequest's default.
        /// </summary>
        private FtpResult Delete(string filename)
        {
            string directory = isDir ? ftpServerPath : FixPath(GetFtpDirectoryName(ftpServerPath), "/");
            int tryCount = 0;

            while (true)
            {
                string uri = directory + filename;
                try
                {
                    FtpWebRequest ftpRequest = (FtpWebRequest)FtpWebRequest.Create(uri);
                    ftpRequest.Method = WebRequestMethods.Ftp.DeleteFile;
                    if (!string.IsNullOrEmpty(ftpUsername))
                        ftpRequest.Credentials = new NetworkCredential(ftpUsername, ftpPassword);
                    ftpRequest.KeepAlive = true;
                    ftpRequest.UseBinary = true;
                    ftpRequest.UsePassive = true;
                    ftpRequest.EnableSsl = useSSL;

                    FtpWebResponse response = (FtpWebResponse)ftpRequest.GetResponse();

                    bool success = (int)response.StatusCode >= 200 && (int)response.StatusCode < 300;
                    string statusDesc = (response.StatusDescription ?? "").Replace("\r", "").Replace("\n", "");
                    response.Close();

                    return new FtpResult(success, statusDesc);
                }
                catch (Exception ex)
                {
                    tryCount++;
                    string errText = string.Format("Error deleting file '{0}': {1}", uri, ex.Message);
                    if (tryCount >= maxTryCount)
                        return new FtpResult(new MyError(errText));
                }
            }
        }

        public static string FixPath(string dirPath, string slash)
        {//! local variant !
            if (!string.IsNullOrEmpty(dirPath))
                if (!dirPath.EndsWith(@"\") && !dirPath.EndsWith("/"))
                    dirPath += slash;
            return dirPath;
        }
    }

    /// <summary>
    /// Holds either a server reply (success flag and status text, no error) or a failure (success
    /// false, no status text, error set).
    /// </summary>
    public class FtpResult
    {
        public bool success { get; private set; }
        public string statusDesc { get; private set; }
        public MyError error { get; private set; }

        public FtpResult(bool success, string statusDesc)
        {
            this.success = success;
            this.statusDesc = statusDesc;
            this.error = null;
        }

        public FtpResult(MyError error)
        {
            this.success = false;
            this.statusDesc = null;
            this.error = error;
        }
    }
}
