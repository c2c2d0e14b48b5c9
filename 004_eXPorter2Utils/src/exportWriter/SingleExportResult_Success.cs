/*
 * A successful export result that either points to an output file or carries only a message. The
 * file is given either as an absolute path or as a relative path that FolderManagerConfigurable
 * resolves against the app directory. Factory methods set exactly one of these. The other members
 * derive the download link, display folder, display name and icon extension from whichever path is
 * set, and prefer the absolute path. Methods that take appDirectory expect the app root, and
 * absolute paths under it.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

namespace eXPorter2Utils.exportWriter
{
    [Serializable]
    public class SingleExportResult_Success : SingleExportResult
    {
        public bool isFileCopy{get; private set;}

        private String relFilePath;
        private String absFilePath;
        private String message;

        /// <summary>
        /// Used only by the factory methods, which then set exactly one of absFilePath, relFilePath
        /// or message.
        /// </summary>
        SingleExportResult_Success(eXPorter2Common.EEPResultType? epResultType, bool isFileCopy) : base(epResultType)
        {
            this.isFileCopy = isFileCopy;
        }

        protected SingleExportResult_Success(eXPorter2Common.EEPResultType? epResultType, bool isFileCopy, string message)
            : base(epResultType)
        {
            this.isFileCopy = isFileCopy;
            this.message = message;
        }

        /// <summary>
        /// Prefers the absolute path, falls back to the relative one, and is null for a
        /// message-only result.
        /// </summary>
        private String anyFilePath
        {
            get
            {
                if (absFilePath == null)
                {
                    return relFilePath;
                }
                else
                {
                    return absFilePath;
                }
            }
        }

        /// <summary>
        /// Resolves a relative path only when no absolute path is stored, building a
        /// FolderManagerConfigurable for each call. Returns null for a message-only result.
        /// </summary>
        public String GetAbsFilePath(String appDirectory)
        {
            if (absFilePath != null)
            {
                return absFilePath;
            }
            else if (relFilePath != null)
            {
                FolderManagerConfigurable folderManager = new FolderManagerConfigurable(appDirectory);
                return folderManager.GetAbsolutePath(relFilePath);
            }

            return null;
        }

        public static SingleExportResult_Success CreateForMessage(eXPorter2Common.EEPResultType epResultType, String message)
        {
            SingleExportResult_Success exportResult = new SingleExportResult_Success(epResultType, false)
            {
                message = message,
            };
            return exportResult;
        }

        public static SingleExportResult_Success CreateForAbsFile(String absfilePath)
        {
            bool isFileCopy = false;
            return CreateForAbsFile(absfilePath, isFileCopy);
        }

        public static SingleExportResult_Success CreateForAbsFile(String absfilePath, bool isFileCopy)
        {
            // With no result type given, epResultType is null.
            return CreateForAbsFile(null, absfilePath, isFileCopy);
        }
        
        public static SingleExportResult_Success CreateForAbsFile(eXPorter2Common.EEPResultType? epResultType, String absfilePath)
        {
            bool isFileCopy = false;
            return CreateForAbsFile(epResultType, absfilePath, isFileCopy);
        }

        public static SingleExportResult_Success CreateForAbsFile(eXPorter2Common.EEPResultType? epResultType, String absfilePath, bool isFileCopy)
        {
            SingleExportResult_Success exportResult = new SingleExportResult_Success(epResultType, isFileCopy)
            {
                absFilePath = absfilePath
            };
            return exportResult;
        }

        public static SingleExportResult_Success CreateForRelFile(eXPorter2Common.EEPResultType epResultType, String relfilePath)
        {
            bool isFileCopy = false;
            return CreateForRelFile(epResultType, relfilePath, isFileCopy);
        }

        public static SingleExportResult_Success CreateForRelFile(eXPorter2Common.EEPResultType epResultType, String relfilePath, bool isFileCopy)
        {
            SingleExportResult_Success exportResult = new SingleExportResult_Success(epResultType, isFileCopy)
            {
                relFilePath = relfilePath
            };
            return exportResult;
        }

        private String GetRelativePath(String appDirectory)
        {
            String absFilePath = GetAbsFilePath(appDirectory);
            if (absFilePath != null)
            {
                return @"/" + Path.GetDirectoryName(absFilePath.Substring(appDirectory.Length)).Replace("\\", "/");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Drops the leading "/UserData" by length, so "/UserData/u1/out" becomes "/u1/out". This
        /// is only meaningful when a file path is set.
        /// </summary>
        public string GetDisplayPath(String appDirectory)
        {
            String relativePath = GetRelativePath(appDirectory);
            return relativePath.Substring(@"/UserData".Length);
        }

        /// <summary>
        /// Returns null unless a path is set and a delegate is supplied. The delegate receives the
        /// bare file name and the folder from GetRelativePath.
        /// </summary>
        public string GetLink(String appDirectory, ExportWriter.GetDownloadAddressDelegate getDownloadAddressDelegate)
        {
            if (IsSthToDownload && getDownloadAddressDelegate != null)
            {
                String absFilePath = GetAbsFilePath(appDirectory);
                if (absFilePath != null)
                {
                    return getDownloadAddressDelegate(Path.GetFileName(absFilePath), GetRelativePath(appDirectory));
                }
                else
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the extension with its dot, such as ".csv", or "sqlserver" when the result has
        /// no file.
        /// </summary>
        public string ImgExtension
        {
            get
            {
                if (anyFilePath != null)
                {
                    return Path.GetExtension(anyFilePath);
                }
                else
                {
                    return "sqlserver";
                }
            }
        }

        /// <summary>
        /// Formats "name (size)". The size part is empty when the file does not exist on disk.
        /// </summary>
        public string DisplayName(String appDirectory)
        {
            String absFilePath = GetAbsFilePath(appDirectory);
            return string.Format("{0} ({1})", Path.GetFileName(absFilePath), GetDisplayFileSize(absFilePath));
        }

        /// <summary>
        /// True whenever a path is stored; the file's existence is not checked.
        /// </summary>
        public override bool IsSthToDownload
        {
            get
            {
                return anyFilePath != null;
            }
        }

        private string GetDisplayFileSize(String filepath)
        {
            FileInfo fileInfo = new FileInfo(filepath);
            if (fileInfo != null && fileInfo.Exists)
            {
                long fileSize = fileInfo.Length;
                return Utils.PrintFileSize(fileSize);
            }
            return String.Empty;
        }

        public String Message
        {
            get
            {
                return message;
            }
        }
        //regex for the generate URL, which takes the sid part for comparison 
        static Regex regex = new Regex(@"(?<part1>.*?)(?<sid>&sid=[\d]+)(?<part2>.*)", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Treats two links as equal when they match outside the first "&amp;sid=&lt;digits&gt;"
        /// part. For example, "...&amp;sid=12&amp;x=1" and "...&amp;sid=34&amp;x=1" match. Returns
        /// false when either link is null or has no such part.
        /// </summary>
        public bool LinkEquals(SingleExportResult_Success otherExport, String appDirectory, ExportWriter.GetDownloadAddressDelegate getDownloadAddressDelegate)
        {
            String link1 = GetLink(appDirectory, getDownloadAddressDelegate);
            String link2 = otherExport.GetLink(appDirectory, getDownloadAddressDelegate);
            if (link1 != null && link2 != null)
            {
                var match1 = regex.Match(link1);
                var match2 = regex.Match(link2);
                if (match1.Success && match2.Success)
                {
                    string link1_part1 = match1.Groups["part1"].Value;
                    string link1_part2 = match1.Groups["part2"].Value;
                    string link2_part1 = match2.Groups["part1"].Value;
                    string link2_part2 = match2.Groups["part2"].Value;
                    if (link1_part1 == link2_part1 && link1_part2 == link2_part2)
                    {
                        return true;
                    }
                }

            }
            return false;
        }
    }
}
