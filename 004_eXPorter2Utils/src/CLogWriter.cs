/*
 * Appends text to a per-user log file at appDirectory + "UserData\<user>\log\<filename>" and
 * renames the file with a timestamp once it grows past maxLogSizeKB. Every Write or WriteLine
 * opens a new append-mode StreamWriter through GetTextWriter. GetTextWriter first creates the
 * folder and calls TrimFileIfNeeded, then opens the file. Trim checks are throttled per path
 * through a static dictionary that every instance in the process shares. After an actual rename,
 * RemoveOldestFiles deletes the oldest timestamped copies beyond maxLogFileCount. IO failures are
 * swallowed, and text whose write throws is printed to the console instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Linq;
using eXPorter2Common;

namespace eXPorter2Utils
{
    public abstract class CLogWriter
    {
        /// <summary>
        /// Used both as the live log file name and as the prefix that RemoveOldestFiles matches
        /// rotated copies against.
        /// </summary>
        public string filename { get; private set; }
        private string username;
        private string _dirPath;
        private string _filePath;
        private TimeSpan minDelayBetweenTrimmings;
        private String appDirectory;

        /// <summary>
        /// Keyed by lower-cased full path and static, so every CLogWriter instance writing the same
        /// file shares one throttle.
        /// </summary>
        private static Dictionary<string, DateTime> lastTrimDict = new Dictionary<string, DateTime>();
        /// <summary>
        /// Appended to the file name on rotation, so "app.txt" becomes "app - yyyy-MM-dd HH-mm.txt"
        /// with the current time. Because precision stops at the minute, two rotations within one
        /// minute produce the same name.
        /// </summary>
        public static readonly String dateTimeFormat = " - yyyy-MM-dd HH-mm";
        /// <summary>
        /// Reads back the timestamp that dateTimeFormat writes. The live file has no such suffix,
        /// so it never matches and is never picked for deletion.
        /// </summary>
        private static readonly Regex regexFileDate = new Regex(@"(?<year>\d\d\d\d)\-(?<month>\d\d)\-(?<day>\d\d) (?<hour>\d\d)\-(?<min>\d\d)\.txt", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        private readonly int maxLogSizeKB;
        private readonly int maxLogFileCount;

        protected CLogWriter(string filename, string username, TimeSpan minDelayBetweenTrimmings, string appDirectory, int maxLogSizeKB, int maxLogFileCount)
        {
            this.filename = filename;
            // A null username falls back to Constants.sysAdminUserName, so the folder path is
            // always built from a non-null name.
            this.username = username??Constants.sysAdminUserName;
            this.minDelayBetweenTrimmings = minDelayBetweenTrimmings;
            this.appDirectory = appDirectory;
            this.maxLogSizeKB = maxLogSizeKB;
            this.maxLogFileCount = maxLogFileCount;
        }

        private String DirPath
        {
            get
            {
                if (_dirPath == null)
                {
                    _dirPath = GetDirPath(appDirectory, username);
                }
                return _dirPath;
            }
        }

        private String FilePath
        {
            get
            {
                if (_filePath == null)
                {
                    _filePath = GetFilePath(appDirectory, filename, username);                }
                return _filePath;
            }
        }

        //the expression of this method must match the similar method in SchedulerLogger.cs, and RecurringExportWriter.cs and used the same format
        protected static String GetDirPath(String appDirectory, String userName)
        {
            return appDirectory + @"UserData\" + userName + @"\log\";
        }
        protected static String GetFilePath(String appDirectory, String filename, String userName)
        {
            return GetDirPath(appDirectory, userName) + filename;
        }

        public string PrintFullDateTime()
        {
            // Uses a 12-hour clock with an AM/PM marker and the invariant culture, so the output
            // does not depend on the machine's locale.
            return DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns true when this process has never trimmed the path, or when at least
        /// minDelayBetweenTrimmings has passed since the last recorded trim.
        /// </summary>
        private bool CanTryToTrim(string filepath)
        {
            filepath = filepath.ToLower();
            if (lastTrimDict.ContainsKey(filepath))
            {
                TimeSpan timeSpan = DateTime.Now - lastTrimDict[filepath];
                if (timeSpan >= minDelayBetweenTrimmings)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        private void OnFileTrimmed(string filepath)
        {
            filepath = filepath.ToLower();
            lastTrimDict[filepath] = DateTime.Now;
        }

        /// <summary>
        /// The time is recorded even when TrimFile renamed nothing, so the size check itself runs
        /// at most once per delay interval for each path.
        /// </summary>
        private void TrimFileIfNeeded(string filepath)
        {
            if (!CanTryToTrim(filepath))
            {
                return;
            }
            // Old copies are pruned only after a rename, since only a rename adds a new dated
            // file.
            bool wasTrimmed = TrimFile(filepath);
            if (wasTrimmed)
            {
                RemoveOldestFiles();
            }
            OnFileTrimmed(filepath);
        }

        /// <summary>
        /// Renames the log to a timestamped name when it is larger than maxLogSizeKB * 1024 bytes;
        /// for example, 512 KB gives a limit of 524288 bytes. The loop runs ten passes at most. It
        /// returns true on the first pass that renames the file, and false if the file was absent
        /// or within the limit on every pass, or if every pass threw.
        /// </summary>
        private bool TrimFile(string filepath)
        {
            int tryCount = 0;
            const int maxTryCount = 10;

            int maxLength = maxLogSizeKB * 1024;

            //Sometimes on the SQLServer / Webservers with weak performance, writing to log files is blocked for unknown reasons.
            //We'll try to trim files even if the first attempt to move files fails.
            do
            {
                tryCount++;
                try
                {
                    FileInfo fileInfo = new FileInfo(filepath);
                    if (fileInfo != null && fileInfo.Exists)
                    {
                        long length = fileInfo.Length;
                        if (length > maxLength)
                        {
                            string directory = Path.GetDirectoryName(filepath);
                            // GetDirectoryName returns no trailing separator, and the format below
                            // concatenates the folder and the name directly.
                            if (!directory.EndsWith(@"\") && !directory.EndsWith(@"/"))
                            {
                                directory = directory + @"\";
                            }
                            string filename = Path.GetFileNameWithoutExtension(filepath);
                            string newFilePath = string.Format(@"{0}{1}{2}.txt", directory, filename, DateTime.Now.ToString(dateTimeFormat));
                            // File.Move throws when the target exists, so a copy from the same
                            // minute is deleted first and the newer content replaces it.
                            if (File.Exists(newFilePath))
                            {
                                File.Delete(newFilePath);
                            }
                            File.Move(filepath, newFilePath);
                            return true;
                        }
                    }
                }
                catch
                {
                }
            }
            while (tryCount != maxTryCount);
            return false;
        }

        /// <summary>
        /// Lists "&lt;name&gt;*.txt" in the log folder. This pattern also picks up other logs whose
        /// names start with the same text. When more than maxLogFileCount files match, it sorts the
        /// dated ones newest first, keeps maxLogFileCount - 1 of them and deletes the rest.
        /// Example: with a limit of 5 and 7 dated files, it skips 4 and deletes the 3 oldest.
        /// </summary>
        private void RemoveOldestFiles()
        {
            try
            {
                string filename = Path.GetFileNameWithoutExtension(FilePath);
                string match = string.Format(@"{0}*.txt", filename);
                string[] files = Directory.GetFiles(DirPath, match, SearchOption.TopDirectoryOnly);
                // The count includes every matching file, dated or not, but only dated files are
                // considered for deletion below.
                if (files.Length > maxLogFileCount)
                {
                    Dictionary<DateTime, string> dict = new Dictionary<DateTime, String>();
                    foreach (String file in files)
                    {
                        var match2 = regexFileDate.Match(file);
                        if (match2.Success)
                        {
                            int year = Int32.Parse(match2.Groups["year"].Value);
                            int month = Int32.Parse(match2.Groups["month"].Value);
                            int day = Int32.Parse(match2.Groups["day"].Value);
                            int hour = Int32.Parse(match2.Groups["hour"].Value);
                            int min = Int32.Parse(match2.Groups["min"].Value);
                            DateTime date = new DateTime(year, month, day, hour, min, 0);
                            // Files whose names parse to the same minute overwrite each other
                            // here, so only the last one seen can be deleted.
                            dict[date] = file;
                        }

                    }

                    {
                        // Skipping maxLogFileCount - 1 rather than maxLogFileCount leaves one slot
                        // for the live file that the next write recreates.
                        List<String> datesToRemove = dict.OrderByDescending(d => d.Key).Skip(maxLogFileCount-1).Select(d => d.Value).ToList();
                        foreach (var fileToRemove in datesToRemove)
                        {
                            try
                            {
                                File.Delete(fileToRemove);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Called on every write, so the folder check and the throttled trim happen before each
        /// open.
        /// </summary>
        private TextWriter GetTextWriter()
        {
            string dirPath = DirPath;
            string filePath = FilePath;
            
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }

            // Trimming runs before the open, because a file held open by this writer could not be
            // renamed.
            TrimFileIfNeeded(filePath);

            TextWriter writer = null;

            // Up to 10 attempts to open in append mode, each failure printed to the console.
            // Returns null when all of them fail.
            int tryCount = 0;
            do
            {
                tryCount++;
                try
                {
                    writer = new StreamWriter(filePath, true);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
            while (tryCount != 10 && writer == null);

            return writer;
        }

        /// <summary>
        /// Opens, writes and closes the file for every call, so no handle stays open between lines.
        /// If no writer could be opened the text is dropped. If the write throws, the text goes to
        /// the console instead.
        /// </summary>
        protected void WriteLine(String text)
        {
            try
            {
                TextWriter writer = GetTextWriter();
                if (writer != null)
                {
                    writer.WriteLine(text);
                    writer.Close();
                    writer.Dispose();
                }
            }
            catch
            {
                Console.WriteLine(text);
            }
        }
        /// <summary>
        /// Same flow as WriteLine, but adds no line terminator.
        /// </summary>
        protected void Write(String text)
        {
            try
            {
                TextWriter writer = GetTextWriter();
                if (writer != null)
                {
                    writer.Write(text);
                    writer.Close();
                    writer.Dispose();
                }
            }
            catch
            {
                Console.WriteLine(text);
            }
        }
    }

 
}
