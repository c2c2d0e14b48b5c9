/*
 * Log writer base that takes its trim delay, size and file-count limits from AppConfiguration and
 * its root from the application directory. It also provides a helper that prepares a user's log
 * file under the configured impersonation.
 */
using System;
using eXPorter2Utils;
using System.IO;

namespace eXPorter2Configuration
{
    /// <summary>
    /// Implementation of CLogWriter that uses custom config values.
    /// </summary>
    public abstract class CLogWriter_Imp : CLogWriter
    {
        /// <summary>
        /// The settings are read here when the writer is constructed. LogTrimDelayHours becomes a
        /// TimeSpan of that many hours, so 1 gives one hour.
        /// </summary>
        protected CLogWriter_Imp(string filename, string username)
            : base(filename, username, new TimeSpan(AppConfiguration.LogTrimDelayHours, 0, 0), FolderManager.GetAppDirectory(), AppConfiguration.MaxLogSizeKB, AppConfiguration.MaxLogFileCount)
        {
        }

        /// <summary>
        /// Creates the directory and an empty file only when they are missing, and leaves an
        /// existing file untouched. The file system calls run inside Impersonator, so they use the
        /// configured account when one is set.
        /// </summary>
        public static void CreateLogFile(string filename, string username)
        {
            using (new Impersonator())
            {
                string dirPath = GetDirPath(FolderManager.GetAppDirectory(), username);
                string filePath = GetFilePath(FolderManager.GetAppDirectory(), filename, username);
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                if (!File.Exists(filePath))
                {
                    FileStream fs = File.Create(filePath);
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
    }
}
